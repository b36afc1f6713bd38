/*
 * Adds up time while the object named fj stays in this trigger. Once past yanshi, it puts nvyao
 * into its attack animation with the jingyingxiaoshi attack.
 */
using UnityEngine;
using InControl;
public class yanshi_shanchunvyao : MonoBehaviour
{
    public GameObject nvyao;
    float timecc;

    public float yanshi = 1f;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    private void OnTriggerStay(Collider other)
    {
        if (other.gameObject.name == "fj")
        {

            timecc += Time.deltaTime;
            if (timecc > yanshi)
            {
                // If nvyao is missing or inactive, the switch waits and happens on the first stay
                // frame after nvyao becomes active.
                if (nvyao && nvyao.activeSelf)
                {
                    nvyao.GetComponent<NvyaoAnimation>().state = NvyaoAnimation.Hero_State.attack;
                    nvyao.GetComponent<NvyaoAttack>().state = NvyaoAttack.Hero_Attack.jingyingxiaoshi;
                    this.enabled = false;
                }
            }
        }

    }
}
