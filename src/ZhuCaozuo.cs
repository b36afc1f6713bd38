/*
 * Chooses ZhuAnimation's state each FixedUpdate from the distance to target, acting as the
 * character's movement and attack logic. It does nothing during hit, during attack, or during any
 * of target's dazhao1 moves. Otherwise it chases beyond 15 units, wanders or chases between 6 and
 * 15, and backs away under 5.9. In the 5.9 to 6 band it counts up to an attack or strafes. Holding
 * the up arrow then forces attack1.
 */
using UnityEngine;

public class ZhuCaozuo : MonoBehaviour {
    public Transform target;//玩家目标
    /// <summary>
    /// Added to every random threshold and to the attack delay, so raising it slows attacks and
    /// shifts the wander picks.
    /// </summary>
    public float cc;//统一延迟
    float attack1time;
    float paihuaitime = 3;//跑坏时间
    public bool julijin;//如果距离近，要进攻
    /// <summary>
    /// Starts at 0, below every cut point, so the character runs right until the first re-roll.
    /// </summary>
    float paihuaizitai;//跑坏状态

    void Start () {
		
	}
	
	void FixedUpdate () {
        if(gameObject.GetComponent<ZhuAnimation>().state == ZhuAnimation.Hero_State.hit)
        {
            attack1time = 0;//timer也清0
            return;
        }
        if (gameObject.GetComponent<ZhuAnimation>().state == ZhuAnimation.Hero_State.attack)//人正在攻击状态
        {
            return;//不能跑坏
        }
        if (target.GetComponent<PersonAttack>().state == PersonAttack.Hero_Attack.dazhao1_0)//带甲人处于大招时不能烂走
        {
            return;
        }
        if (target.GetComponent<PersonAttack>().state == PersonAttack.Hero_Attack.dazhao1_1)
        {
            return;
        }
        if (target.GetComponent<PersonAttack>().state == PersonAttack.Hero_Attack.dazhao1_2)
        {
            return;
        }
        if (target.GetComponent<PersonAttack>().state == PersonAttack.Hero_Attack.dazhao1_3)
        {
            return;
        }
        if (target.GetComponent<PersonAttack>().state == PersonAttack.Hero_Attack.dazhao1_4)
        {
            return;
        }
        if (target.GetComponent<PersonAttack>().state == PersonAttack.Hero_Attack.dazhao1_5)
        {
            return;
        }

        float juli;
        juli = Vector3.Distance(target.position, gameObject.transform.position);//计算距离

        

        if(juli>15)//如果觉得玩家比较远，就直接快速追击
        {
            
            // 4 exceeds the wander threshold (2.5 to 3.4 plus cc) whenever cc is below 0.6, so
            // wandering re-rolls on its first step.
            paihuaitime = 4;
         
            gameObject.GetComponent<ZhuAnimation>().state = ZhuAnimation.Hero_State.runqian;       
        }

        else if(juli>6)
        {
            if(julijin)//如果比较近的话，可以跑坏
            {

                
                paihuaitime += Time.deltaTime;
                // Integer Random.Range excludes 35, so the threshold is 2.5 to 3.4 plus cc, drawn
                // again every step.
                if(paihuaitime>Random.Range(25,35)*0.1f+cc)//当paihuaitime超过2.5以上，要跑坏
                {
                    paihuaitime = 0;//重置为0
                    // Picks 1.6 to 2.9 plus cc. With cc at 0, 1.6 to 2.0 runs right, 2.1 to 2.5
                    // runs left and 2.6 to 2.9 runs back; forward happens only when cc lifts the
                    // pick to 3 or more.
                    paihuaizitai = Random.Range(16, 30) * 0.1f+cc;//重置条件值
                }
                if(paihuaizitai<2.1f)
                {
                    gameObject.GetComponent<ZhuAnimation>().state = ZhuAnimation.Hero_State.runyou;
                }
                else if(paihuaizitai<2.6f)
                {
                    gameObject.GetComponent<ZhuAnimation>().state = ZhuAnimation.Hero_State.runzuo;
                }
                else if(paihuaizitai<3)
                {
                    gameObject.GetComponent<ZhuAnimation>().state = ZhuAnimation.Hero_State.runhou;
                }
                else
                {
                    gameObject.GetComponent<ZhuAnimation>().state = ZhuAnimation.Hero_State.runqian;
                }
            }
            else
            {
                
                paihuaitime = 4;
              
                gameObject.GetComponent<ZhuAnimation>().state = ZhuAnimation.Hero_State.runqian;
            }

        }

        else if(juli<5.9f)
        {
            gameObject.GetComponent<ZhuAnimation>().state = ZhuAnimation.Hero_State.runhou;
        }



        else//距离在5.9到6之间
        {
            // guai.guaiattack is a shared flag; while it is set, the attack timer stays at zero.
            if(!guai.guaiattack)//这个是控制出剑速率的，要判断并且累加
            {
                attack1time += Time.deltaTime;
            }
            else
            {
                attack1time = 0;//怪在攻击状态，判断的timer设置为0
            }
            if(attack1time>cc&&guai.guaiattack==false)//time大于心率，并且怪物处于非攻击状态，怪物攻击
            {
                gameObject.GetComponent<ZhuAnimation>().state = ZhuAnimation.Hero_State.attack;
                gameObject.GetComponent<ZhuAttack>().state = ZhuAttack.Hero_Attack.attack1;
                attack1time = 0;//重置为0，用不断增加的时间判断怪物攻击
            }
            else//超过心率，怪物处于攻击状态，则开始往两侧跑走，降低伤害
            {
                // Strafing advances the re-roll timer twice as fast as wandering.
                paihuaitime += Time.deltaTime*2;//跑的速度比正常的多，大2倍
                if (paihuaitime > Random.Range(25, 35) * 0.1f + cc)
                {
                    paihuaitime = 0;
                    paihuaizitai = Random.Range(16, 30) * 0.1f + cc;
                }
                // Here the cut points shift with cc. With cc at 0, 1.6 to 1.9 runs right, 2.0 to
                // 2.4 runs left and 2.5 to 2.9 stands idle.
                if (paihuaizitai < 2 + cc)
                {
                    gameObject.GetComponent<ZhuAnimation>().state = ZhuAnimation.Hero_State.runyou;
                }
                else if (paihuaizitai < 2.5f + cc)
                {
                    gameObject.GetComponent<ZhuAnimation>().state = ZhuAnimation.Hero_State.runzuo;
                }
                else
                {
                    gameObject.GetComponent<ZhuAnimation>().state = ZhuAnimation.Hero_State.idle;
                }
            }
        }



        // Checked after the distance logic, so the key overrides its choice; it is skipped when an
        // early return fired.
        if(Input.GetKey(KeyCode.UpArrow))//按上方向键直接攻击
        {
            gameObject.GetComponent<ZhuAnimation>().state = ZhuAnimation.Hero_State.attack;
            gameObject.GetComponent<ZhuAttack>().state = ZhuAttack.Hero_Attack.attack1;
        }
	}
}
