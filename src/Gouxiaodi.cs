/*
 * Chooses the dog's target each frame from the helper hero named fj. Start finds fj and records
 * its two forms through PersonAttack_nan1's fangli_model and fangjin_model. Update points fj at
 * one form or the other according to zhuangtai.fjwuqi. It then writes one target into both
 * GouCaozuo and GouAnimation: the helper's target_guai when that passes the filters, otherwise the
 * helper itself.
 */
using UnityEngine;
using ralretix;

public class Gouxiaodi : MonoBehaviour {

	public GameObject fj;
	GameObject fj_obj;
	GameObject fl_obj;

	void Start()
	{
		// The lookup is by name, so an object named fj must exist when Start runs.
		fj = GameObject.Find("fj");

		if (fj.GetComponent<PersonAttack_nan1>().fangli_model)
		{
			fj_obj = fj;
			fl_obj = fj.GetComponent<PersonAttack_nan1>().fangli_model;
		}
		else if (fj.GetComponent<PersonAttack_nan1>().fangjin_model)
		{
			fl_obj = fj;
			fj_obj = fj.GetComponent<PersonAttack_nan1>().fangjin_model;
		}
	}

    void Update()
    {
        //联机
        if (NetMgr.isNetGame)
        {
            return;
        }
        //烈炎狼群替换如果是4祖怪就不换了
        if (zhuangtai.cjname == "sence_zhulindaroubo")
        {
            return;
        }

        //辅助切换，只切换一次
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

		//如果攻击目标是小懵懂则不执行
		if (gameObject.GetComponent<GouCaozuo>().target)
		{
			if (gameObject.GetComponent<GouCaozuo>().target.gameObject.name == "xiaohuaiqing_ai")
			{
				return;
			}
		}

		//如果反击时，以辅助同目标为优先
        if (fj.GetComponent<PersonAnimation_nan1>().target_guai)
        {
            // && binds tighter than ||, so this reads as follows. The helper targets something
            // other than this dog, that target is not SiZuGuai_skin (xiaodi) or its clone, and
            // zhuangtai.biandagou or zhuangtai.biangou is set.
            if (fj.GetComponent<PersonAnimation_nan1>().target_guai != transform && 
                zhuangtai.biandagou && fj.GetComponent<PersonAnimation_nan1>().target_guai.gameObject.name != "SiZuGuai_skin (xiaodi)(Clone)" &&
				   fj.GetComponent<PersonAnimation_nan1>().target_guai.gameObject.name != "SiZuGuai_skin (xiaodi)" ||
                fj.GetComponent<PersonAnimation_nan1>().target_guai != transform && zhuangtai.biangou && 
                    fj.GetComponent<PersonAnimation_nan1>().target_guai.gameObject.name != "SiZuGuai_skin (xiaodi)(Clone)" &&
                   fj.GetComponent<PersonAnimation_nan1>().target_guai.gameObject.name != "SiZuGuai_skin (xiaodi)")
            {
                // A helper target that carries GouAnimation or BGouAnimation is not copied; this
                // dog goes to the helper instead.
                if (fj.GetComponent<PersonAnimation_nan1>().target_guai.gameObject.GetComponent<GouAnimation>())
                {
                    gameObject.GetComponent<GouCaozuo>().target = fj.transform;
                    gameObject.GetComponent<GouAnimation>().target = fj.transform;
                }
                else if (fj.GetComponent<PersonAnimation_nan1>().target_guai.gameObject.GetComponent<BGouAnimation>())
                {
                    gameObject.GetComponent<GouCaozuo>().target = fj.transform;
                    gameObject.GetComponent<GouAnimation>().target = fj.transform;
                }
                else
                {
                    gameObject.GetComponent<GouCaozuo>().target = fj.GetComponent<PersonAnimation_nan1>().target_guai;
                    gameObject.GetComponent<GouAnimation>().target = fj.GetComponent<PersonAnimation_nan1>().target_guai;
                }
            }
            else
            {
                // When the filter fails, or the helper has no target, the dog follows the helper.
                gameObject.GetComponent<GouCaozuo>().target = fj.transform;
                gameObject.GetComponent<GouAnimation>().target = fj.transform;
            }
        }
        else
        {
            gameObject.GetComponent<GouCaozuo>().target = fj.transform;
            gameObject.GetComponent<GouAnimation>().target = fj.transform;
        }
    }
}
