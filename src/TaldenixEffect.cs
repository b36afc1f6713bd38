/*
 * Spawns one gongji2 object, aimed at the TaldenixCaozuo target, while attack3 plays and the
 * gongji03 clip time is between 1.3 and 1.5 seconds. The chufa flag stops further spawns inside
 * that window and is cleared once the clip time leaves it.
 */
using UnityEngine;

public class TaldenixEffect : MonoBehaviour
{
    public GameObject gongji1;
    public GameObject gongji1target;
    public GameObject gongji2;
    public GameObject gongji2target;
    /// <summary>
    /// Set when a clone spawns inside the window and cleared outside it.
    /// </summary>
    private bool chufa = false;
    // Use this for initialization
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (gameObject.GetComponent<TaldenixAnimation>().state == TaldenixAnimation.Hero_State.attack)
        {
            TaldenixAttack.Hero_Attack atk = gameObject.GetComponent<TaldenixAttack>().state;
            switch (atk)
            {
                case TaldenixAttack.Hero_Attack.attack3:
                    if (gameObject.GetComponent<Animation>()["gongji03"].time > 1.3f && gameObject.GetComponent<Animation>()["gongji03"].time < 1.5f && !chufa)
                    {
                        chufa = true;
                        Quaternion rotations = this.transform.rotation;
                        Vector3 eulerss = rotations.eulerAngles;
                        eulerss += new Vector3(2, 0, 0);
                        rotations.eulerAngles = eulerss;
                        GameObject clone = Instantiate(gongji2, gongji2target.transform.position + new Vector3(0, 0, 0), rotations);
                        // Gives the spawned object a reference back to this character.
                        clone.GetComponent<HouziQuantou>().guai = gameObject;
                        clone.transform.LookAt(gameObject.GetComponent<TaldenixCaozuo>().target);
                        // Keeps the pitch from LookAt lowered by 15 degrees but takes yaw from the
                        // character; for example, a pitch of 10 becomes -5.
                        clone.transform.eulerAngles = new Vector3(clone.transform.eulerAngles.x - 15, eulerss.y, 0);
                    }
                    else if (gameObject.GetComponent<Animation>()["gongji03"].time < 1.3f|| gameObject.GetComponent<Animation>()["gongji03"].time > 1.5f)
                    {
                        chufa = false;
                    }
                    break;
            }
        }
        else
        {

        }
    }
}
