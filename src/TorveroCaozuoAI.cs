/*
 * Drives a companion character from the player character found as "fj" in Start. Each frame,
 * Update keeps three TorveroCaozuo flags fixed and picks fj_obj or fl_obj as the followed object
 * from zhuangtai.fjwuqi. If that object's PersonAnimation_nan1.target_guai is alive, it enables
 * TorveroCaozuo and hands it that enemy. Otherwise it disables TorveroCaozuo, regenerates life,
 * and uses distance timers to choose NavMeshAgent running, walking or idling. OnGUI draws a name
 * label and a health bar scaled to the screen width.
 */
using UnityEngine;

/// <summary>
/// Companion controller: mirrors the player's active character, hands that character's enemy to
/// TorveroCaozuo, and otherwise follows by distance with run, walk or idle.
/// </summary>
public class TorveroCaozuoAI : MonoBehaviour
{
	public GameObject target;

	public GameObject fj;
	/// <summary>
	/// Start fills fj_obj and fl_obj as a pair from whichever model field is set, so each can be
	/// swapped in for fj in Update.
	/// </summary>
	private GameObject fj_obj;
	private GameObject fl_obj;

	private float dis;
	private float paobupd_time;
	private float zoulupd_time;
	private float daijipd_time;
	private float guanbitime;
	private Texture life_di;
	private Texture life1;
	public GUISkin skin;
	/// <summary>
	/// x and y are the HUD origin in pixels for a 1920-wide screen; OnGUI multiplies them by its
	/// scale factor.
	/// </summary>
	float x = 83.8f;
	float y = 180.0f;
	/// <summary>
	/// Health fraction for the bar, computed as life over 1800.
	/// </summary>
	private float life_xhqbs;
	// Start is called before the first frame update
	void Start()
	{
		fj = GameObject.Find("fj");
		// When fangli_model is set, fj itself is fj_obj and that model is fl_obj. When only
		// fangjin_model is set, the roles are reversed.
		if (fj.GetComponent<PersonAttack_nan1>().fangli_model!=null)
		{
			fj_obj = fj;
			fl_obj = fj.GetComponent<PersonAttack_nan1>().fangli_model;
		}
		else if (fj.GetComponent<PersonAttack_nan1>().fangjin_model != null)
		{
			fl_obj = fj;
			fj_obj = fj.GetComponent<PersonAttack_nan1>().fangjin_model;
		}

		gameObject.GetComponent<TorveroCaozuo>().chuchang = false;
		gameObject.GetComponent<TorveroCaozuo>().chuchang_new = false;
		gameObject.GetComponent<TorveroCaozuo>().kaichangdh = true;
		life_di = Resources.Load("uinew/dinew") as Texture;
		life1 = Resources.Load("uinew/hong") as Texture;
	}

