/*
 * Once the juqing_duihua on this object has num 7 while fjwuqi is not 4, latches a death state on
 * the player and reapplies it every frame. Movement is zeroed, the die state is forced, a death
 * clip plays and player control is disabled.
 */
using UnityEngine;

public class duihua_die : MonoBehaviour
{
    public GameObject fj;
    public GameObject fl;
    /// <summary>
    /// Never cleared once set, so the death is held for the life of this component.
    /// </summary>
    bool pd = false;
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        if (this.gameObject.GetComponent<juqing_duihua>().num == 7 && zhuangtai.fjwuqi != 4)
        {
            pd = true;
        }
        if (pd)
        {
            fj.GetComponent<PersonAnimation_nan1>().movex = 0;
            fj.GetComponent<PersonAnimation_nan1>().movey = 0;
            fj.GetComponent<PersonAnimation_nan1>().movez = 0;
            fj.GetComponent<PersonHit_nan1>().z = 0;
            // Moves a siwang1 clip already under way from the zhanbai2 hit forward to 1.05 s. The
            // state is overwritten to die just below, so this normally applies only on the first
            // latched frame.
            if (fj.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.hit && fj.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.zhanbai2 && fj.GetComponent<Animation>()["siwang1"].time < 1.05f)
            {
                fj.GetComponent<Animation>()["siwang1"].time = 1.05f;
            }
            fj.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.die;
            if (zhuangtai.hard != 6)
            {
                fj.GetComponent<Animation>().Play("siwang1", PlayMode.StopAll);
                fj.GetComponent<Animation>()["siwang1"].speed = 1;
            }
            else
            {
                fj.GetComponent<Animation>().Play("siwang_quan", PlayMode.StopAll);
                fj.GetComponent<Animation>()["siwang_quan"].speed = 1;
            }
            fj.GetComponent<PersonAnimation_nan1>().enabled = false;
            fj.GetComponent<caozuo_nan1>().enabled = false;
        }
    }
}
