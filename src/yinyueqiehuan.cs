/*
 * Crossfades one AudioSource between the beijing background clip and a battle clip chosen by
 * zdyinyue, switching whenever maincc.gamenum becomes 2 or stops being 2. Each switch fades the
 * current clip to zero, swaps the clip, then fades up to a per-clip level scaled by
 * zhuangtai.yinyue. The static zhandoupd and the private beijingpd flags mark which half of a
 * switch is under way, and each flag is cleared while the other mode runs.
 */
using UnityEngine;

public class yinyueqiehuan : MonoBehaviour {

	public GameObject source;
	public AudioClip beijing;
	public AudioClip zhandou;
	public AudioClip zhandou2;
	public AudioClip zhandou3;
	public AudioClip zhandou4;
	public AudioClip zhandou5;
	public AudioClip zhandou6;
	public AudioClip zhandou7;
	public AudioClip zhandou8;
	public AudioClip zhandou9;
    public GameObject[] rain;
	/// <summary>
	/// Static and shared by all instances; a value from 1 to 9 picks the battle clip loaded when
	/// the battle fade-out reaches zero.
	/// </summary>
	public static int zdyinyue=1;
   public static bool zhandoupd = false;
   private bool beijingpd = false;
   private float kaishibofang;
	/// <summary>
	/// Starts at 30, so the first replay gap in sence_zhulindaroubo is 8 seconds and every later
	/// gap is 38.
	/// </summary>
	private float tingduntime = 30;
	public bool jiemian = false;
    private float oldyinyue;
	void Start () {
		// Because volume starts at zero, the first background pass finds volume ≤ 0 and loads
		// beijing at once.
		source.GetComponent<AudioSource>().volume = 0;
		oldyinyue = zhuangtai.yinyue;
	}
	void Update () {
		// While life_nan1 is at or below zero, outside sence_zhulindaroubo, the music fades out at
		// 1 per second and the rest of Update is skipped.
		if (zhuangtai.life_nan1<=0&&zhuangtai.cjname!="sence_zhulindaroubo") {
			source.GetComponent<AudioSource>().volume -= Time.deltaTime;
			return;
		}
        
		// A change to the music setting snaps the volume to its new level at once instead of
		// waiting for the fades.
		if (oldyinyue!=zhuangtai.yinyue)
		{
			oldyinyue = zhuangtai.yinyue;


			if (maincc.gamenum==2)
			{
				source.GetComponent <AudioSource>().volume = 1*zhuangtai.yinyue;
			}
			else if (!jiemian)
			{
				source.GetComponent<AudioSource>().volume = 0.88f * zhuangtai.yinyue;
			}
			else
			{
				source.GetComponent<AudioSource>().volume = 0.88f*zhuangtai.yinyue;
			}
		}

		// kaishibofang rises by 2 per second, so playback starts after half a second except in
		// sence_zhulindaroubo.
		kaishibofang += Time.deltaTime * 2;
		if (kaishibofang>1&& zhuangtai.cjname != "sence_zhulindaroubo") {
			if (!source.GetComponent<AudioSource>().isPlaying) {
				source.GetComponent<AudioSource>().Play();
			}
		}
	if(maincc.gamenum==2)
		{
			if(zhandoupd==false)
			{
				// Fades out at 0.4 per second, so from 0.88 the clip swaps after 2.2 s; if the
				// chosen clip is null or zdyinyue is outside 1 to 9, the old clip stays loaded.
				source.GetComponent<AudioSource>().volume -= Time.deltaTime * 0.4f;
				if(source.GetComponent<AudioSource>().volume<=0)
				{
					zhandoupd = true;
					if (zdyinyue == 1)
					{
						source.GetComponent<AudioSource>().clip = zhandou;
					}
					else if (zdyinyue == 2)
					{
						if (zhandou2 != null)
						{
							source.GetComponent<AudioSource>().clip = zhandou2;
						}
					}
					else if (zdyinyue == 3)
					{
						if (zhandou3 != null)
						{
							source.GetComponent<AudioSource>().clip = zhandou3;
						}
					}
					else if (zdyinyue == 4)
					{
						if (zhandou4 != null)
						{
							source.GetComponent<AudioSource>().clip = zhandou4;
						}
					}
					else if (zdyinyue == 5)
					{
						if (zhandou5 != null)
						{
							source.GetComponent<AudioSource>().clip = zhandou5;
						}
					}
					else if (zdyinyue == 6)
					{
						if (zhandou6 != null)
						{
							source.GetComponent<AudioSource>().clip = zhandou6;
						}
					}
					else if (zdyinyue == 7)
					{
						if (zhandou7 != null)
						{
							source.GetComponent<AudioSource>().clip = zhandou7;
						}
					}
					else if (zdyinyue == 8)
					{
						if (zhandou8 != null)
						{
							source.GetComponent<AudioSource>().clip = zhandou8;
						}
					}
					else if (zdyinyue == 9)
					{
						if (zhandou9 != null)
						{
							source.GetComponent<AudioSource>().clip = zhandou9;
						}
					}
				}
			}
			else
			{
				// Each named clip has its own target level, reached at 0.5 per second; with yinyue
				// at 0.5, disheng stops rising once it passes 0.259.
				if ((source.GetComponent<AudioSource>().clip)&& source.GetComponent<AudioSource>().clip.name == "disheng")
				{
					if (source.GetComponent<AudioSource>().volume <= 0.518f * zhuangtai.yinyue)
					{
						source.GetComponent<AudioSource>().volume += Time.deltaTime * 0.5f;
					}
				}
				else if ((source.GetComponent<AudioSource>().clip) && source.GetComponent<AudioSource>().clip.name == "chengzhen3muisc")
				{
					if (source.GetComponent<AudioSource>().volume <= 1.18f * zhuangtai.yinyue)
					{
						source.GetComponent<AudioSource>().volume += Time.deltaTime * 0.5f;
					}
				}
				else if ((source.GetComponent<AudioSource>().clip) && source.GetComponent<AudioSource>().clip.name == "yutianxiangmozhuan")
				{
					if (source.GetComponent<AudioSource>().volume <= 0.38f * zhuangtai.yinyue)
					{
						source.GetComponent<AudioSource>().volume += Time.deltaTime * 0.5f;
					}
				}
				else
				{
					if (source.GetComponent<AudioSource>().volume <= 0.88f*zhuangtai.yinyue)
					{
						source.GetComponent<AudioSource>().volume += Time.deltaTime * 0.5f;
					}
				}
				if (source.GetComponent<AudioSource>().clip != null)
				{
					if (source.GetComponent<AudioSource>().isPlaying == false && zhuangtai.cjname != "sence_zhulindaroubo")
					{
						source.GetComponent<AudioSource>().Play();
					}
					// In sence_zhulindaroubo a stopped clip is not restarted at once; the silence
					// is counted, and the clip replays only when tingduntime passes 38.
					if (zhuangtai.cjname == "sence_zhulindaroubo"&&!source.GetComponent<AudioSource>().isPlaying)
					{
						tingduntime += Time.deltaTime;
						if (tingduntime>38)
						{
							tingduntime = 0;
							source.GetComponent<AudioSource>().Play();
						}
					}
				}
			}
        beijingpd = false;
		}
		else
		{
		if(beijingpd==false)
			{
				// The fade-out runs only while a clip other than beijing is loaded.
				if (source.GetComponent<AudioSource>().clip != beijing)
				{
					source.GetComponent<AudioSource>().volume -= Time.deltaTime * 0.2f;
				}
			if (source.GetComponent<AudioSource>().volume<=0)
			{
			beijingpd = true;
			source.GetComponent<AudioSource>().clip = beijing;
			}
			}
			else
			{
			if(!jiemian)
			{
					if (source.GetComponent<AudioSource>().volume <= 0.38f * zhuangtai.yinyue)
					{
						source.GetComponent<AudioSource>().volume += Time.deltaTime * 0.3f;
					}
			}
			else
				{
					if (source.GetComponent<AudioSource>().volume <= 0.38f * zhuangtai.yinyue)
					{
						source.GetComponent<AudioSource>().volume += Time.deltaTime * 0.3f;
					}
				}
			if(!source.GetComponent<AudioSource>().isPlaying)
			{
			source.GetComponent<AudioSource>().Play();
			}
			}
         zhandoupd = false;
		}	
	}
}
