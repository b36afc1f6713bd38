/*
 * Plays a scripted "up" sequence frame by frame and hands control back to the normal camera and
 * character when fj's "up" clip nears its end. On its very first Update the object deactivates
 * itself and returns, and numcc is never reset, so the sequence runs only on later activations.
 * Until the end threshold, the main camera copies qtecamera's pose, field of view and
 * depth-of-field focus, and fj_caozuo is parked 100 units below oldpos. Past the threshold, the
 * camera and fj_caozuo are reset, static flags on MouseLookcc and zhuangtai are set, and the
 * object deactivates itself.
 */
using InControl;
using UnityEngine;

public partial class qishixue : MonoBehaviour
{
    public GameObject fj;
    public GameObject guai;
    public GameObject xj;
    public GameObject maincamera;
    public GameObject qtecamera;
    /// <summary>
    /// Far clip distance applied to the main camera only in the end branch.
    /// </summary>
    public float farcam;

    public GameObject fj_caozuo;
    public GameObject targetxj;
    public GameObject destory_obj;//删除动画物体
    /// <summary>
    /// Must be set before activation: fj_caozuo is parked relative to it every frame and returned
    /// to it at the end.
    /// </summary>
    public Vector3 oldpos;

    // Start is called before the first frame update
    void Start()
    {
        // Replaces any inspector-assigned camera with Camera.main's object.
        maincamera = Camera.main.gameObject;

    }

    // Update is called once per frame
    private int numcc = 0;
    void Update()
    {
        if (numcc == 0)
        {
            numcc = 1;
            this.gameObject.SetActive(false);
            return;
        }
        // Forced every frame, so any other state set on this component is overwritten while the
        // sequence runs.
        fj_caozuo.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
        //播放

        if (!xj.GetComponent<Animation>().IsPlaying("up"))
        {
            // Started only when not already playing, so the clip is not restarted each frame.
            xj.GetComponent<Animation>().Play("up");
        }
        //控制速度
        if (fj.GetComponent<Animation>()["up"].time > 3.1f)
        {
            fj.GetComponent<Animation>()["up"].speed = 0.56f;
            guai.GetComponent<Animation>()["up"].speed = 0.56f;
            xj.GetComponent<Animation>()["up"].speed = 0.56f;
        }
        else
        {
            fj.GetComponent<Animation>()["up"].speed = 1f;
            guai.GetComponent<Animation>()["up"].speed = 1f;
            xj.GetComponent<Animation>()["up"].speed = 1f;
        }

        //销毁更多
        if (destory_obj)
        {
            // Destroyed on the first frame it is set; once Unity has destroyed it, the reference
            // tests false on later frames.
            Destroy(destory_obj);
        }

        // End threshold: with length 6 and fps.ccyanchi 0.2, this branch runs once time exceeds
        // 5.7 s.
        if (fj.GetComponent<Animation>()["up"].time > fj.GetComponent<Animation>()["up"].length - 0.1f - fps.ccyanchi)
        {

            maincamera.transform.localPosition = new Vector3(0, 0.06f, 0);
            maincamera.transform.localEulerAngles = new Vector3(0, 0, 0);
            if (maincamera.GetComponent<UnityStandardAssets.ImageEffects.DepthOfField>())
            {
                maincamera.GetComponent<UnityStandardAssets.ImageEffects.DepthOfField>().enabled = false;
            }

            maincamera.GetComponent<Camera>().farClipPlane = farcam;


            fj_caozuo.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;

            fj_caozuo.transform.position = fj_caozuo.transform.position + new Vector3(0, 0.03f, 0);
            // Only the yaw of this object is kept; pitch and roll are zeroed.
            fj_caozuo.transform.eulerAngles = new Vector3(0, this.gameObject.transform.eulerAngles.y, 0);

            // targetxj's yaw follows fj_caozuo's new yaw minus 71, so a yaw of 90 gives 19; roll
            // is kept.
            targetxj.transform.eulerAngles = new Vector3(1, fj_caozuo.transform.eulerAngles.y - 71, targetxj.transform.eulerAngles.z);
            targetxj.transform.position = targetxj.transform.position + new Vector3(0, 1, 0);


            MouseLookcc.lookcc = 1;
            MouseLookcc.layuan = true;
            MouseLookcc.layuanfx = -1;
            fj_caozuo.transform.localScale = new Vector3(1.17f, 1.17f, 1.17f);
            fj_caozuo.GetComponent<PersonAnimation_nan1>().qibosspd = true;
            fj_caozuo.transform.position = oldpos;

            zhuangtai.QTEpd = false;
            // Deactivating stops Update, so the end branch runs once per activation.
            this.gameObject.SetActive(false);
        }
        else
        {
            fj_caozuo.GetComponent<PersonAnimation_nan1>().qibosspd = true;

            // Copied every frame, so qtecamera can be animated and the view follows it.
            maincamera.transform.position = qtecamera.transform.position;
            maincamera.transform.eulerAngles = qtecamera.transform.eulerAngles;
            maincamera.GetComponent<Camera>().fieldOfView = 40;
            if (maincamera.GetComponent<UnityStandardAssets.ImageEffects.DepthOfField>())
            {
                maincamera.GetComponent<UnityStandardAssets.ImageEffects.DepthOfField>().enabled = true;
                maincamera.GetComponent<UnityStandardAssets.ImageEffects.DepthOfField>().focalTransform = qtecamera.GetComponent<UnityStandardAssets.ImageEffects.DepthOfField>().focalTransform;
            }
            // Keeps fj_caozuo 100 units below oldpos for the whole sequence.
            fj_caozuo.transform.position = oldpos - new Vector3(0, 100, 0);

        }

    }
}
