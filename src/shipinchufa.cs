using UnityEngine;

/// <summary>
/// Cutscene trigger: blocks player and camera control while a black overlay fades, then hands
/// control back and enables the next scene object.
/// </summary>
public class shipinchufa : MonoBehaviour {

	public bool startgo;

	public GameObject nan1;
	public GameObject nan2;
	public GameObject nv1;
	public GameObject nv2;
	public GameObject target;

		//结束场景切换
		public GUISkin skin;
		public Texture2D hei;
	public Texture2D esc;
		private int numpd = 0;
	private bool escpd = false;


	private bool chufapd = false;
	private float ui_colora = 0.0001f;
	private float ui_colora_end = 0.0001f;

	public GameObject juqingshuaguai;
	public GameObject juqingshuajuqing;


	// Use this for initialization
	void Start () {
		if(startgo)
		{
			// With startgo set the scene opens already in the cutscene, starting at alpha 1.15 so
			// the fade-in holds briefly before rising, with the music muted.
			chufapd =true;
			GetComponent<BoxCollider>().enabled =false;
			ui_colora = 1.15f;
			GetComponent<AudioSource>().volume = 0;
		}
	}

	void OnGUI ()
	{


		if(chufapd)
		{
			GUI.depth = 100;
			float the_num = Screen.width*1f/1920f*1;
			GUI.skin = skin; 
			
			Color txtColor = Color.white;
			Color outlineColor = Color.black;
			Rect position = new Rect(Screen.width/2-10,40,800,200);
			// While alpha is between 1 and 1.2 the volume holds; above 1.2 it ramps up at 0.8 per
			// second until it reaches 1.
			if(ui_colora >1 && ui_colora <1.2f)
			{}
			else if(ui_colora >1.2f && GetComponent<AudioSource>().volume < 1)
				GetComponent<AudioSource>().volume += Time.deltaTime *0.8f;
			
			
			// Alpha is set to exactly 0 in Update once it passes 1.4, so the equality test is
			// reliable here; numpd marks that the intro fade has finished.
			if(numpd ==0 && ui_colora == 0)
				numpd++;
			
			if(ui_colora == 0)
			{
				position = new Rect(Screen.width/2,40,800,200);
				MakeStroke(position, "跳过剧情", txtColor, outlineColor, 2);
				// The key icon is drawn at 10% of its texture size, about 70 reference pixels left
				// of centre, scaled to a 1920 wide screen.
				GUI.DrawTexture (new Rect(Screen.width/2-70*the_num - esc.width*0.05f,25,esc.width*0.1f,esc.height*0.1f), esc);
				
			}
			GUI.color = new Color(1.0f,1.0f,1.0f,ui_colora);
			GUI.DrawTexture (new Rect(0,0,Screen.width*2,Screen.height), hei);
			
			// The fade-out starts when the music stops after the intro, or when escpd is set;
			// Update sets escpd on every frame.
			if((numpd > 0 && !GetComponent<AudioSource>().isPlaying) || escpd)
			{
				// ui_colora_end starts at 0.0001 so the fade can begin; with a following scene
				// object the fade takes about 2 seconds (0.5 per second), otherwise about 5
				// seconds (0.19 per second).
				if(ui_colora_end < 1 && ui_colora_end != 0)	
				{
					if(juqingshuajuqing == null)
						ui_colora_end += Time.deltaTime*0.19f;
					else
						ui_colora_end += Time.deltaTime*0.5f;
					if(GetComponent<AudioSource>().volume > 0)
						GetComponent<AudioSource>().volume -= Time.deltaTime*0.2f;
				}
				else
				{
					// Control goes back only to the character the camera currently follows; the
					// female characters are optional and checked for null.
					target.GetComponent<MouseLookcc>().enabled = true;
					target.GetComponent<MouseLookcc1>().enabled = true;
					target.transform.position = target.GetComponent<MouseLookcc>().person.transform.position + new Vector3(0,1.9f,-0.07f);
					if(target.GetComponent<MouseLookcc>().person == nan1)
						nan1.GetComponent<caozuo_nan1>().enabled = true;
					else if(target.GetComponent<MouseLookcc>().person ==nan2)
						nan2.GetComponent<caozuo_nan2>().enabled = true;
					if(nv1!=null && target.GetComponent<MouseLookcc>().person == nv1)
						nv1.GetComponent<caozuo_nv1>().enabled = true;
					if(nv2!=null && target.GetComponent<MouseLookcc>().person ==nv2)
						nv2.GetComponent<caozuo_nv2>().enabled = true;
					// gamenum becomes 2 instead of 1 when a spawn object follows the cutscene.
					maincc.gamenum = 1;
					if(juqingshuaguai !=null)
					{
						maincc.gamenum = 2;
						juqingshuaguai.SetActive(true);
					}
					
					
					Resources.UnloadUnusedAssets ();
					Destroy(gameObject);
				}
				
				// Can run in the same frame as the branch above; Destroy is deferred, so both may
				// act before the object goes away.
				if(juqingshuajuqing !=null && ui_colora_end >= 1)
				{
					juqingshuajuqing.SetActive(true);
					Resources.UnloadUnusedAssets ();
					Destroy(gameObject);
				}
				GUI.color = new Color(1.0f,1.0f,1.0f,ui_colora_end);
				GUI.DrawTexture (new Rect(0,0,Screen.width*2,Screen.height), hei);
			}
			
			
		}
		
		
	}


	void Update () {
		if(chufapd)
		{
			// Control is turned off every frame so nothing can turn it back on during the
			// cutscene.
			nan1.GetComponent<caozuo_nan1>().enabled = false;
			nan2.GetComponent<caozuo_nan2>().enabled = false;
			if(nv1!=null)
				nv1.GetComponent<caozuo_nv1>().enabled =false;
			if(nv2!=null)
				nv2.GetComponent<caozuo_nv2>().enabled =false;
			
			target.GetComponent<MouseLookcc>().enabled =false;
			target.GetComponent<MouseLookcc1>().enabled =false;
			maincc.gamenum = 4;
			// The overlay alpha rises at 0.39 per second; past 1.4 it snaps to 0, which the
			// drawing code treats as the end of the intro.
			if(ui_colora < 1.4f && ui_colora != 0)
				ui_colora += Time.deltaTime*0.39f;
			else
			{
				ui_colora = 0;
				
			}
			if(ui_colora == 0)
			{}
		}
		escpd = true;
	}

	void OnTriggerEnter(Collider other)
	{
		// Only these four character names start the cutscene; the collider is then disabled so it
		// fires once.
		if(other.gameObject.name == "fj" || other.gameObject.name == "lh" ||  other.gameObject.name == "qy"|| other.gameObject.name == "welnetro")
		{
			chufapd =true;
			GetComponent<BoxCollider>().enabled =false;
		}
	}

	/// <summary>
	/// Draws the text four times in the outline colour, offset up, down, left and right, then once
	/// in the main colour on top.
	/// </summary>
	private void MakeStroke(Rect position, string txt, Color txtColor, Color outlineColor, float outlineWidth)
		{
			position.y -=outlineWidth;
			GUI.color = outlineColor;
			GUI.Label(position, txt);
			position.y +=outlineWidth*2;
			GUI.Label(position, txt);
			position.y -= outlineWidth;
			
			position.x -= outlineWidth;
			GUI.Label(position, txt);
			position.x += outlineWidth*2;
			GUI.Label(position, txt);
			position.x -= outlineWidth;
			GUI.color = txtColor;
			GUI.Label(position, txt);
		}

}
