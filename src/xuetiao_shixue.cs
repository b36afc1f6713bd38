/*
 * Draws an enemy life bar with Unity's immediate-mode GUI. Update turns ShixueHit.life into a bar
 * fraction with one of two factors and eases a trailing value toward it. OnGUI returns under a
 * chain of global and per-enemy conditions, then sets draw depth and paints the frame, a faded
 * trailing bar and a solid bar, all scaled to screen width.
 */
using UnityEngine;

public class xuetiao_shixue : MonoBehaviour
{

	public bool jingying;//精英
	public Texture2D xt_boss;
	public Texture2D xt_life;
	GUIStyle sty;
	public float life = 100;
	float timecc;
	GameObject fj;
	
	float lifeyanchi;

	void Start ()
	{
		// Update overwrites this every frame with the scaled value.
		life = gameObject.GetComponent<ShixueHit>().life;
		xt_boss = Resources.Load("ui/bosslife_dinew") as Texture2D;
		xt_life = Resources.Load("ui/xt_boss_lifenew") as Texture2D;
	 }
	
	void OnGUI ()
	{
        // In this scene, camera mode 3 shows only the bar of MouseLookcc.bossrot, and mode 1 hides
        // bars farther than 12 units (144 is 12 squared).
        if (zhuangtai.cjname== "sence_zhulindaroubo" && MouseLookcc.lookcc==3 && gameObject.GetComponent<ShixueHit>().xiangjitarget.GetComponent<MouseLookcc>().bossrot != gameObject)
		{
			return;
		}

        if (zhuangtai.cjname == "sence_zhulindaroubo" && MouseLookcc.lookcc == 1 && Vector3.SqrMagnitude(gameObject.GetComponent<ShixueHit>().xiangjitarget.transform.position - gameObject.transform.position) > 144f)
		{
			return;
		}
		// Hidden for the first second after the enemy appears.
		if (timecc < 1)
		{
			return;
		}
		if (this.gameObject.GetComponent<Shixuexunluo>()&& this.gameObject.GetComponent<Shixuexunluo>().enabled)
		{
			return;
		}
		if (zhuangtai.dazhaoui)
		{
			return; 
		}
		if (zhuangtai.ui)
		{
			return;
		}
		if (zhuangtai.duihuapd )
		{
			return;
		}
		if (zhuangtai.QTEpd )
		{
			return;
		}
		if (zhuangtai.life_nan1 <=0 )
		{
			return;
		}
		if (zhuangtai.qiboss)
		{
			return;
		}
		if (zhuangtai.buxianshi_ui)
		{
			return;
		}
		if (gameObject.GetComponent<ShixueHit>().life <= 0)
		{
			return;
		}
		if (gameObject.GetComponent<ShixueAnimation>().state == ShixueAnimation.Hero_State.attack && gameObject.GetComponent<ShixueAttack>().state == ShixueAttack.Hero_Attack.enter001)
		{
			return;
		}
		// Lower GUI.depth draws in front, so the enemy that fj currently targets gets −1; fj is
		// cached once the target named "fj" is seen.
		if (gameObject.GetComponent<ShixueCaozuo>().target.gameObject.GetComponent<PersonAnimation_nan1>().target_guai)
		{
			if ((gameObject.GetComponent<ShixueCaozuo>().target.gameObject).name == "fj")
			{
				fj = gameObject.GetComponent<ShixueCaozuo>().target.gameObject ;
			}
			if (fj)
			{
				if (gameObject == fj.GetComponent<PersonAnimation_nan1>().target_guai.gameObject)
				{
					GUI.depth = -1;
				}
				else
				{
					GUI.depth = 1;
				}
			}
		}
		else
		{
			GUI.depth = 1;
		}
		// Scale relative to a 1920-wide screen; the two ultrawide sizes override it, e.g.
		// 2560×1080 would otherwise give 1.333.
		float bili = Screen.width * 1.0f / 1920 * 1f;
		if (Screen.width == 2560 && Screen.height== 1080) 
		{
			bili = 1;
		}
		if (Screen.width == 3440 && Screen.height == 1440)
		{
			bili = 1.35f;
		}
		GUI.color = new Color(1, 1, 1, 1);
		GUI.DrawTexture(new Rect(Screen.width / 2 - xt_boss.width / 2 * bili*1.3f, Screen.height - (xt_boss.height + 100-40) * bili, xt_boss.width * bili*1.3f, xt_boss.height * bili*1.3f), xt_boss);
		
		GUI.color = new Color(1, 1, 1, 0.35f);
		// The trailing bar width follows lifeyanchi, so damage shows as a fading strip behind the
		// solid bar.
		GUI.DrawTexture(new Rect(Screen.width / 2 - xt_life.width / 2 * bili * 1.3f + 10 * bili, Screen.height - (xt_life.height + 100-38) * bili, xt_life.width * bili * (lifeyanchi * 0.01f)*1.3f, xt_life.height * bili*1.3f), xt_life);

		GUI.color = new Color(1, 1, 1, 0.8f);
		GUI.DrawTexture(new Rect(Screen.width / 2 - xt_life.width / 2 * bili * 1.3f + 10 * bili, Screen.height - (xt_life.height + 100-38) * bili, xt_life.width * bili * (life * 0.01f)*1.3f, xt_life.height * bili*1.3f), xt_life);
		
	}
	
	void Update ()
	{
		timecc = timecc + Time.deltaTime;
		if (jingying == false)
		{
			// With 0.01818, a ShixueHit.life of 5500 gives about 100, a full bar; the jingying
			// factor 0.0294 reaches about 100 near 3400.
			life = gameObject.GetComponent<ShixueHit>().life * 0.01818f;
		}
		else
		{
			life = gameObject.GetComponent<ShixueHit>().life * 0.0294f;
		}
		// Easing by 1.3 × deltaTime closes about 2% of the gap per frame at 60 fps, so the
		// trailing bar lags behind.
		lifeyanchi = Mathf.Lerp (lifeyanchi, life, Time.deltaTime*1.3f);
		
		
		if ( life < 0)
		{
			life = 0;
		}
		
	}
	
}