	// Update is called once per frame
	void Update()
	{
		// Once the elapsed time lands in the 0.58–1.58 s window, it jumps to 2 and the object
		// deactivates. Because the value is then past the window, this happens once.
		guanbitime += Time.deltaTime;
		if (guanbitime>0.58f&&guanbitime<1.58f)
		{
			guanbitime = 2;
            gameObject.SetActive(false);
		}
		// Re-applied every frame so the TorveroCaozuo flags stay fixed even if that script changes
		// them.
		gameObject.GetComponent<TorveroCaozuo>().chuchang = false;
		gameObject.GetComponent<TorveroCaozuo>().chuchang_new = false;
		gameObject.GetComponent<TorveroCaozuo>().kaichangdh = true;
		//切换武器；
		if (zhuangtai.fjwuqi == 4)
		{
			if (fj != fl_obj)
			{
				fj = fl_obj;
			}
		}
		else 
		{
			if (fj != fj_obj)
			{
				fj = fj_obj;
			}
		}

		

		target = fj;

		if (fj.GetComponent<PersonAnimation_nan1>().target_guai != null)
		{
			// A target counts as dead when it has a TufuHit or an FjHit with life at or below 0.
			// Either case turns TorveroCaozuo off.
			if ((fj.GetComponent<PersonAnimation_nan1>().target_guai.gameObject.GetComponent<TufuHit>() != null && fj.GetComponent<PersonAnimation_nan1>().target_guai.gameObject.GetComponent<TufuHit>().life <= 0) || (fj.GetComponent<PersonAnimation_nan1>().target_guai.gameObject.GetComponent<FjHit>() != null && fj.GetComponent<PersonAnimation_nan1>().target_guai.gameObject.GetComponent<FjHit>().life <= 0))
			{
				gameObject.GetComponent<TorveroCaozuo>().enabled = false;
			}
			else
			{
                gameObject.GetComponent<TorveroCaozuo>().enabled = true;
                // The target is only replaced when it is missing or dead, so a living target
                // already held by TorveroCaozuo is kept even if fj switches enemies.
                if (gameObject.GetComponent<TorveroCaozuo>().target == null || 
					(gameObject.GetComponent<TorveroCaozuo>().target.GetComponent<TufuHit>() != null && gameObject.GetComponent<TorveroCaozuo>().target.GetComponent<TufuHit>().life<=0)||
					(gameObject.GetComponent<TorveroCaozuo>().target.GetComponent<FjHit>() != null && gameObject.GetComponent<TorveroCaozuo>().target.GetComponent<FjHit>().life <= 0))
				{
					gameObject.GetComponent<TorveroCaozuo>().target = fj.GetComponent<PersonAnimation_nan1>().target_guai;
					gameObject.GetComponent<TorveroAnimation>().target = fj.GetComponent<PersonAnimation_nan1>().target_guai;
				}
				// While an enemy is engaged, the return skips regeneration and following, leaving
				// movement to TorveroCaozuo.
				return;
			}
		}
		else
		{
			gameObject.GetComponent<TorveroCaozuo>().enabled = false;
		}



		// An attack already in progress is not interrupted by the follow logic.
		if (gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.attack)
		{
			return;	
		}


		// Regenerates at 58 life per second only while life is strictly between 0 and 1800. For
		// example, 1000 rises to 1058 after one second, and at 0 there is no regeneration. The
		// last frame can carry life slightly past 1800.
		if (gameObject.GetComponent<TorveroHit>().life < 1800 && gameObject.GetComponent<TorveroHit>().life > 0)
		{
			gameObject.GetComponent<TorveroHit>().life += Time.deltaTime * 58;
		}


		dis = Vector3.Distance(target.transform.position, gameObject.transform.position);
		// Distance picks one band: beyond 11.5 is run, beyond 5.5 is walk, otherwise idle. Only
		// that band's timer grows and the other two reset to zero. A band acts only after 0.8 s
		// continuously inside it; at distance 8 for 1 s the walk timer reaches 1.0 and walking
		// starts.
		if (dis > 11.5f)
		{
			paobupd_time += Time.deltaTime;
			zoulupd_time = 0;
			daijipd_time = 0;
		}
		else if (dis > 5.5f)
		{
			paobupd_time = 0;
			zoulupd_time += Time.deltaTime;
			daijipd_time = 0;
		}
		else
		{
			paobupd_time = 0;
			zoulupd_time = 0;
			daijipd_time += Time.deltaTime;
		}
		// Subtracting the clip length keeps looping clip times inside one cycle.
		if (GetComponent<Animation>()["zouqian"].time > GetComponent<Animation>()["zouqian"].length)
		{
			GetComponent<Animation>()["zouqian"].time -= GetComponent<Animation>()["zouqian"].length;
		}
		if (GetComponent<Animation>()["zoulu"].time > GetComponent<Animation>()["zoulu"].length)
		{
			GetComponent<Animation>()["zoulu"].time -= GetComponent<Animation>()["zoulu"].length;
		}
		if (gameObject.GetComponent<Animation>()["putongdaiji"].time > gameObject.GetComponent<Animation>()["putongdaiji"].length)
		{
			gameObject.GetComponent<Animation>()["putongdaiji"].time = 0;
		}
		if (paobupd_time>0.8f)
		{
			GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = true;
			GetComponent<UnityEngine.AI.NavMeshAgent>().SetDestination(target.transform.position);
			// Beyond 21.5 the run speed rises from 6 to 9, and both are scaled by
			// zhuangtai.shijianzanting.
			if (dis > 21.5f)
			{			
				GetComponent<UnityEngine.AI.NavMeshAgent>().speed = 9*zhuangtai.shijianzanting;
			}
			else
			{
				GetComponent<UnityEngine.AI.NavMeshAgent>().speed = 6*zhuangtai.shijianzanting;
			}
			// The moving branches set state to die. The idle branch relies on this to crossfade to
			// putongdaiji only after movement.
			gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.die;
			gameObject.GetComponent<Animation>().CrossFade("zouqian", 0.2f);
			gameObject.GetComponent<Animation>()["zouqian"].speed = 1.18f* zhuangtai.shijianzanting;
			if (GetComponent<Animation>()["zouqian"].time > GetComponent<Animation>()["zouqian"].length)
			{
				GetComponent<Animation>()["zouqian"].time -= GetComponent<Animation>()["zouqian"].length;
			}
            // While running, the head-look effect eases toward 0 and the controller is turned off.
            gameObject.GetComponent<HeadLookController>().effect = Mathf.Lerp(gameObject.GetComponent<HeadLookController>().effect, 0, Time.deltaTime);
			gameObject.GetComponent<HeadLookController>().enabled = false;
        }
		else if (zoulupd_time>0.8f)
		{
			GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = true;
			GetComponent<UnityEngine.AI.NavMeshAgent>().SetDestination(target.transform.position);
			GetComponent<UnityEngine.AI.NavMeshAgent>().speed = 1.5f * zhuangtai.shijianzanting;
			gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.die;
			gameObject.GetComponent<Animation>().CrossFade("zoulu", 0.2f);
			gameObject.GetComponent<Animation>()["zoulu"].speed = 1.0f* zhuangtai.shijianzanting;
			if (GetComponent<Animation>()["zoulu"].time > GetComponent<Animation>()["zoulu"].length)
			{
				GetComponent<Animation>()["zoulu"].time -= GetComponent<Animation>()["zoulu"].length;
			}
            gameObject.GetComponent<HeadLookController>().effect = Mathf.Lerp(gameObject.GetComponent<HeadLookController>().effect, 0, Time.deltaTime);
        }
        else if (daijipd_time > 0.8f)
        {
			// Idling stops the NavMeshAgent, then eases the head-look effect toward 1 and turns
			// the controller back on.
			GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
            if (gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.die && !gameObject.GetComponent<Animation>().IsPlaying("putongdaiji"))
            {
                gameObject.GetComponent<Animation>().CrossFade("putongdaiji", 0.2f);
            }
            if (gameObject.GetComponent<Animation>()["putongdaiji"].time > gameObject.GetComponent<Animation>()["putongdaiji"].length)
            {
                gameObject.GetComponent<Animation>()["putongdaiji"].time = 0;
            }
            gameObject.GetComponent<HeadLookController>().effect = Mathf.Lerp(gameObject.GetComponent<HeadLookController>().effect, 1, Time.deltaTime);
            gameObject.GetComponent<HeadLookController>().enabled = true;
        }
	}


