/*
 * Runs a timed scripted sequence for the fj character once the juqing_chufanew on this object no
 * longer has a juqing object. Start finds fj and pairs it with its alternate model. Update keeps
 * fj on whichever model zhuangtai.fjwuqi selects. It then forces the zhouyin_baozou attack, turns
 * on effects and pause values, holds the boss idle and wakes the xiaoguai enemies. After one
 * second of this it disables itself.
 */
using UnityEngine;
using InControl;

public class xuzhang_baozou : MonoBehaviour
{
    public GameObject fj;

    [SerializeField]
    GameObject fj_obj;

    [SerializeField]
    GameObject fl_obj;

    public GameObject boss;
    public GameObject[] xiaoguai;

    float timecc;

    void Start()
    {

   
        if (fj == null)
        {
            fj = GameObject.Find("fj");

        }
        // If fangli_model is set, the found object is the fj_obj form and fangli_model is the
        // fl_obj form; otherwise a set fangjin_model becomes fj_obj. If neither is set, both
        // fields keep their inspector values.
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


    // Update is called once per frame
    void Update()
    {
        // fj points at fl_obj while fjwuqi is 4 and at fj_obj otherwise, so every component lookup
        // below reaches the model in use.
        if (zhuangtai.fjwuqi == 4)
        {                
            if (fj != fl_obj)
            {
                fj =fl_obj;

            }
        }
        else
        {            
            if (fj != fj_obj)
            {
                fj = fj_obj;

            }
        }
        // Unity's object truth test fails for an unassigned or destroyed juqing, so the sequence
        // runs only once that reference is gone; while it exists and is active, the boss is only
        // held idle.
        if (gameObject.GetComponent<juqing_chufanew>().juqing)
        {
            if (gameObject.GetComponent<juqing_chufanew>().juqing.activeSelf)
            {
                boss.GetComponent<ShixueAnimation>().state = ShixueAnimation.Hero_State.idle;
            }
        }
        else
        {
            timecc += Time.deltaTime;
            fj.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.attack;
            fj.GetComponent<PersonAttack_nan1>().state = PersonAttack_nan1.Hero_Attack.zhouyin_baozou;

            zhuangtai.baozou = 188888888f;


            // Once the zhouyin_fenshen clip passes 0.45 s, effects, camera hue, pause values and
            // the camera pull are reapplied every frame.
            if (fj.GetComponent<Animation>()["zhouyin_fenshen"].time > 0.45f)
            {

                fj.GetComponent<PersonEffect_nan1>().zhouyin_zanting_xj.SetActive(true);
                fj.GetComponent<PersonEffect_nan1>().zhouyin_zanting_qiliu.SetActive(true);

                Camera.main.GetComponent<CC_HueSaturationValue>().enabled = true;


                zhuangtai.shijianzanting = 0.2f;
                zhuangtai.zantingtime = 25f;


                MouseLookcc.layuan = true;
                MouseLookcc.layuanfx = -1f;                
            }


            boss.GetComponent<ShixueAnimation>().state = ShixueAnimation.Hero_State.idle;

            for (int i = 0; i < xiaoguai.Length; i++)
            {

                xiaoguai[i].SetActive(true);
                // Enemies already attacking or in enter001 keep their state; the rest are forced
                // idle.
                if (xiaoguai[i].GetComponent<TaldenixAnimation>().state != TaldenixAnimation.Hero_State.attack && xiaoguai[i].GetComponent<TaldenixAttack>().state != TaldenixAttack.Hero_Attack.enter001)
                {
                    xiaoguai[i].GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.idle;
                }
            }


            // timecc grows only in this branch, so at 60 fps the script disables itself about 61
            // frames after juqing is gone.
            if (timecc > 1f)
            {
                this.enabled = false;
            }
        }

    }
}
