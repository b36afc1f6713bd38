using UnityEngine;

public class tanchukuang_xinshou : MonoBehaviour {

	private	 int nnn;
	// Use this for initialization
	void Start () {
	
	}

	void DelayCall()
	{
		huidiao(nnn);
	}

	/// <summary>
	/// 1 also enables scene switching; both values close the UI and end the QTE state.
	/// </summary>
	void huidiao(int num)
	{
		if(num ==1)
		{
						GetComponent<qiechangjing>().enabled = true;
						zhuangtai.ui =false;
						zhuangtai.QTEpd = false;
		}
		else if(num ==2)
		{
			zhuangtai.ui =false;
			zhuangtai.QTEpd = false;
		}
	}
	// Update is called once per frame
	void Update () {
	
	}
}
