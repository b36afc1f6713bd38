using UnityEngine;

/// <summary>
/// Combo counter and style rating (on the scene's wupin object). Every hit adds to lianji and
/// sets lianjidjs to 1; lianjidjs drains at xiaoshisudu per second and the combo drops to 0 when
/// it runs out. addpingjia_* adds a move's rating points to pingfen; a move repeated among the
/// hero's last three moves earns only a third. pingfen starts to fall pingjiatime 3 s after the
/// last gain. The rating level (1..7 by pingfen: up to 10, 20, 30, 40, 50, 60, above) goes to
/// zhuangtai.pingjia; the highest level reached goes to zhuangtai.pingjia_zhandou (the results
/// screen) and to mimipingjia (hidden stages, reset when a scene starts).
/// </summary>
public class lianjicc : MonoBehaviour
{
	public static float lianji;//当前连击
	public static float lianjidjs;//连击消失倒计时
	public static float pingfen;//评分
	public static float pingjiatime;//距上次加分的时间
	public static int mimipingjia;//秘密关卡用的最高评价
	public float xiaoshisudu = 0.5f;//倒计时每秒减少
	public float shuaijiantime = 3f;//开始衰减的时间
	public float shuaijiansudu = 6f;//每秒衰减的评分
	string[][] zuijin = new string[4][];

	void Start()
	{
		mimipingjia = 0;
		for (int i = 0; i < zuijin.Length; i++)
		{
			zuijin[i] = new string[3];
		}
	}

	public void addpingjia_nan1(float fen, string zhaoshi)
	{
		addpingjia(0, fen, zhaoshi);
	}

	public void addpingjia_nan2(float fen, string zhaoshi)
	{
		addpingjia(1, fen, zhaoshi);
	}

	public void addpingjia_nv1(float fen, string zhaoshi)
	{
		addpingjia(2, fen, zhaoshi);
	}

	public void addpingjia_nv2(float fen, string zhaoshi)
	{
		addpingjia(3, fen, zhaoshi);
	}

	void addpingjia(int ren, float fen, string zhaoshi)
	{
		if (zuijin[ren] == null)
		{
			zuijin[ren] = new string[3];
		}
		string[] jilu = zuijin[ren];
		for (int i = 0; i < jilu.Length; i++)
		{
			if (jilu[i] == zhaoshi)
			{
				fen /= 3f;
				break;
			}
		}
		jilu[2] = jilu[1];
		jilu[1] = jilu[0];
		jilu[0] = zhaoshi;
		pingfen = Mathf.Min(100f, pingfen + fen);
		pingjiatime = 0;
	}

	public static int dengji(float fen)
	{
		if (fen <= 10) return 1;
		if (fen <= 20) return 2;
		if (fen <= 30) return 3;
		if (fen <= 40) return 4;
		if (fen <= 50) return 5;
		if (fen <= 60) return 6;
		return 7;
	}

	void Update()
	{
		if (lianjidjs > 0)
		{
			lianjidjs -= Time.deltaTime * xiaoshisudu;
		}
		else
		{
			lianjidjs = 0;
			lianji = 0;
		}
		pingjiatime += Time.deltaTime;
		if (pingjiatime > shuaijiantime && pingfen > 0)
		{
			pingfen = Mathf.Max(0f, pingfen - Time.deltaTime * shuaijiansudu);
		}
		int d = dengji(pingfen);
		zhuangtai.pingjia = d;
		if (d > zhuangtai.pingjia_zhandou)
		{
			zhuangtai.pingjia_zhandou = d;
		}
		if (d > mimipingjia)
		{
			mimipingjia = d;
		}
	}

	void OnGUI()
	{
		if (zhuangtai.ui || lianji < 2)
		{
			return;
		}
		GUI.Label(new Rect(Screen.width - 220, Screen.height / 3, 200, 40), ((int)lianji).ToString() + " 连击");
	}
}
