/*
 * Runs a twenty-wave arena. Each press of Return or joystick button 8 with no UI open activates
 * the next monster in xuegong_guai and aims the four companions and maincc at it. num is the
 * 1-based number of the next wave and becomes 21 after the last one. OnGUI prompts for that wave
 * while no spawned wave is still being fought, and three seconds after the last wave is cleared,
 * pingjia is shown.
 */
using UnityEngine;

public class xuegong : MonoBehaviour {

	public GameObject nan1;
	public GameObject nan2;
	public GameObject nv1;
	public GameObject nv2;
	public GameObject[] xuegong_guai;
	public GUIStyle wenzistyle;
	
	public GameObject pingjia;
	public GameObject tck;
	private float pingjitime;
	private int num = 1;
	
	// Use this for initialization
	void Start () {
		
		
	}
	
	void OnGUI()
	{
		if(num ==21)
			return;
		
		// The chained test means that the wave at index num-2, the one spawned last, is active and
		// not yet cleared. While that holds, the prompt is hidden.
		if(num == 2 && xuegong_guai[0].activeSelf && !xuegong_guai[0].GetComponent<guai>().qingguaicc||
		   num == 3 && xuegong_guai[1].activeSelf && !xuegong_guai[1].GetComponent<guai>().qingguaicc||
		   num == 4 && xuegong_guai[2].activeSelf && !xuegong_guai[2].GetComponent<guai>().qingguaicc||
		   num == 5 && xuegong_guai[3].activeSelf && !xuegong_guai[3].GetComponent<guai>().qingguaicc||
		   num == 6 && xuegong_guai[4].activeSelf && !xuegong_guai[4].GetComponent<guai>().qingguaicc||
		   num == 7 && xuegong_guai[5].activeSelf && !xuegong_guai[5].GetComponent<guai>().qingguaicc||
		   num == 8 && xuegong_guai[6].activeSelf && !xuegong_guai[6].GetComponent<guai>().qingguaicc||
		   num == 9 && xuegong_guai[7].activeSelf && !xuegong_guai[7].GetComponent<guai>().qingguaicc||
		   num == 10 && xuegong_guai[8].activeSelf && !xuegong_guai[8].GetComponent<guai>().qingguaicc||
		   num == 11 && xuegong_guai[9].activeSelf && !xuegong_guai[9].GetComponent<guai>().qingguaicc||
		   num == 12 && xuegong_guai[10].activeSelf && !xuegong_guai[10].GetComponent<guai>().qingguaicc||
		   num == 13 && xuegong_guai[11].activeSelf && !xuegong_guai[11].GetComponent<guai>().qingguaicc||
		   num == 14 && xuegong_guai[12].activeSelf && !xuegong_guai[12].GetComponent<guai>().qingguaicc||
		   num == 15 && xuegong_guai[13].activeSelf && !xuegong_guai[13].GetComponent<guai>().qingguaicc||
		   num == 16 && xuegong_guai[14].activeSelf && !xuegong_guai[14].GetComponent<guai>().qingguaicc||
		   num == 17 && xuegong_guai[15].activeSelf && !xuegong_guai[15].GetComponent<guai>().qingguaicc||
		   num == 18 && xuegong_guai[16].activeSelf && !xuegong_guai[16].GetComponent<guai>().qingguaicc||
		   num == 19 && xuegong_guai[17].activeSelf && !xuegong_guai[17].GetComponent<guai>().qingguaicc||
		   num == 20 && xuegong_guai[18].activeSelf && !xuegong_guai[18].GetComponent<guai>().qingguaicc)
		    return;
			
				Color txtColor = Color.white;
		Color outlineColor = Color.black;
		// Offsets scale with screen width against 1920. At 960 pixels wide, the_num is 0.5, so the
		// label starts 50 pixels left of centre and 140 above it, while the 200 by 80 box is not
		// scaled.
		float the_num = Screen.width *1f/1920f*1;
		if(!zhuangtai.shoubing)
			MakeStroke(new Rect(Screen.width/2-100*the_num, Screen.height/2-280*the_num,200,80), "按回车键进入第" + num +"轮", txtColor,outlineColor,1);
		else
			MakeStroke(new Rect(Screen.width/2-100*the_num, Screen.height/2-280*the_num,200,80), "按select 进入第" + num +"轮", txtColor,outlineColor,1);
	}
	
	// Update is called once per frame
	void Update () {
		// pingjitime grows only while the last wave is cleared. After 3 seconds, pingjia is
		// activated every frame and input is skipped.
		if(xuegong_guai[19].GetComponent<guai>().qingguaicc && num == 21)
		{
			pingjitime +=Time.deltaTime;
			if(pingjitime > 3)
			{
				pingjia.SetActive(true);
				return;
			}
		}
		
		
		if(		Input.GetKeyDown(KeyCode.Return)&& !zhuangtai.ui ||	Input.GetKeyDown(KeyCode.JoystickButton8)&& !zhuangtai.ui )//这一松手，下一轮就生成
		{
			// A new wave waits until the previous one is cleared or inactive.
			if(num >1 && !xuegong_guai[num-2].GetComponent<guai>().qingguaicc && xuegong_guai[num-2].activeSelf)
				return;
			if(xuegong_guai[19].GetComponent<guai>().qingguaicc && num == 21)
				return;
			
			maincc.gamenum = 2;
			// num advances only when a wave is actually activated, so pressing while a wave is
			// already active does not skip it.
			if(!xuegong_guai[num-1].activeSelf)
			{
				nan1.GetComponent<caozuo_nan1ai>().guai = xuegong_guai[num-1];
				nan2.GetComponent<caozuo_nan2ai>().guai = xuegong_guai[num-1];
				nv1.GetComponent<caozuo_nv1ai>().guai = xuegong_guai[num-1];
				nv2.GetComponent<caozuo_nv2ai>().guai = xuegong_guai[num-1];
				
				GetComponent<maincc>().guai = xuegong_guai[num-1];
				
				xuegong_guai[num-1].SetActive(true);
				num++;
			}
		}
	}
	
	/// <summary>
	/// Draws the text four times in outlineColor, shifted by outlineWidth up, down, left and right,
	/// then once in txtColor at the original spot. Each shift is undone before the next one, and
	/// GUI.color stays txtColor afterwards.
	/// </summary>
	private void MakeStroke(Rect position, string txt, Color txtColor, Color outlineColor, float outlineWidth)
	{
		position.y -=outlineWidth;
		GUI.color = outlineColor;
		GUI.Label(position, txt,wenzistyle);
		position.y +=outlineWidth*2;
		GUI.Label(position, txt,wenzistyle);
		position.y -= outlineWidth;
		
		position.x -= outlineWidth;
		GUI.Label(position, txt,wenzistyle);
		position.x += outlineWidth*2;
		GUI.Label(position, txt,wenzistyle);
		position.x -= outlineWidth;
		GUI.color = txtColor;
		GUI.Label(position, txt,wenzistyle);
	}
}
