/*
 * Spawns gongji3 objects during the boss's attack3. Each step it watches the gongji03 clip and
 * fires once in each window, 1.4–1.6 s and 2.2–2.4 s. A firing instantiates gongji3 at
 * gongji3target's pose and gives its Chuizireng the boss and its ChuiziCaozuo target.
 */
using UnityEngine;

public class ChuiziEffect : MonoBehaviour
{
    public GameObject gongji1;
    public GameObject gongji1target;
    public GameObject gongji3;
    public GameObject gongji3target;
    /// <summary>
    /// Limits each window to one spawn; it is cleared once clip time leaves both windows.
    /// </summary>
    private bool chufa = false;
    // Use this for initialization
    void Start()
    {
    }

    void FixedUpdate()
    {
        if (gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.attack)
        {
            switch (gameObject.GetComponent<ChuiziAttack>().state)
            {
                case ChuiziAttack.Hero_Attack.attack3:
                    if (gameObject.GetComponent<Animation>()["gongji03"].time > 1.4f && gameObject.GetComponent<Animation>()["gongji03"].time < 1.6f && chufa == false ||
                       gameObject.GetComponent<Animation>()["gongji03"].time > 2.2f && gameObject.GetComponent<Animation>()["gongji03"].time < 2.4f && chufa == false)
                    {
                        chufa = true;
                        // Shakes the camera only when ChuiziAnimation's target is within 15 units.
                        if (Vector3.Distance(gameObject.GetComponent<ChuiziAnimation>().target.position, gameObject.transform.position) < 15f)
                        {
                            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.2f, 5f);
                        }
                        Vector3 rotation = gongji3target.transform.rotation.eulerAngles;
                        var cc = new Quaternion();
                        cc.eulerAngles = rotation;
                        GameObject pp3 = Instantiate(gongji3, gongji3target.transform.position + new Vector3(0, 0f, 0), cc);
                        pp3.GetComponent<Chuizireng>().target = gameObject.GetComponent<ChuiziCaozuo>().target.gameObject;
                        pp3.GetComponent<Chuizireng>().boss = gameObject;
                    }
                    else if (gameObject.GetComponent<Animation>()["gongji03"].time < 1.4f || gameObject.GetComponent<Animation>()["gongji03"].time > 1.6f && gameObject.GetComponent<Animation>()["gongji03"].time < 2.2f ||
                       gameObject.GetComponent<Animation>()["gongji03"].time > 2.4f)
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
