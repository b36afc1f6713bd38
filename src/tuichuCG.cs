/*
 * Hides and locks the cursor, then returns to a loading scene either when a skip input arrives
 * after 2 s or on its own after 318 s. The scene is picked from the load name read at start:
 * listed names map to a fixed scene, and any other name picks one at random.
 */
using UnityEngine;
using UnityEngine.UI;

public class tuichuCG : MonoBehaviour
{
	/// <summary>
	/// Read once in Start from the PlayerPrefs key loadname, falling back to zhuangtai.loadname
	/// when the key is absent.
	/// </summary>
	string LoadName;
	float timecc=0f;

	// Use this for initialization
	void Start ()
	{
		Cursor.visible = false;
		Screen.lockCursor = true;

		LoadName=PlayerPrefs.GetString ("loadname", zhuangtai.loadname);

	}
	
	// Update is called once per frame
	void Update ()
	{

		// Resets timeScale on every frame; timecc sums scaled Time.deltaTime, so it would stall at
		// a scale of 0.
		Time.timeScale=1f;
		timecc+=Time.deltaTime;
		// Escape, joystick button 7 and the mapped B button are ignored until timecc passes 2 s;
		// the B check is false without a JoyStickMapping instance.
		if(timecc>2f)
		{
			if(Input.GetKeyDown(KeyCode.Escape)||Input.GetKeyDown(KeyCode.Joystick8Button7)||(ralretix.JoyStickMapping.Instance!=null?ralretix.JoyStickMapping.Instance.B_WasPressed:false))
			{
				if(LoadName=="sence_finish1_1"||LoadName=="sence_finish1_2"||LoadName=="sence_finish1_3"||
				   LoadName=="sence_finish2_1"||LoadName=="sence_finish2_2"||LoadName=="sence_finish2_3")
				{
					Application.LoadLevel("load _jiemian_lh");
				}
				else if (LoadName=="sence_finish3_1"||LoadName=="sence_finish3_3")
				{
					
					Application.LoadLevel("load _jiemian_fj");
				}
				else if (LoadName=="sence_finish4_1" || LoadName=="sence_finish4_1_lhfj" || LoadName=="sence_finish4_1_fj" || LoadName=="sence_finish4_1_fj" || LoadName=="sence_finish4_2")
				{
					
					Application.LoadLevel ("load _jiemian_qy");
				}
				else if (LoadName=="sence_finish6_1" || LoadName=="sence_finish6_1_qy" || LoadName=="sence_finish6_2")
				{
					
					Application.LoadLevel("load _jiemian_fj");
				}
				else if (LoadName=="sence_jiajuqing1" || LoadName=="sence_finish7_1" || LoadName=="sence_finish7_2" || LoadName=="sence_finish7_3lhqy" || LoadName=="sence_finish7_3fjyny" || LoadName=="sence_finish7_3all")
				{
					Application.LoadLevel ("load _jiemian_welnetro");
					
				}
				else
				{
					// A name matching none of the lists picks a loading scene at random.
					int j= Random.Range(0,3);
					if(j==0)
					{
						Application.LoadLevel("load _jiemian_lh");
					}
					if(j==1)
					{
						Application.LoadLevel("load _jiemian_fj");
					}
					if(j==2)
					{
						Application.LoadLevel ("load _jiemian_qy");
					}
					if(j==3)
					{
						Application.LoadLevel ("load _jiemian_welnetro");
					}
				}
			}
		}

		// Past 318 s the same name-to-scene mapping runs without waiting for input.
		if (timecc > 318f) 
		{
			if(LoadName=="sence_finish1_1"||LoadName=="sence_finish1_2"||LoadName=="sence_finish1_3"||
			   LoadName=="sence_finish2_1"||LoadName=="sence_finish2_2"||LoadName=="sence_finish2_3")
			{
				Application.LoadLevel("load _jiemian_lh");
			}
			else if (LoadName=="sence_finish3_1"||LoadName=="sence_finish3_3")
			{
				
				Application.LoadLevel("load _jiemian_fj");
			}
			else if (LoadName=="sence_finish4_1" || LoadName=="sence_finish4_1_lhfj" || LoadName=="sence_finish4_1_fj" || LoadName=="sence_finish4_1_fj" || LoadName=="sence_finish4_2")
			{
				
				Application.LoadLevel ("load _jiemian_qy");
			}
			else if (LoadName=="sence_finish6_1" || LoadName=="sence_finish6_1_qy" || LoadName=="sence_finish6_2")
			{
				
				Application.LoadLevel("load _jiemian_fj");
			}
			else if (LoadName=="sence_jiajuqing1" || LoadName=="sence_finish7_1" || LoadName=="sence_finish7_2" || LoadName=="sence_finish7_3lhqy" || LoadName=="sence_finish7_3fjyny" || LoadName=="sence_finish7_3all")
			{
				Application.LoadLevel ("load _jiemian_welnetro");
				
			}
			else
			{
				int j= Random.Range(0,3);
				if(j==0)
				{
					Application.LoadLevel("load _jiemian_lh");
				}
				if(j==1)
				{
					Application.LoadLevel("load _jiemian_fj");
				}
				if(j==2)
				{
					Application.LoadLevel ("load _jiemian_qy");
				}
				if(j==3)
				{
					Application.LoadLevel ("load _jiemian_welnetro");
				}
			}
		}
		
	}
}
