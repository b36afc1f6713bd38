/*
 * Draws a life bar at the bottom centre of the screen with IMGUI for the GameObject it sits on.
 * Update turns GarrovelHit life into a 0 to 100 value and eases a lagging copy toward it. OnGUI
 * draws a background texture, the lagging value faded and the current value on top, and skips
 * drawing under several zhuangtai flags.
 */
using UnityEngine;
using UnityEngine.UI;



public class xuetiao_garrovel : MonoBehaviour {

	public Texture2D xt_boss;

	public Texture2D xt_life;

	GUIStyle sty;

	public float life = 100;

	void Start ()
	{
		// Resources.Load replaces any textures assigned in the Inspector.
		xt_boss = Resources.Load("ui/bosslife_dinew") as Texture2D;
		xt_life = Resources.Load("ui/xt_boss_lifenew") as Texture2D;
	}

	GameObject fj;

	void OnGUI()
	{
		if(gameObject.GetComponent<Dlxxunluo>()&&gameObject.GetComponent<Dlxxunluo>().enabled)
		{
			return;
		}
		if(zhuangtai.dazhaoui)
		{
			return;
		}
		if(zhuangtai.ui)
		{
			return;
		}
		if(zhuangtai.duihuapd)
		{
			return;
		}
		if(zhuangtai.QTEpd)
		{
			return;
		}
		if(zhuangtai.life_nan1<=0)
		{
			return;
		}
		if(zhuangtai.buxianshi_ui)
		{
			return;
		}



		// Draw order: once a target named fj has been cached, this bar draws in front (-1) when it
		// is that target's target_guai and behind otherwise; with no target_guai it is behind.
		if(gameObject.GetComponent<GarrovelCaozuo>().target.gameObject.GetComponent<PersonAnimation_nan1>().target_guai)
		{
			if(gameObject.GetComponent<GarrovelCaozuo>().target.gameObject.name=="fj")
			{
				fj=gameObject.GetComponent<GarrovelCaozuo>().target.gameObject;
			}
			if(fj)
			{
				if(gameObject==gameObject.GetComponent<GarrovelCaozuo>().target.gameObject.GetComponent<PersonAnimation_nan1>().target_guai.gameObject)
				{
					GUI.depth=-1;
				}
				else
				{
					GUI.depth=+1;
				}
			}
		}
		else
		{
			GUI.depth=+1;
		}

		// Scale comes from a 1920-wide reference; for example, 1280 wide gives about 0.667, while
		// 2560x1080 and 3440x1440 get fixed scales of 1 and 1.35.
		float tmp = Screen.width* 1f / 1920 * 1f;
		if (Screen.width == 2560 && Screen.height == 1080)
			tmp = 1f;

		if(Screen.width==3440&&Screen.height==1440)
		{
			tmp=1.35f;

		}
		


		GUI.color = new Color(1, 1,1,1);
		GUI.DrawTexture (new Rect (Screen.width / 2 - xt_boss.width / 2 * tmp*1.3f,
			Screen.height - (xt_boss.height + 100-40) * tmp, xt_boss.width  * tmp*1.3f, xt_boss.height  * tmp*1.3f), xt_boss); //血	
	
		GUI.color = new Color(1, 1,1,0.35f);
		// Fill width is texture width times scale times percent/100 times 1.3, so a 400-pixel
		// texture at scale 1 and 50 life is 260 pixels wide.
		GUI.DrawTexture (new Rect (Screen.width / 2 - xt_life.width / 2 * tmp*1.3f + 10 * tmp,
			Screen.height - (xt_life.height + 100-38) * tmp, xt_life.width  * tmp * (lifeyanchi * 0.01f)*1.3f, xt_life.height * tmp*1.3f), xt_life);
		
		GUI.color = new Color(1, 1,1,0.8f);
		GUI.DrawTexture (new Rect (Screen.width / 2 - xt_life.width / 2 * tmp*1.3f + 10 * tmp,
			Screen.height - (xt_life.height + 100-38) * tmp, xt_life.width  * tmp * (life * 0.01f)*1.3f, xt_life.height * tmp*1.3f), xt_life); //血	
	}

	float lifeyanchi;

	void Update ()
	{
		// Converts GarrovelHit life to a 0..100 percent; 0.05555 is about 1/18, so 1800 raw life fills
		// the bar.
		life = gameObject.GetComponent<GarrovelHit> ().life*0.05555f;
		// lifeyanchi closes 1.3*deltaTime of its gap to life each frame, so the faded bar shrinks
		// slowly after a hit and shows the recent loss.
		lifeyanchi=Mathf.Lerp(lifeyanchi,life,Time.deltaTime*1.3f);
	
		if(life<0)
		{
			life=0;
		}

		// Disabling the behaviour also stops OnGUI, so the bar disappears once raw life reaches 0.
		if (gameObject.GetComponent<GarrovelHit>().life <= 0)
		{
			this.enabled=false;
		}
	}

}
