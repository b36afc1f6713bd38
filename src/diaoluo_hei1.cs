/*
 * Turns a trigger volume into a fall-and-respawn zone for the four hero objects named fj, lh, qy
 * and welnetro. When a hero enters, OnTriggerEnter turns off mouse look on targetxj and starts a
 * black fade. Unless beifaxian is set, it also plays that hero's clip. It records the hero in a
 * ren slot and takes 8 life from its static zhuangtai value. OnGUI raises the fade alpha; once it
 * reaches exactly 1, Update swaps the scene piece, moves every recorded hero to target and clears
 * the fade. A second black overlay fades out after the scene starts.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine.SceneManagement;
using ralretix;
using UnityEngine.EventSystems;
using Facepunch.Steamworks;
using System.Security.Cryptography;

public partial class diaoluo_hei1 : MonoBehaviour
{
    public GameObject targetxj;
    public bool beifaxian;

    public GameObject target;

    public Texture2D hei;
    /// <summary>
    /// Set by OnTriggerEnter and cleared by Update; while true, every OnGUI call raises ui_colora.
    /// </summary>
    private bool heipingpd;
    /// <summary>
    /// Alpha of the fall fade. Update acts only when it equals 1, which the clamp in OnGUI makes
    /// reachable exactly.
    /// </summary>
    private float ui_colora;
    /// <summary>
    /// Alpha of the opening overlay, starting fully black and falling toward 0. Start sets it to 0
    /// when beifaxian is set, so no opening fade is drawn.
    /// </summary>
    private float start_colora = 1;

    public AudioClip nan1;
    public AudioClip nan2;
    public AudioClip nv2;
    public AudioClip nv1;
    public GameObject shengcheng;
    public GameObject xiaochu;


    /// <summary>
    /// Heroes that fell in since the last reset, one slot each; Update moves each non-null slot to
    /// target and then empties all four.
    /// </summary>
    private GameObject ren1;
    private GameObject ren2;
    private GameObject ren3;
    private GameObject ren4;
    /// <summary>
    /// Pose of the last destroyed xiaochu, reused for the copy that replaces it.
    /// </summary>
    Vector3 oldpos;
    Quaternion oldrot;
    void Start()
    {
        if (beifaxian == true)
        {
            start_colora = 0;
        }
    }
    void OnGUI()
    {
        // The fall overlay is drawn first and the opening overlay second, so the opening one lies
        // on top.
        GUI.color = new Color(1f, 1f, 1f, ui_colora);
        GUI.DrawTexture(new Rect(0, 0, (Screen.width * 2), Screen.height), hei);
        if (heipingpd == true)
        {
            // This step runs once per OnGUI call, and Unity can call OnGUI more than once per
            // frame, so the fade may run faster than 0.6 per second; at one call per frame it
            // takes about 1.7 seconds to reach 1.
            ui_colora += Time.deltaTime*0.6f;
        }
        // Clamping to exactly 1 is what lets the equality test in Update fire.
        if (ui_colora > 1)
        {
            ui_colora = 1;
        }
        if(start_colora > 0)
        {
            // At 0.2 per second the opening overlay clears in about 5 seconds; the check only
            // stops further decreases once it is 0 or less.
            start_colora -= Time.deltaTime*0.2f;
        }
        GUI.color = new Color(1f, 1f, 1f, start_colora);
        GUI.DrawTexture(new Rect(0, 0, (Screen.width * 2), Screen.height), hei);
    }
    void Update()
    {
        // Runs once per completed fade, because the block sets ui_colora back to 0 and heipingpd
        // to false.
        if (ui_colora == 1)
        {

            if (targetxj != null)
            {
                targetxj.GetComponent<MouseLookcc>().enabled = true;
            }
            if (xiaochu != null)
            {
                // The replacement is spawned where the destroyed object stood. The new instance is
                // stored in xiaochu, so the next fall destroys and replaces it in turn.
                oldpos = xiaochu.transform.position;
                oldrot = xiaochu.transform.rotation;
                Destroy(xiaochu);
            }
            // If xiaochu was already null, oldpos and oldrot keep the pose from the previous swap,
            // or their default values if no swap has happened yet.
            if (shengcheng != null)
            {
                xiaochu = Instantiate(shengcheng, oldpos, oldrot);
            }
            heipingpd = false;
            ui_colora = 0;
            // The heroes are moved in the same frame the screen is fully black.
            if (ren1 != null)
            {
                ren1.transform.position = target.transform.position;
            }
            if (ren2 != null)
            {
                ren2.transform.position = target.transform.position;
            }
            if (ren4 != null)
            {
                ren4.transform.position = target.transform.position;
            }
            if (ren3 != null)
            {
                ren3.transform.position = target.transform.position;
            }
            ren1 = null;
            ren2 = null;
            ren3 = null;
            ren4 = null;



        }
    }
    private void OnTriggerEnter(Collider other)
    {


        // Any other object entering the trigger is ignored.
        if (other.gameObject.name == "fj"||other.gameObject.name == "lh"||other.gameObject.name == "qy"||other.gameObject.name == "welnetro")
        {
            if (targetxj != null)
            {
                targetxj.GetComponent<MouseLookcc>().enabled = false;
            }
            heipingpd = true;
            // A hero is recorded and loses life only when its clip is assigned. With the clip
            // null, the fade still runs but the hero is not moved.
            if (other.gameObject.name == "fj")
            {
                if (nan1 != null)
                {
                    if (!beifaxian)
                    {


                        gameObject.GetComponent<AudioSource>().Stop();
                        gameObject.GetComponent<AudioSource>().clip = nan1;
                        gameObject.GetComponent<AudioSource>().Play();
                    }
                    ren1 = other.gameObject;
                    // Life only drops while above 10: 15 becomes 7, while 10 stays 10.
                    if (zhuangtai.life_nan1 > 10)
                    {
                        zhuangtai.life_nan1 -= 8;
                    }
                }
            }
            if (other.gameObject.name == "lh")
            {
                if (nan2 != null)
                {
                    if (!beifaxian)
                    {
                        gameObject.GetComponent<AudioSource>().Stop();
                        gameObject.GetComponent<AudioSource>().clip = nan2;
                        gameObject.GetComponent<AudioSource>().Play();
                    }
                    ren2 = other.gameObject;
                    if (zhuangtai.life_nan2 > 10)
                    {
                        zhuangtai.life_nan2 -= 8;
                    }
                }
            }
            if (other.gameObject.name == "qy")
            {
                if (nv2 != null)
                {
                    if (!beifaxian)
                    {
                        gameObject.GetComponent<AudioSource>().Stop();
                        gameObject.GetComponent<AudioSource>().clip = nv2;
                        gameObject.GetComponent<AudioSource>().Play();
                    }
                    // The qy hero goes in ren4 and welnetro in ren3, which matches the nv2 and nv1
                    // clips.
                    ren4 = other.gameObject;
                    if (zhuangtai.life_nv2 > 10)
                    {
                        zhuangtai.life_nv2 -= 8;
                    }
                }
            }
            if (other.gameObject.name == "welnetro")
            {
                if (nv1 != null)
                {
                    if (!beifaxian)
                    {
                        gameObject.GetComponent<AudioSource>().Stop();
                        gameObject.GetComponent<AudioSource>().clip = nv1;
                        gameObject.GetComponent<AudioSource>().Play();
                    }
                    ren3 = other.gameObject;
                    if (zhuangtai.life_nv1 > 10)
                    {
                        zhuangtai.life_nv1 -= 8;
                    }
                }
            }



        }
    }
}
