/*
 * Checks whether the game's data path contains any non-ASCII character and, if so, shows a popup
 * through tanchukuang. Start disables the component, so Update runs only if the component is
 * re-enabled.
 */
using UnityEngine;
using Random = UnityEngine.Random;

public class zhongwen : MonoBehaviour {

	public GameObject tck;
	private float zhongwentiime=5;
	private int cishu=0;
	void Start () {
		this.enabled = false;
	}
	void Update(){
		if(cishu<3)
		{
			cishu++;
			zhongwentiime+=Time.deltaTime;
			// The timer starts at 5, so the check runs on the first enabled frame. Because of the
			// limit of three frames, any later check would need more than 5 seconds within two
			// frames.
			if(zhongwentiime>5)
			{
				if(IsHanZi(Application.dataPath))
				{
					tck.GetComponent<tanchukuang>().tanchukuang_open();
						tck.GetComponent<tanchukuang>().wenzi = "请将游戏放到英文目录下，中文目录会导致剧情BUG!!!";
				}
				zhongwentiime=0;
			}
		}

	}
	/// <summary>
	/// Returns true when any character in the string is above 127, so it flags any non-ASCII text,
	/// not only Chinese characters.
	/// </summary>
	static bool IsHanZi(string ch) 
	{ 
		//判断是否含有非ASCII字符 
		bool bo=false; 
		for	(int i = 0; i < ch.Length; i++) 
		{ 
			if (ch[i] > (char)127) 
			{ 
				bo = true; 
			} 
		}
		return bo;
	}
}