    private void OnGUI()
    {
        // The HUD is hidden when gamenum is 4 or any of the dialogue, QTE or UI flags is set.
        if (maincc.gamenum == 4)
        {
            return;
        }
        if (zhuangtai.duihuapd)
        {
            return;
        }
        if (zhuangtai.QTEpd)
        {
            return;
        }
        if (zhuangtai.ui)
        {
            return;
        }


        // Scale is width over 1920, so 1280 gives about 0.667. Two ultrawide resolutions are
        // overridden: 2560x1080 gets 1 instead of 1.333, and 3440x1440 gets 1.35 instead of about
        // 1.79.
        float a = Screen.width * 1f / 1920f * 1f;
        if (Screen.width == 2560 && Screen.height == 1080)
        {
            a = 1f;
        }
        if (Screen.width == 3440 && Screen.height == 1440)
        {
            a = 1.35f;
        }


        Color textColor = Color.white;
        Color outlineColor = Color.black;


        GUI.skin = skin;


        //生命
        Rect position = new Rect(x * a + 18 * a, y * a - 1.8f * a - 28f * a, 580f * a, 80f * a);
        MakeStroke(position, "大师兄", textColor, outlineColor, 1.18f);
        GUI.DrawTexture(new Rect(x * a - 5.9f * a - 3f * a + 76.8f * a, y * a - 28f * a, (life_di.width * a * 1.18f) * 0.5f, life_di.height * a * 0.58f), life_di);

        // For example, 900 life gives 0.5, so the red bar is drawn at half the width of its full
        // texture.
        life_xhqbs = gameObject.GetComponent<TorveroHit>().life / 1800f;

        if (gameObject.GetComponent<TorveroHit>().life > 0)
        {
            GUI.DrawTexture(new Rect(x * a - 5.9f * a + 8f * a + 76.8f * a, y * a + 5.18f * a - 28f * a, (life1.width * a * 1.18f * life_xhqbs) * 0.5f, life1.height * a * 0.58f), life1);
        }
        else
        {
            // At zero or negative life the bar is drawn with zero width.
            GUI.DrawTexture(new Rect(x * a - 5.9f * a + 8f * a + 76.8f * a, y * a + 5.18f * a - 28f * a, (life1.width * a * 1.18f * 0f) * 0.5f, life1.height * a * 0.58f), life1);
        }




    }

    /// <summary>
    /// Draws the text four times in outlineColor, offset by outlineWidth up, down, left and right.
    /// It then draws it once at the original position in txtColor. The offsets cancel: y goes -w,
    /// +w, 0 and x goes -w, +w, 0. GUI.color is left as txtColor afterwards.
    /// </summary>
    void MakeStroke(Rect position, string txt, Color txtColor, Color outlineColor, float outlineWidth)
    {
        position.y -= outlineWidth;
        GUI.color = outlineColor;
        GUI.Label(position, txt);

        position.y += outlineWidth * 2f;
        GUI.Label(position, txt);

        position.y -= outlineWidth;
        position.x -= outlineWidth;
        GUI.Label(position, txt);

        position.x += outlineWidth * 2f;
        GUI.Label(position, txt);

        position.x -= outlineWidth;
        GUI.color = txtColor;
        GUI.Label(position, txt);
    }

}
