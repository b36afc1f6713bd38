/*
 * Drives a rowed vehicle from keyboard input and, on arrival, hands control back to the scene.
 * Start sets the chuanjiantou flag on zhujuejiantoucc's zhujuejiantou component and gives that
 * component this object. Each Update checks the arrival distance to juqing and moves along local X
 * by the speed qianjin. It then switches the particle emitters and paddle audio with W/S, eases
 * qianjin and the two turn factors, and yaws the object. Arrival, or tuichu being set, clears that
 * flag, sets timeover on changjingguodu, enables the terrain collider, leaves only pengzhuang1
 * active and disables this component.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;

[Serializable]
public partial class chuan : MonoBehaviour
{
    public GameObject zhujuejiantoucc;

    public GameObject[] pos;

    private int num = 7;

    public GameObject changjingguodu;

    private float y;

    private float ytime;

    private bool tuichu;

    public GameObject juqing;

    public float speed = 6f;

    public float jumpSpeed = 8f;

    public float gravity = 20f;

    /// <summary>
    /// Forward speed in units per second along local X. It is eased toward 4 with W, toward -2 with
    /// S and toward 0 otherwise, and its sign also sets the direction of turning.
    /// </summary>
    private float qianjin;

    public GameObject yufeng;

    public GameObject lizi1;

    public GameObject lizi2;

    public GameObject lizi3;

    public GameObject lizi4;

    public GameObject lizi5;

    public GameObject lizi6;

    public GameObject lizi7;

    public GameObject lizi8;

    public GameObject lizi9;

    public GameObject dixing;

    public GameObject pengzhuang1;

    public GameObject pengzhuang2;

    public GameObject pengzhuang3;

    /// <summary>
    /// Left turn factor in 0..1, eased up while A is held and the vehicle is moving; youguai is its
    /// right-hand twin.
    /// </summary>
    private float zuoguai;

    private float youguai;
    Vector3 moveDirection;

    public chuan()
    {
        moveDirection = Vector3.zero;
    }

    private void Start()
    {
        y = gameObject.transform.position.y;
        zhujuejiantoucc.GetComponent<zhujuejiantou>().chuanjiantou = true;
        zhujuejiantoucc.GetComponent<zhujuejiantou>().chuan = gameObject;
    }

    private void Update()
    {
        // 1444 is 38 squared, so the handoff happens within 38 units of juqing; it also requires
        // changjingguodu to exist.
        if (Vector3.SqrMagnitude(gameObject.transform.position - juqing.transform.position) < 1444f && (bool)changjingguodu)
        {
            zhujuejiantoucc.GetComponent<zhujuejiantou>().chuanjiantou = false;
            changjingguodu.GetComponent<changjingguodu>().timeover = 1f;
            dixing.GetComponent<TerrainCollider>().enabled = true;
            pengzhuang1.SetActive(value: true);
            pengzhuang2.SetActive(value: false);
            pengzhuang3.SetActive(value: false);
            base.enabled = false;
        }
        // Translate works in local space by default, so the vehicle moves along its own X axis,
        // and backward when qianjin is negative.
        gameObject.transform.Translate(new Vector3(Time.deltaTime * qianjin, 0f, 0f));
        if (Input.GetKey(KeyCode.W) || Input.GetKey(KeyCode.S))
        {
            lizi1.GetComponent<ParticleSystem>().Play();
            lizi2.GetComponent<ParticleEmitter>().emit = true;
            lizi3.GetComponent<ParticleEmitter>().emit = true;
            lizi4.GetComponent<ParticleEmitter>().emit = true;
            lizi5.GetComponent<ParticleEmitter>().emit = true;
            lizi6.GetComponent<ParticleEmitter>().emit = true;
            lizi7.GetComponent<ParticleEmitter>().emit = true;
            lizi8.GetComponent<ParticleEmitter>().emit = true;
            lizi9.GetComponent<ParticleEmitter>().emit = true;
        }
        else
        {
            lizi1.GetComponent<ParticleSystem>().Stop();
            lizi2.GetComponent<ParticleEmitter>().emit = false;
            lizi3.GetComponent<ParticleEmitter>().emit = false;
            lizi4.GetComponent<ParticleEmitter>().emit = false;
            lizi5.GetComponent<ParticleEmitter>().emit = false;
            lizi6.GetComponent<ParticleEmitter>().emit = false;
            lizi7.GetComponent<ParticleEmitter>().emit = false;
            lizi8.GetComponent<ParticleEmitter>().emit = false;
            lizi9.GetComponent<ParticleEmitter>().emit = false;
        }
        if (Input.GetKey(KeyCode.W))
        {
            // The paddle animation speed uses last frame's qianjin, before the Lerp below updates
            // it.
            yufeng.GetComponent<Animation>()["huachuan"].speed = qianjin * 0.4f;
            // Lerp with t = deltaTime closes a fraction of the gap each frame: from 0 at dt 0.02
            // the first frame gives 0.08, and the rise slows as 4 nears.
            qianjin = Mathf.Lerp(qianjin, 4f, Time.deltaTime);
            if (!gameObject.GetComponent<AudioSource>().isPlaying)
            {
                gameObject.GetComponent<AudioSource>().Play();
            }
            // Rewinding past 2.7 s keeps only the start of the clip looping while W is held; S
            // uses 3 s.
            if (gameObject.GetComponent<AudioSource>().time > 2.7f)
            {
                gameObject.GetComponent<AudioSource>().time = 0f;
            }
        }
        else if (Input.GetKey(KeyCode.S))
        {
            // qianjin is negative when backing up, so negating it keeps the animation speed
            // positive.
            yufeng.GetComponent<Animation>()["huachuan"].speed = (0f - qianjin) * 0.3f;
            qianjin = Mathf.Lerp(qianjin, -2f, Time.deltaTime);
            if (!gameObject.GetComponent<AudioSource>().isPlaying)
            {
                gameObject.GetComponent<AudioSource>().Play();
            }
            if (gameObject.GetComponent<AudioSource>().time > 3f)
            {
                gameObject.GetComponent<AudioSource>().time = 0f;
            }
        }
        else
        {
            yufeng.GetComponent<Animation>()["huachuan"].speed = qianjin * 0.3f;
            // Coasting decays at 0.6 of the drive rate, so the vehicle drifts longer than it takes
            // to accelerate.
            qianjin = Mathf.Lerp(qianjin, 0f, Time.deltaTime * 0.6f);
            if (gameObject.GetComponent<AudioSource>().isPlaying)
            {
                gameObject.GetComponent<AudioSource>().Stop();
            }
        }
        if (Input.GetKey(KeyCode.A))
        {
            if (qianjin != 0f)
            {
                zuoguai = Mathf.Lerp(zuoguai, 1f, Time.deltaTime);
                // Yaw change scales with qianjin and zuoguai: at qianjin 4, zuoguai 1 and dt 0.02
                // the heading drops 0.24 degrees that frame, and a negative qianjin reverses the
                // turn.
                gameObject.transform.localEulerAngles -= new Vector3(0f, Time.deltaTime * 3f * qianjin * zuoguai, 0f);
            }
            else
            {
                zuoguai = Mathf.Lerp(zuoguai, 0f, Time.deltaTime);
                gameObject.transform.localEulerAngles -= new Vector3(0f, Time.deltaTime * 3f * qianjin * zuoguai, 0f);
            }
        }
        else
        {
            // The yaw is still applied while the factor eases back to 0, so a turn fades out
            // instead of stopping at once.
            zuoguai = Mathf.Lerp(zuoguai, 0f, Time.deltaTime);
            gameObject.transform.localEulerAngles -= new Vector3(0f, Time.deltaTime * 3f * qianjin * zuoguai, 0f);
        }
        if (Input.GetKey(KeyCode.D))
        {
            if (qianjin != 0f)
            {
                youguai = Mathf.Lerp(youguai, 1f, Time.deltaTime);
                gameObject.transform.localEulerAngles += new Vector3(0f, Time.deltaTime * 3f * qianjin * youguai, 0f);
            }
            else
            {
                youguai = Mathf.Lerp(youguai, 0f, Time.deltaTime);
                gameObject.transform.localEulerAngles += new Vector3(0f, Time.deltaTime * 3f * qianjin * youguai, 0f);
            }
        }
        else
        {
            youguai = Mathf.Lerp(youguai, 0f, Time.deltaTime);
            gameObject.transform.localEulerAngles += new Vector3(0f, Time.deltaTime * 3f * qianjin * youguai, 0f);
        }
        // Same handoff as the arrival branch, except that changjingguodu is checked before it is
        // used here.
        if (tuichu)
        {
            zhujuejiantoucc.GetComponent<zhujuejiantou>().chuanjiantou = false;
            if ((bool)changjingguodu)
            {
                changjingguodu.GetComponent<changjingguodu>().timeover = 1f;
            }
            dixing.GetComponent<TerrainCollider>().enabled = true;
            pengzhuang1.SetActive(value: true);
            pengzhuang2.SetActive(value: false);
            pengzhuang3.SetActive(value: false);
            base.enabled = false;
        }
    }
}
