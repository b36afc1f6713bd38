/*
 * Plays the "down" sequence, built like qishixue's "up" one: self-deactivation on the first
 * Update, fj_caozuo forced to idle each frame, and xj's clip kept playing. From 5.5 s all three
 * "down" clips run at 1.3. Until the end threshold, fj_caozuo is held 3.03 below posold and the
 * main camera copies qtecamera. At the end the camera is restored and fj_caozuo is set 0.15 below
 * posold. jingyingsiwang is then forced into a finished death: placed beside fj_caozuo, life 0,
 * die state, "die" clip jumped to 3.8 s, and pomutexiao removed. Last, pdcc and zhuangtai.QTEpd
 * are cleared and the object deactivates.
 */
using UnityEngine;

public partial class xiashixue : MonoBehaviour
{
    /// <summary>
    /// Static flag, set on every running frame and cleared only in the end branch, so disabling the
    /// object any other way leaves it true.
    /// </summary>
    public static bool pdcc = false;

    public GameObject fj;
    public GameObject guai;
    public GameObject xj;
    public GameObject maincamera;
    public GameObject qtecamera;
    public float farcam;
    public GameObject fj_caozuo;

    public GameObject piaodai1;
    public GameObject piaodai2;
    public GameObject piaodai3;
    public GameObject piaodai4;
    public GameObject piaodai5;

    public GameObject jingyingsiwang;
    /// <summary>
    /// Must be set before activation; both branches place fj_caozuo relative to it.
    /// </summary>
    public Vector3 posold;
    // Start is called before the first frame update
    void Start()
    {
        // Overwrites any inspector-assigned camera with Camera.main's object.
        maincamera = Camera.main.gameObject;

    }

    // Update is called once per frame
    private int numcc = 0;
    void Update()
    {
        // numcc is never reset, so only the first Update ever is skipped this way.
        if (numcc == 0)
        {
            numcc = 1;
            this.gameObject.SetActive(false);
            return;
        }
        fj_caozuo.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
        //播放

        if (!xj.GetComponent<Animation>().IsPlaying("down"))
        {
            xj.GetComponent<Animation>().Play("down");
            
        }
        //控制速度
        if (fj.GetComponent<Animation>()["down"].time > 5.5f)
        {
            fj.GetComponent<Animation>()["down"].speed = 1.3f;
            guai.GetComponent<Animation>()["down"].speed = 1.3f;
            xj.GetComponent<Animation>()["down"].speed = 1.3f;
        }
        else
        {
            fj.GetComponent<Animation>()["down"].speed = 1f;
            guai.GetComponent<Animation>()["down"].speed = 1f;
            xj.GetComponent<Animation>()["down"].speed = 1f;
        }

        pdcc = true;

        // Same end test as the "up" sequence: length minus 0.1 minus fps.ccyanchi.
        if (fj.GetComponent<Animation>()["down"].time > fj.GetComponent<Animation>()["down"].length - 0.1f - fps.ccyanchi)
        {
            maincamera.transform.localPosition = new Vector3(0, 0.06f, 0);
            maincamera.transform.localEulerAngles = new Vector3(0, 0, 0);
            if (maincamera.GetComponent<UnityStandardAssets.ImageEffects.DepthOfField>())
            {
                maincamera.GetComponent<UnityStandardAssets.ImageEffects.DepthOfField>().enabled = false;
            }
            maincamera.GetComponent<Camera>().farClipPlane = farcam;


            fj_caozuo.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
            fj_caozuo.transform.position = posold - new Vector3(0, 0.15f, 0);
            fj_caozuo.transform.localScale = new Vector3(1.17f, 1.17f, 1.17f);
            // Cleared here and in the running branch, whereas the "up" sequence sets it to true.
            fj_caozuo.GetComponent<PersonAnimation_nan1>().qibosspd = false;

            //没有penian杀死
            
            jingyingsiwang.transform.position = fj_caozuo.transform.position + new Vector3(2, 0, 2);
            jingyingsiwang.GetComponent<ShixueAnimation>().state = ShixueAnimation.Hero_State.hit;

            jingyingsiwang.GetComponent<ShixueHit>().life = 0;
            jingyingsiwang.GetComponent<ShixueHit>().state = ShixueHit.Hero_Hit.die;
            // Jumping the "die" clip to 3.8 s skips most of the death animation.
            jingyingsiwang.GetComponent<Animation>()["die"].time = 3.8f;

           
            jingyingsiwang.GetComponent<ShixueCaozuo>().xuruotime = 0;
            // Deactivated first so it disappears this frame; Destroy removes it only at the end of
            // the frame.
            jingyingsiwang.GetComponent<ShixueHit>().pomutexiao.SetActive(false);
            Destroy(jingyingsiwang.GetComponent<ShixueHit>().pomutexiao);

            zhuangtai.QTEpd = false;
            pdcc = false;
            this.gameObject.SetActive(false);

        }
        else
        {
            // Reapplied every frame, so fj_caozuo stays 3.03 below posold even if moved elsewhere.
            fj_caozuo.transform.position = posold - new Vector3(0,3.03f,0);
            fj_caozuo.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
            fj_caozuo.GetComponent<PersonAnimation_nan1>().qibosspd = false;

            maincamera.transform.position = qtecamera.transform.position;
            maincamera.transform.eulerAngles = qtecamera.transform.eulerAngles;
            maincamera.GetComponent<Camera>().fieldOfView = 40;
            if (maincamera.GetComponent<UnityStandardAssets.ImageEffects.DepthOfField>())
            {
                maincamera.GetComponent<UnityStandardAssets.ImageEffects.DepthOfField>().enabled = true;
                maincamera.GetComponent<UnityStandardAssets.ImageEffects.DepthOfField>().focalTransform = qtecamera.GetComponent<UnityStandardAssets.ImageEffects.DepthOfField>().focalTransform;
            }


        }

    }
}
