/*
 * Reacts to incoming damage on this XnHit. huoshao takes one point of life, restarts the tmpd3/tm3
 * timer pair, adds to the lianjicc combo and plays Houzihit1 or Houzihit2 at even odds. dajitexiao
 * spawns an effect prefab with a rotation offset, and drops or swaps some prefabs depending on
 * frame rate and zhuangtai settings. OnTriggerEnter routes collisions through guaishouji.shouji.
 */
using UnityEngine;

public partial class XnHit : MonoBehaviour
{
    public enum Hero_Hit
    {
        hit0,
        hit1,
        hit2,
        hit3,
        hit10,
        hitfukong,
        hit6,
        hit7,
        hitxiapi,
        hitdazhao,
        fangyushouji,
        fangyuzhongshouji,
        die
    }
    public static int jiannum = 0;

    public void huoshao()
    {
        
        tmpd3 =false;
        tm3=0;
        PersonAttack_nv1.dazhong=true;
        mintime3=0.05f;
        life--;

        lianjicc.lianji++;
        lianjicc.lianjidjs =1;
        z = 0;
        // Integer Random.Range excludes 10 and returns 0 to 9, so values 0–4 pick Houzihit1, an
        // even 50% split.
        if (Random.Range(0, 10) < 5)
        {
            Houzihit1();
        }
        else
        {
            Houzihit2();
        }
    

        
    }
    void dajitexiao(GameObject texiao, float x, float y, float z,float posy)
    {

        if(fps.fpscc<28)
		{
			// When fps.fpscc is below 28, every prefab listed here is skipped entirely.
			if(texiao.name=="xueji"||texiao.name=="xuejiboss"||texiao.name== "Blood_Splash_Cone"||texiao.name== "Blood_Splash_Cone_Boss"||texiao.name== "shujingxue")
			{
				return;
			}
		}
        if (zhuangtai.shezhi < -3)
        {
            // When zhuangtai.shezhi is below -3, only these three names are skipped, so xuejiboss
            // and shujingxue still spawn.
            if (texiao.name == "xueji" || texiao.name == "Blood_Splash_Cone" || texiao.name == "Blood_Splash_Cone_Boss" )
            {
                return;
            }
        }
        if (zhuangtai.fjwuqi == 4&&texiao.name=="gongjianshouji_qy")
        {
            texiao=bingtexiao;
        }

        // The spawn rotation is this object's Euler angles plus the x, y, z offsets, stored in the
        // field cc before Instantiate reads it.
        Vector3 elur = transform.rotation.eulerAngles;
        elur += new Vector3(x, y, z);
        cc.eulerAngles = elur;
        if (zhuangtai.fjwuqi == 2 && texiao.name == "dajitexiao")
        {
            texiao = texiao2;
        }
        Instantiate(texiao,transform.position+new Vector3(0,posy,0), cc);
        // This checks the prefab reference, which the swaps above may have replaced, not the
        // spawned clone, whose name Unity suffixes with (Clone).
        if (texiao.name == "Xn_fangyutexiao")
        {
             gameObject.GetComponent<Obj_shake>().Shake(4, 3.2f);
        }
    }

    /// <summary>
    /// The heroes' weapons and shots (guaishouji), but not during its entrance (chuchang); on guard
    /// (fangyu) it only flinches on its guard and its wings (life_dunpai), whose end Update turns
    /// into a stun, take the blow. At no life Update turns it (zhonglei 1, 2) to die().
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        // Guarding requires both the attack animation state and the fangyu attack state at the
        // moment of contact.
        bool fangyu = GetComponent<XnAnimation>().state == XnAnimation.Hero_State.attack && GetComponent<XnAttack>().state == XnAttack.Hero_Attack.fangyu;
        if (!GetComponent<XnCaozuo>().chuchang) guaishouji.shouji(other, transform, nan1, nan2, nv1, wupin, ref fangyu ? ref life_dunpai : ref life, ref y, ref z, ref tmpd, ref tm, ref mintime, ref tmpd2, ref tm2, ref mintime2, ref tmpd3, ref tm3, ref mintime3, ref tmpd4, ref tm4, ref mintime4, fangyu ? Houzifangyushouji : (System.Action)null, Houzihit6, Houzihit10, Houzihitfukong, Houzihit2);
    }
}
