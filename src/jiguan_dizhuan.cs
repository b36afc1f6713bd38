/*
 * Sinks dizhuan 0.12 below its start while the fj object stands in the trigger. On reaching the
 * bottom it signals jiguan_shengjiang, enables AnimationRotate1 on xuanzhuantai with its sound,
 * and shows xjchufa. On leaving, dizhuan rises back and the reverse is signalled. The trigger
 * callbacks only set cai, and Update does the motion. pd and pd1 make the bottom and release
 * actions run once per press and once per release.
 */
using UnityEngine;

public class jiguan_dizhuan : MonoBehaviour {
	public float y;
	public GameObject dizhuan;
	private bool cai;
	public GameObject shengjiangtai;
	public GameObject xuanzhuantai;
	public GameObject yanjiangtai;
	public GameObject fj;
	private GameObject fj_obj;
	private GameObject fl_obj;
	public GameObject xjchufa;
	public GameObject duihuatishi;
	private int duihuanum = 0;
	private bool pd=false;
	private bool pd1=false;

	void Start () {
		// This is the world-space start height, and both the sink limit and the rise target are
		// measured from it.
		y = dizhuan.transform.position.y;
		if (fj == null) {
			fj = GameObject.Find ("fj");
		}
		
		if (fj.GetComponent<PersonAttack_nan1> ().fangli_model) {
			fj_obj = fj;
			fl_obj = fj.GetComponent<PersonAttack_nan1> ().fangli_model;
		}
		else if (fj.GetComponent<PersonAttack_nan1> ().fangjin_model) {
			fl_obj = fj;
			fj_obj = fj.GetComponent<PersonAttack_nan1> ().fangjin_model;
		}
	}
	
	void Update () {
		if (zhuangtai.fjwuqi == 4) {
			if (fj != fl_obj) {
				fj = fl_obj;
			}
		}
		else {
			if (fj != fj_obj) {
				fj = fj_obj;
			}
		}

		if (cai) {
			if (dizhuan.transform.position.y > y - 0.12f) {
				// At 0.14 per second the 0.12 sink takes about 0.86 seconds, and the rise at 0.6
				// per second takes 0.2 seconds.
				dizhuan.transform.position -= new Vector3 (0, Time.deltaTime * 0.14f, 0f);

				if(!GetComponent<AudioSource>().isPlaying){
					GetComponent<AudioSource>().Play();
				}

				// LegAnimator stays off from the first sinking frame until OnTriggerExit turns it
				// back on.
				fj.GetComponent<LegAnimator> ().enabled = false;

				if (shengjiangtai) {
					if(xjchufa){
						xjchufa.SetActive(true);
					}
				}

				// Clearing pd1 re-arms the release actions only after a new press has begun.
				pd1=false;
			}
			else {
				if(pd==false){
					pd=true;
					if (shengjiangtai) {
						shengjiangtai.GetComponent<jiguan_shengjiang> ().pd = true;
					}

					if (xuanzhuantai) {
						xuanzhuantai.GetComponent<AnimationRotate1> ().enabled = true;
						if(!xuanzhuantai.GetComponent<AudioSource>().isPlaying){
                            xuanzhuantai.GetComponent<AudioSource> ().Play ();
							xuanzhuantai.GetComponent<AudioSource>().time = 0f;
						}
					}

					if (yanjiangtai) {
						if(xjchufa){
							xjchufa.SetActive(true);
						}
					}
				}

				if(xuanzhuantai){
					// Holds the xuanzhuantai sound between 2.2 and 3 seconds while the plate stays
					// down.
					if(xuanzhuantai.GetComponent<AudioSource>().isPlaying==true&&xuanzhuantai.GetComponent<AudioSource>().time>3f){
						xuanzhuantai.GetComponent<AudioSource>().time=2.2f;
					}
				}
			}
		}
		else {
			if (dizhuan.transform.position.y < y) {
				dizhuan.transform.position += new Vector3 (0, Time.deltaTime * 0.6f, 0f);
				pd=false;

				if(pd1==false){
					pd1=true;
					if (shengjiangtai) {
						shengjiangtai.GetComponent<jiguan_shengjiang> ().pd1 = true;
					}

					if (xuanzhuantai) {
						xuanzhuantai.GetComponent<AnimationRotate1> ().enabled = false;
						// On release the sound skips forward to at least 5.4 seconds.
						if (xuanzhuantai.GetComponent<AudioSource> ().time < 5.4f) {
							xuanzhuantai.GetComponent<AudioSource>().time = 5.4f;
						}
					}
				}
			}
		}
	}

	void OnTriggerStay(Collider other)
	{  
		if (other.gameObject.name == "fj") {
				cai=true;
		}
	}

	void OnTriggerExit(Collider other)
	{  
		if (other.gameObject.name == "fj") {
			cai=false;
			gameObject.GetComponent<AudioSource>().Stop();
			fj.GetComponent<LegAnimator>().enabled=true;
		}
	}
}
