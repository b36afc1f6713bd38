/*
 * Spawns a boss's attack effects at fixed moments of its legacy Animation clips. On each physics
 * step, while BossAnimation reports the attack state, it reads the current attack from BossAttack
 * and checks the matching clip's playback time against hard-coded windows. When a window is
 * entered, it shakes the main camera and instantiates prefabs at a target transform's position and
 * rotation. The bool latch chufa makes each window fire once and is cleared when the time leaves
 * that window. The Quaternion cc is a scratch rotation that is rebuilt before every spawn.
 */
using UnityEngine;

public class BossEffect : MonoBehaviour {
    /// <summary>
    /// The huoqiu prefab is spawned by attack4 once and by attack5 up to three times, always at
    /// huoqiutarget's position and rotation.
    /// </summary>
    public GameObject huoqiu;
    /// <summary>
    /// This prefab is spawned only by wuxiantuhuoqiu, which then hands the spawned object its
    /// target and the boss.
    /// </summary>
    public GameObject huoqiuwuxian;
    public GameObject huoqiutarget;
    /// <summary>
    /// The attack2 and attack2_1 cases use gongji2di, gongji2 and gongji2target. gongji2target
    /// supplies the spawn position and rotation for all three prefabs of those attacks, chongjibo
    /// included.
    /// </summary>
    public GameObject gongji2di;
    public GameObject gongji2;
    public GameObject gongji2target;
    /// <summary>
    /// Spawned on every trigger of attack2 or attack2_1, in addition to gongji2 or gongji2di.
    /// </summary>
    public GameObject chongjibo;
    /// <summary>
    /// A single latch shared by every case. It is set when a window fires and cleared only by the
    /// branches that see the time outside a window.
    /// </summary>
    bool chufa = false;
	// Use this for initialization
	void Start () {
	
	}
	/// <summary>
	/// Runs at the fixed physics rate, so a 0.2 s window spans about ten calls at a 0.02 s step.
	/// Without chufa, each of those calls would spawn again.
	/// </summary>
	void FixedUpdate () {
        // Animation times are read only in the attack state. In any other state chufa keeps its
        // last value.
        if (gameObject.GetComponent<BossAnimation>().state == BossAnimation.Hero_State.attack)
        {
            switch (gameObject.GetComponent<BossAttack>().state)
            {
                case BossAttack.Hero_Attack.attack2:
                    // The window is 2.92 to 3.32 s of gongji02, with both ends excluded. At
                    // exactly 2.92 or 3.32 neither this branch nor the reset branch runs, so chufa
                    // keeps its value.
                    if (gameObject.GetComponent<Animation>()["gongji02"].time > 2.92f && gameObject.GetComponent<Animation>()["gongji02"].time < 3.32f && !chufa)
                    {
                        chufa = true;
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.6f, 30.0f);
                        // The target's rotation is copied into cc through Euler angles, so the
                        // spawned effects face the way gongji2target faces.
                        Vector3 e= gongji2target.transform.rotation.eulerAngles;
                        cc.eulerAngles = e;
                        // Example: with shezhi 3, gongji2di spawns. With shezhi 5, gongji2 spawns
                        // if BossCaozuo.small is false, and gongji2di spawns if it is true.
                        if (zhuangtai.shezhi <= 4)
                        {
                            Instantiate(gongji2di, gongji2target.transform.position + new Vector3(0, 0, 0), cc);
                        }
                        else
                        {
                            if (!gameObject.GetComponent<BossCaozuo>().small)
                            {
                                Instantiate(gongji2, gongji2target.transform.position + new Vector3(0, 0, 0), cc);
                            }
                            else
                            {
                                Instantiate(gongji2di, gongji2target.transform.position + new Vector3(0, 0, 0), cc);
                            }
                        }
                        Instantiate(chongjibo, gongji2target.transform.position + new Vector3(0, 0, 0), cc);
                    }
                    else if (gameObject.GetComponent<Animation>()["gongji02"].time > 3.32f || gameObject.GetComponent<Animation>()["gongji02"].time < 2.92f)
                    {
                        chufa = false;
                    }
                    break;
                case BossAttack.Hero_Attack.attack2_1:
                    // This case also needs the CharacterController to be grounded. If the boss is
                    // airborne inside the window, neither branch runs and chufa stays false, so
                    // the effects fire on the first grounded step before 3.3 s.
                    if (gameObject.GetComponent<Animation>()["gongji02"].time > 2.92f && gameObject.GetComponent<Animation>()["gongji02"].time < 3.3f && gameObject.GetComponent<CharacterController>().isGrounded && !chufa)
                    {
                        chufa = true;
                        // The shake here runs only when a main camera exists and carries a
                        // CameraShake.
                        if (Camera.main && Camera.main.GetComponent<CameraShake>())
                        {
                            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.6f, 30.0f);
                        }
                        Vector3 e = gongji2target.transform.rotation.eulerAngles;
                        cc.eulerAngles = e;
                        if (zhuangtai.shezhi <= 4)
                        {
                            Instantiate(gongji2di, gongji2target.transform.position + new Vector3(0, 0, 0), cc);
                        }
                        else
                        {
                            if (!gameObject.GetComponent<BossCaozuo>().small)
                            {
                                Instantiate(gongji2, gongji2target.transform.position + new Vector3(0, 0, 0), cc);
                            }
                            else
                            {
                                Instantiate(gongji2di, gongji2target.transform.position + new Vector3(0, 0, 0), cc);
                            }
                        }
                        Instantiate(chongjibo, gongji2target.transform.position + new Vector3(0, 0, 0), cc);
                    }
                    else if (gameObject.GetComponent<Animation>()["gongji02"].time < 2.92f || gameObject.GetComponent<Animation>()["gongji02"].time > 3.3f)
                    {
                        chufa = false;
                    }
                    break;
                case BossAttack.Hero_Attack.attack4:
                    // One fireball is spawned when gongji04 passes through 4.8 to 5 s.
                    if (gameObject.GetComponent<Animation>()["gongji04"].time > 4.8f && gameObject.GetComponent<Animation>()["gongji04"].time < 5f && !chufa)
                    {
                        chufa = true;
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.5f, 20.0f);
                        Vector3 e = huoqiutarget.transform.rotation.eulerAngles;
                        cc.eulerAngles = e;
                        Instantiate(huoqiu, huoqiutarget.transform.position + new Vector3(0, 0, 0), cc);
                    }
                    else if (gameObject.GetComponent<Animation>()["gongji04"].time > 5f || gameObject.GetComponent<Animation>()["gongji04"].time < 4.8f)
                    {
                        chufa = false;
                    }
                    break;
                case BossAttack.Hero_Attack.attack5:
                    // attack5 has three windows on gongji05: 2.8 to 3, 3.4 to 3.6, and 3.8 to 4 s.
                    // Each one spawns a fireball, so a full pass yields three.
                    if (gameObject.GetComponent<Animation>()["gongji05"].time > 2.8f && gameObject.GetComponent<Animation>()["gongji05"].time < 3f && !chufa)
                    {
                        chufa = true;
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.5f, 20.0f);
                        Vector3 e = huoqiutarget.transform.rotation.eulerAngles;
                        cc.eulerAngles = e;
                        Instantiate(huoqiu, huoqiutarget.transform.position + new Vector3(0, 0, 0), cc);
                    }
                    else if (gameObject.GetComponent<Animation>()["gongji05"].time > 3f && gameObject.GetComponent<Animation>()["gongji05"].time < 3.4f
                        || gameObject.GetComponent<Animation>()["gongji05"].time < 2.8f)
                    {
                        chufa = false;
                    }
                    else if (gameObject.GetComponent<Animation>()["gongji05"].time > 3.4f && gameObject.GetComponent<Animation>()["gongji05"].time < 3.6f && !chufa)
                    {
                        chufa = true;
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.5f, 20.0f);
                        Vector3 e = huoqiutarget.transform.rotation.eulerAngles;
                        cc.eulerAngles = e;
                        Instantiate(huoqiu, huoqiutarget.transform.position + new Vector3(0, 0, 0), cc);
                    }
                    else if(gameObject.GetComponent<Animation>()["gongji05"].time > 3.6f&gameObject.GetComponent<Animation>()["gongji05"].time<3.8f)
                    {
                        chufa = false;
                    }
                    else if (gameObject.GetComponent<Animation>()["gongji05"].time > 3.8f && gameObject.GetComponent<Animation>()["gongji05"].time < 4 && !chufa)
                    {
                        chufa = true;
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.5f, 20.0f);
                        Vector3 e = huoqiutarget.transform.rotation.eulerAngles;
                        cc.eulerAngles = e;
                        Instantiate(huoqiu, huoqiutarget.transform.position + new Vector3(0, 0, 0), cc);
                    }
                    else if (gameObject.GetComponent<Animation>()["gongji05"].time > 4 && gameObject.GetComponent<Animation>()["gongji05"].time < 2.8f)
                    {
                        chufa = false;
                    }
                    break;
                case BossAttack.Hero_Attack.wuxiantuhuoqiu:
                    // This case uses the same gongji05 timing as attack5 but spawns huoqiuwuxian.
                    if(gameObject.GetComponent<Animation>()["gongji05"].time > 2.8f && gameObject.GetComponent<Animation>()["gongji05"].time < 3f && !chufa)
                    {
                        chufa = true;
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.5f, 20.0f);
                        Vector3 e = huoqiutarget.transform.rotation.eulerAngles;
                        // The spawn yaw is offset by 2 degrees from huoqiutarget. For example, a
                        // target at yaw 90 gives a projectile at yaw 92.
                        e += new Vector3(0, 2, 0);
                        cc.eulerAngles = e;
                        GameObject wx = Instantiate(huoqiuwuxian, huoqiutarget.transform.position, cc);
                        // The spawned object's huoqiureng is given the boss's current BossCaozuo
                        // target and a reference back to this boss. Both are set right after
                        // Instantiate, in the same step.
                        wx.GetComponent<huoqiureng>().target = gameObject.GetComponent<BossCaozuo>().target.gameObject;
                        wx.GetComponent<huoqiureng>().boss = gameObject;
                    }
                    else if (gameObject.GetComponent<Animation>()["gongji05"].time > 3f && gameObject.GetComponent<Animation>()["gongji05"].time < 3.4f
                        || gameObject.GetComponent<Animation>()["gongji05"].time < 2.8f)
                    {
                        chufa = false;
                    }
                    else if (gameObject.GetComponent<Animation>()["gongji05"].time > 3.4f && gameObject.GetComponent<Animation>()["gongji05"].time < 3.6f && !chufa)
                    {
                        chufa = true;
                       
                    }
                    else if (gameObject.GetComponent<Animation>()["gongji05"].time > 3.6f&&gameObject.GetComponent<Animation>()["gongji05"].time<3.8f)
                    {
                        chufa = false;
                    }
                    else if (gameObject.GetComponent<Animation>()["gongji05"].time > 3.8f && gameObject.GetComponent<Animation>()["gongji05"].time < 4 && !chufa)
                    {
                        chufa = true;
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.5f, 20.0f);
                        Vector3 e = huoqiutarget.transform.rotation.eulerAngles;
                        e += new Vector3(0, 2, 0);
                        cc.eulerAngles = e;
                        GameObject wx = Instantiate(huoqiuwuxian, huoqiutarget.transform.position, cc);
                        wx.GetComponent<huoqiureng>().target = gameObject.GetComponent<BossCaozuo>().target.gameObject;
                        wx.GetComponent<huoqiureng>().boss = gameObject;
                    }
                    else if (gameObject.GetComponent<Animation>()["gongji05"].time > 4 && gameObject.GetComponent<Animation>()["gongji05"].time < 2.8f)
                    {
                        chufa = false;
                    }
                    break;
            }
        }
	}
    /// <summary>
    /// A scratch rotation shared by all cases. Each spawn branch assigns its Euler angles before
    /// calling Instantiate.
    /// </summary>
    Quaternion cc;
}
