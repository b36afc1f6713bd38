/*
 * Handles the attack3 self-destruct. While GouAnimation is in attack with attack3, the looping
 * effect stays on. When the GouAttack.zibaotime or distance trigger fires, the zibao effect spawns
 * slightly below the object, the main camera shakes and this object is destroyed. Outside attack,
 * the loop is hidden unless attack3 is still selected.
 */
using UnityEngine;
using DG.Tweening;

public partial class GouEffect : MonoBehaviour
{
    /// <summary>
    /// Latch so the zibaotime trigger fires once; it is cleared whenever zibaotime drops below 5.
    /// </summary>
    bool chufa;
    public GameObject zibao;
    public GameObject zibaoxunhuan;
    Quaternion cc;
    public GouEffect()
    {
        cc = default(Quaternion);

    }
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (this.gameObject.GetComponent<GouAnimation>().state == GouAnimation.Hero_State.attack)
        {
            switch (this.gameObject.GetComponent<GouAttack>().state)
            {
                case GouAttack.Hero_Attack.attack3:
                    {
                        zibaoxunhuan.SetActive(true);
                        // Triggers when zibaotime passes 5, or when the target is within 2 units
                        // (squared distance below 4) and gongji03 is past 1.4 s.
                        if (( gameObject.GetComponent<GouAttack>().zibaotime > 5 && chufa == false) ||
                             (Vector3.SqrMagnitude(gameObject.transform.position - gameObject.GetComponent<GouCaozuo>().target.position) < 4 && (gameObject.GetComponent<Animation>()["gongji03"].time > 1.4f)))
                        {
                            chufa = true;
                            Vector3 vvv = transform.rotation.eulerAngles;
                            vvv = vvv + new Vector3(0, 0, 0);
                            // The spawn rotation ends up equal to this object's rotation.
                            cc.eulerAngles = vvv;
                            GameObject obj = Instantiate(zibao, transform.position + new Vector3(0, -0.1f, 0), cc);
                            Camera.main.GetComponent<CameraShake>().Shake(this.gameObject, 3.5f, 6f);
                            // The object is destroyed right after spawning, so the zibao instance
                            // outlives it.
                            Destroy(gameObject);
                        }
                        else if (gameObject.GetComponent<GouAttack>().zibaotime < 5)
                        {
                            chufa = false;
                        }
                    }
                    break;
            }
        }
        else
        {
            if (this.gameObject.GetComponent<GouAttack>().state != GouAttack.Hero_Attack.attack3)
            {
                zibaoxunhuan.SetActive(false);
            }
        }

    }
}
