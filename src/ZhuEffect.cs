/*
 * Spawns the visual effects tied to the attack clips, keyed on the ZhuAnimation and ZhuAttack
 * states and the clip time. During zibao it spawns zibao1 early, then later shakes the main camera
 * and spawns zibao2 and zibao3. During gongji01 it shows gongji1 only in its swing window, and on
 * hit it hides gongji1. One chufa flag gates every spawn, so each fires once per window.
 */
using UnityEngine;

public class ZhuEffect : MonoBehaviour {
    /// <summary>
    /// A reused rotation; only its eulerAngles are written before each spawn, copying
    /// zibao1target's rotation.
    /// </summary>
    Quaternion cc;//播放出来的特效方向
    bool chufa;//是否已经播放过
    public GameObject zibao1,zibao2,zibao3;//自爆的3种特效
    public GameObject zibao1target,gongji1;//自爆1所基于的target，发射出自爆特效的考子坐标

    void Start () {
		
	}
	
	void FixedUpdate () {
	    if(gameObject.GetComponent<ZhuAnimation>().state == ZhuAnimation.Hero_State.attack)
        {
            switch(gameObject.GetComponent<ZhuAttack>().state)
            {
                case ZhuAttack.Hero_Attack.attack2://自爆
                    gongji1.SetActiveRecursively(false);//在等动作的时候先隐藏某些武器
                    // zibao1 fires once between 0.15 and 0.35 seconds; times from 0.35 to 3.25
                    // re-arm the flag for the later burst.
                    if (gameObject.GetComponent<Animation>()["zibao"].time>0.15f && gameObject.GetComponent<Animation>()["zibao"].time<0.35f && chufa==false)
                    {
                        chufa = true;
                        Vector3 angle = zibao1target.transform.rotation.eulerAngles;//继承角度混动才是
                        cc.eulerAngles = angle;//继承角度
                        Instantiate(zibao1, zibao1target.transform.position + new Vector3(0, 0, 0), cc);
                    }
                    else if(gameObject.GetComponent<Animation>()["zibao"].time > 0.35f && gameObject.GetComponent<Animation>()["zibao"].time < 3.25f)
                    {
                        chufa = false;
                    }


                    // The second window is 3.25 to 3.45 seconds and re-arms past 3.45; CameraShake
                    // gets this object, 1.8 and 20.
                    if(gameObject.GetComponent<Animation>()["zibao"].time>3.25f && gameObject.GetComponent<Animation>()["zibao"].time < 3.45f && chufa == false)
                    {
                        chufa = true;//布尔值，调用过为true，保证只调用一次
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.8f, 20.0f);//调用摄像机震动1.8秒，振幅20
                        Vector3 angle = zibao1target.transform.rotation.eulerAngles;
                        cc.eulerAngles = angle;//特效角度
                        // Both effects spawn 0.8 units below zibao1target.
                        Instantiate(zibao2, zibao1target.transform.position + new Vector3(0, -0.8f, 0), cc);
                        Instantiate(zibao3, zibao1target.transform.position + new Vector3(0, -0.8f, 0), cc);
                    }
                    else if (gameObject.GetComponent<Animation>()["zibao"].time > 3.45f)//大于该时间，变为false
                    {
                        chufa = false;
                    }


                    break;
                
                case ZhuAttack.Hero_Attack.attack1:
                    // Shows the weapon on entering 1.4 to 2.2 seconds and hides it past 2.2, the
                    // same span as ZhuAttack's fast lunge phase.
                    if (gameObject.GetComponent<Animation>()["gongji01"].time > 1.4f && gameObject.GetComponent<Animation>()["gongji01"].time < 2.2f && chufa == false)
                    {

                        chufa = true;
                        gongji1.SetActiveRecursively(true);//武器显示出来
                    }
                    else if (gameObject.GetComponent<Animation>()["gongji01"].time > 2.2f)
                    {
                        chufa = false;
                        gongji1.SetActiveRecursively(false);//false隐藏
                    }
                    break;
            }
        }
        else if(gameObject.GetComponent<ZhuAnimation>().state == ZhuAnimation.Hero_State.hit)//伤害更隐藏
        {
            gongji1.SetActiveRecursively(false);
        }
	}
}
