/*
 * Runs the character's attack moves while ZhuAnimation is in attack. Each FixedUpdate does nothing
 * during hit, disarms the weapon's BoxCollider outside attack, and otherwise dispatches on state.
 * attack1 plays gongji01, steers through ZhuAnimation's movey and movez, arms the weapon in a time
 * window and returns to idle near the clip's end. attack2 plays zibao and calls ZhuHit.die near
 * its end.
 */
using UnityEngine;

public class ZhuAttack : MonoBehaviour
{
    public Hero_Attack state;
    public enum Hero_Attack//动作数据类型，枚举
    {
        attack1=0,
        attack2=1,
    };
    /// <summary>
    /// Its BoxCollider is the hit volume; it is fetched every step without a null check.
    /// </summary>
    public GameObject wuqi;

    void Start()
    {
       
        state=Hero_Attack.attack1;//初始动作数据
    }

    void FixedUpdate()
    {
        if(gameObject.GetComponent<ZhuAnimation>().state==ZhuAnimation.Hero_State.hit)//如果被碰到后，不做任何动作直接返回
        {
            return;
        }
        else if(gameObject.GetComponent<ZhuAnimation>().state!=ZhuAnimation. Hero_State.attack)//不处于攻击状态
        {
            // Resetting size and disabling here means every move starts with a disarmed 1.5-unit
            // collider.
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.5f, 1.5f, 1.5f);//碰撞箱设置为1.5，1.5，1.5
            wuqi.GetComponent<BoxCollider>().enabled = false;//不启动
        }//在进入其他攻击状态之前所有动作都为默认值，防止自己打自己

        AttackUpdate();//攻击方式
    }

    void AttackUpdate()//攻击方式
    {

        if(gameObject.GetComponent<ZhuAnimation>().state == ZhuAnimation.Hero_State.attack)//攻击状态
        {
            switch(state)
            {
                case Hero_Attack.attack1:
                    attack1();//攻击方式1
                    break;

                case Hero_Attack.attack2:
                    attack2();//攻击方式2
                    break;
            }
        }


    }
    void attack1()//攻击动作1
    {
        gameObject.GetComponent<Animation>().CrossFade("gongji01", 0.2f);//渐显
        gameObject.GetComponent<Animation>()["gongji01"].speed = 1;//1倍速
        // Turning toward the target stops at 1.5 seconds, so the lunge keeps its heading.
        if(gameObject.GetComponent<Animation>()["gongji01"].time <1.5f)
        {
            GetComponent<ZhuAnimation>().zhuan();//顶格
        }
        GetComponent<ZhuAnimation>().movey = -Time.deltaTime *5;
        // Forward profile: dt*1, then dt*2, then dt*12 from 1.4 to 2.2 seconds, then dt*2, else 0.
        // At a 0.02 s step the fast phase gives movez 0.24, which ZhuAnimation scales by 600 and
        // by the step again to about 2.9 units per step.
        if(gameObject.GetComponent<Animation>()["gongji01"].time > 1.1f && gameObject.GetComponent<Animation>()["gongji01"].time < 1.2f)//攻击动作1
        {
            GetComponent<ZhuAnimation>().movez = Time.deltaTime * 1;
        }
        else if (gameObject.GetComponent<Animation>()["gongji01"].time > 1.2f && gameObject.GetComponent<Animation>()["gongji01"].time < 1.4f)
        {
            GetComponent<ZhuAnimation>().movez = Time.deltaTime * 2;
        }
        else if (gameObject.GetComponent<Animation>()["gongji01"].time > 1.4f && gameObject.GetComponent<Animation>()["gongji01"].time < 2.2f)
        {
            GetComponent<ZhuAnimation>().movez = Time.deltaTime * 12;
            
        }
        else if (gameObject.GetComponent<Animation>()["gongji01"].time > 2.2f && gameObject.GetComponent<Animation>()["gongji01"].time < 2.4f)
        {
            GetComponent<ZhuAnimation>().movez = Time.deltaTime * 2;
        }
        else
        {
            GetComponent<ZhuAnimation>().movez = 0;
        }

        // fps.ccyanchi moves the exit that much earlier, on top of the 0.1 seconds before the clip
        // ends.
        if (gameObject.GetComponent<Animation>()["gongji01"].time>gameObject.GetComponent<Animation>()["gongji01"].length-0.1f-fps.ccyanchi)//时间都好，状态切回非攻击
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<ZhuAnimation>().state = ZhuAnimation.Hero_State.idle;
        }

        // This runs after the exit check, so for times from 1.3 to 2.2 it sets the collider state
        // last.
        if (gameObject.GetComponent<Animation>()["gongji01"].time > 1.3f && gameObject.GetComponent<Animation>()["gongji01"].time < 2.2f)//激活碰撞体
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
        }
    }
    void attack2()//攻击动作2
    {
        gameObject.GetComponent<Animation>().CrossFade("zibao", 0.2f);//渐显
        gameObject.GetComponent<Animation>()["zibao"].speed = 0.8f;//0.8倍速
        gameObject.GetComponent<CharacterController>().center = new Vector3(0, 1.2f, 0);//2个动作的碰撞箱大小有变化，自爆的高度要矮的多，宽度也是
        gameObject.GetComponent<CharacterController>().radius = 1;
        GetComponent<ZhuAnimation>().movey = -Time.deltaTime * 5;
        GetComponent<ZhuAnimation>().movez = 0;
        wuqi.GetComponent<BoxCollider>().enabled = false;
        // Death comes 1.1 seconds plus fps.ccyanchi before zibao ends, counted in clip time, which
        // runs at 0.8 speed.
        if(gameObject.GetComponent<Animation>()["zibao"].time>gameObject.GetComponent<Animation>()["zibao"].length-1.1f-fps.ccyanchi)//时间到了死去
        {
            gameObject.GetComponent<ZhuHit>().die();

        }
    }

    void Lookat_Target()//一般的旋转方式
    {
        
    }
}
