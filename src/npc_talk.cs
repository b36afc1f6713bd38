/*
 * Plays a random voice clip on request and, while it plays, draws the matching line of hua as
 * outlined text near the bottom of the screen. talkcc picks the index num, which selects both the
 * clip and the text, so talks and hua must line up by index. talkstop ends the clip, and with it
 * the text.
 */
using UnityEngine;

public class npc_talk : MonoBehaviour 
{
	public AudioClip[] talks;
	public string[] hua;
	private int old;
	private int num;
	public GUISkin skin;
	void Start () 
	{
		
	}
	
	void Update () 
	{

	}
	
	public void talkcc()
	{
		if(!gameObject.GetComponent<AudioSource>().isPlaying)
		{
			num = Random.Range(0,talks.Length);
			gameObject.GetComponent<AudioSource>().clip = talks[num];
			gameObject.GetComponent<AudioSource>().volume = 1;
			gameObject.GetComponent<AudioSource>().Play();
		}
		else
		{
		}
	}
	
	public void talkstop()
	{
		gameObject.GetComponent<AudioSource>().Stop();
	}
	void OnGUI()
	{
		if(gameObject.GetComponent<AudioSource>().isPlaying && maincc.gamenum != 4)
		{
			GUI.skin = skin;
			Color outlineColor = Color.white;
			Color txtColor = Color.black;
			Rect rect1 = new Rect(Screen.width/2-400,Screen.height-125,800,200);
			// Lines longer than 28 characters are left-aligned and shorter ones centred; the
			// alignment is set on the skin's label style itself.
			if(hua[num].ToString().Length > 28)
			{
				skin.label.alignment = TextAnchor.UpperLeft;
			}
			else
			{
				skin.label.alignment = TextAnchor.UpperCenter;
			}
			MakeStroke(rect1, hua[num], outlineColor, txtColor, 2);
		}
		
	}
	
	/// <summary>
	/// Draws txt four times in outlineColor, offset up, down, left and right by outlineWidth, then
	/// once in txtColor at the original spot. The caller passes white as txtColor and black as
	/// outlineColor, giving white text with a black edge.
	/// </summary>
	void MakeStroke(Rect position, string txt, Color txtColor,Color outlineColor, float outlineWidth)  
	{  
		position.y -= outlineWidth;
		GUI.color = outlineColor;  
		GUI.Label(position, txt);  
		position.y+= outlineWidth *2;  
		GUI.Label(position, txt);  
		position.y -= outlineWidth;
		position.x -= outlineWidth;  
		GUI.Label(position, txt);  
		position.x += outlineWidth *2;  
		GUI.Label(position, txt);  
		position.x -= outlineWidth;
		GUI.color = txtColor;  
		GUI.Label(position, txt);   
	}
}
