/*
 * Turns this enemy's attack clip times into hit effects during FixedUpdate, reading the state
 * NiaorenCaozuo writes into NiaorenAnimation and NiaorenAttack and the clip times it rewinds.
 * While attacking, gongji3 and feng are shown only inside fixed windows of the gongji03 and
 * gongji02 clips, and for attack1 a gongji1 object is spawned once per pass through the gongji01
 * window. Outside the attack state both gongji3 and feng are hidden.
 */
using UnityEngine;

public class NiaorenEffect : MonoBehaviour
{
    bool chufa;
    public GameObject gongji1;
    public GameObject gongji1target;
    public GameObject gongji2;
    public GameObject gongji2target;
    public GameObject gongji3;
    public GameObject feng;
    /// <summary>
    /// Reused rotation for spawned objects, filled from gongji1target's Euler angles before each
    /// spawn.
    /// </summary>
    Quaternion cc = new Quaternion();
    void Start()
    {

    }
    private void FixedUpdate()
    {
        if (gameObject.GetComponent<NiaorenAnimation>().state == NiaorenAnimation.Hero_State.attack)
        {
            {
                if (gameObject.GetComponent<Animation>()["gongji03"].time > 2.4f && gameObject.GetComponent<Animation>()["gongji03"].time < 2.8f)
                {
                    gongji3.SetActive(true);
                }
                else
                {
                    gongji3.SetActive(false);
                }
            }
            {
                if (gameObject.GetComponent<Animation>()["gongji02"].time > 3.3f && gameObject.GetComponent<Animation>()["gongji02"].time < 9.7f)
                {
                    feng.SetActive(true);
                }
                else
                {
                    feng.SetActive(false);
                }
            }
            switch (gameObject.GetComponent<NiaorenAttack>().state)
            {
                case NiaorenAttack.Hero_Attack.attack1:
                    {
                        // chufa latches after a spawn so later FixedUpdates inside 2.2–2.4 s do
                        // not spawn again; it clears only once the clip time is outside that
                        // range.
                        if (gameObject.GetComponent<Animation>()["gongji01"].time > 2.2f && gameObject.GetComponent<Animation>()["gongji01"].time < 2.4f && !chufa)
                        {
                            chufa = true;
                            Vector3 a = gongji1target.transform.rotation.eulerAngles;
                            cc.eulerAngles = a;
                            var go = Instantiate(gongji1, gongji1target.transform.position + new Vector3(0, 0, 0), cc);
                            go.GetComponent<HouziQuantou>().guai = gameObject;
                            // The rotation copied from gongji1target is then replaced by facing
                            // the NiaorenAnimation target, after HouziQuantou.guai has been set to
                            // this enemy.
                            go.transform.LookAt(gameObject.GetComponent<NiaorenAnimation>().target);
                        }
                        else if (gameObject.GetComponent<Animation>()["gongji01"].time > 2.4f || gameObject.GetComponent<Animation>()["gongji01"].time < 2.2f)
                        {
                            chufa = false;
                        }
                    }
                    break;
            }
        }
        else
        {
            if (gongji3.activeSelf)
            {
                gongji3.SetActive(false);
            }
            if (feng.activeSelf)
            {
                feng.SetActive(false);
            }
        }
    }
}
