/*
 * Drives a keyboard test bench for character animations and effects. Each number key from 1 to 5
 * starts a coroutine that shows one model, plays a clip from a set start time and, in some cases,
 * spawns effect prefabs or calls Phantom_Start at fractions of the clip length. The HF and QY
 * routines call Rot, which puts the model at the origin and steps through a shared table of yaw
 * angles, so each press faces a different way. Nothing stops earlier coroutines, so quick presses
 * let several sequences run at once.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AniTest : MonoBehaviour
{

    public GameObject FJ;

    public GameObject model_FJ;
    public GameObject model_HF;
    public GameObject model_QY;
    public GameObject model_WELNETRO;

    public GameObject HF_DMZJJ_FX_A_01;
    public GameObject HF_DMZJJ_FX_A_02;
    public GameObject HF_DMZJJ_FX_B_01;
    public GameObject HF_DMZJJ_FX_B_02;
    public GameObject HF_DMZJJ_FX_C_01;


    /// <summary>
    /// Index into angles for the next Rot call. It wraps to 0 after the fifth entry, so
    /// orientations repeat every five presses of keys 1 to 3.
    /// </summary>
    int curAngle = 0;
    int[] angles = new int[] { 0, 90, -90, 45, -45 };
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // GetKeyDown is true only on the frame the key goes down, so holding a key starts one
        // coroutine, not one per frame.
        if (Input.GetKeyDown(KeyCode.Alpha1))
        {
            StartCoroutine(HF_Test());
        }

        if (Input.GetKeyDown(KeyCode.Alpha2))
        {
            StartCoroutine(HF_DZ_Test());
        }

        if (Input.GetKeyDown(KeyCode.Alpha3))
        {
            StartCoroutine(QY_Test());
        }

        if (Input.GetKeyDown(KeyCode.Alpha4))
        {
            StartCoroutine(FJ_Test());
        }

        if (Input.GetKeyDown(KeyCode.Alpha5))
        {
            StartCoroutine(WELNETRO_Test());
        }
    }

    IEnumerator HF_Test()
    {
        // Show only the HF model and hide the others, so its clip and effects are seen alone.
        model_QY.SetActive(false);
        model_HF.SetActive(true);
        model_WELNETRO.SetActive(false);
        FJ.SetActive(false);

        Rot(model_HF.transform);

        // SendMessage calls each method named Ghost_DMZJJ on model_HF's components;
        // HF_GhostController declares a public method with that name, which starts its own timed
        // fade.
        model_HF.SendMessage("Ghost_DMZJJ");

        model_HF.GetComponent<Animation>().Stop();
        // Stop then Play restarts the clip from the top before the start time and speed are set.
        model_HF.GetComponent<Animation>().Play("zhongjieji_dimian", PlayMode.StopSameLayer);
        model_HF.GetComponent<Animation>()["zhongjieji_dimian"].speed = 1.1f;
        model_HF.GetComponent<Animation>()["zhongjieji_dimian"].time = 0.4f;

        // Delays are fractions of the clip's real duration, which is length / 1.1 at speed 1.1.
        // With a 3-second clip: 3 / 1.1 ≈ 2.73, × 0.184 ≈ 0.50, minus 0.4 (the start time set
        // above) ≈ 0.10 s before the first effects.
        yield return StartCoroutine(WFS(model_HF.GetComponent<Animation>()["zhongjieji_dimian"].length / 1.1f * 0.184f - 0.4f));

        // Effects spawn at the model's current position and rotation with no parent, so they stay
        // where they appeared while the model moves.
        GameObject temp = Instantiate(HF_DMZJJ_FX_A_01, model_HF.transform.position, model_HF.transform.rotation);
        temp.transform.parent = null;
        temp = Instantiate(HF_DMZJJ_FX_A_02, model_HF.transform.position, model_HF.transform.rotation);

        yield return StartCoroutine(WFS(model_HF.GetComponent<Animation>()["zhongjieji_dimian"].length / 1.1f * 0.2f));
        temp = Instantiate(HF_DMZJJ_FX_B_01, model_HF.transform.position, model_HF.transform.rotation);
        temp = Instantiate(HF_DMZJJ_FX_B_02, model_HF.transform.position, model_HF.transform.rotation);

        yield return StartCoroutine(WFS(model_HF.GetComponent<Animation>()["zhongjieji_dimian"].length / 1.1f * 0.17f));
        temp = Instantiate(HF_DMZJJ_FX_C_01, model_HF.transform.position, model_HF.transform.rotation);

    }

    IEnumerator HF_DZ_Test()
    {
        model_QY.SetActive(false);
        model_HF.SetActive(true);
        model_WELNETRO.SetActive(false);
        FJ.SetActive(false);

        Rot(model_HF.transform);

        model_HF.SendMessage("Ghost_DZ");

        model_HF.GetComponent<Animation>().Stop();
        // Only the clip starts here; any timed effects for this move belong to whatever Ghost_DZ
        // handler receives the message.
        model_HF.GetComponent<Animation>().Play("DZ", PlayMode.StopSameLayer);

        yield return StartCoroutine(WFS(model_HF.GetComponent<Animation>()["zhongjieji_dimian"].length / 1.1f * 0.2f));

    }

    IEnumerator QY_Test()
    {
        // Waits 0.04 s before showing QY. Unlike keys 1, 2 and 5, this routine leaves the HF and
        // WELNETRO models as they are.
        yield return StartCoroutine(WFS(0.04f));

        model_QY.SetActive(true);

        FJ.SetActive(false);

        Rot(model_QY.transform);
        model_QY.GetComponent<Animation>().Stop();
        model_QY.GetComponent<Animation>().Play("kongzhong_zhongjieji", PlayMode.StopSameLayer);
        model_QY.GetComponent<Animation>()["kongzhong_zhongjieji"].time = 0.7f;

        // Three calls on the first Phantom found in the model or its children, with the same clip
        // and stepped arguments: 0.7/0.99/1, 0.6/0.66/3, 0.5/0.33/5.
        model_QY.GetComponentInChildren<Phantom>().Phantom_Start("kongzhong_zhongjieji", 2, 0.7f, 0.99f, false, false, new Vector3(0, 0, 0), 1);
        model_QY.GetComponentInChildren<Phantom>().Phantom_Start("kongzhong_zhongjieji", 2, 0.6f, 0.66f, false, false, new Vector3(0, 0, 0), 3);
        model_QY.GetComponentInChildren<Phantom>().Phantom_Start("kongzhong_zhongjieji", 2, 0.5f, 0.33f, false, false, new Vector3(0, 0, 0), 5);

    }

    IEnumerator FJ_Test()
    {
        FJ.SetActive(true);
        model_FJ.GetComponent<Animation>().Stop();
        model_FJ.GetComponent<Animation>().Play("zhongjieji_KongZhong_1", PlayMode.StopSameLayer);
        model_FJ.GetComponent<Animation>()["zhongjieji_KongZhong_1"].speed = 1.1f;

        // Waits a quarter of the stored clip length, with no division by the 1.1 speed, before the
        // Phantom_Start calls.
        yield return StartCoroutine(WFS(model_FJ.GetComponent<Animation>()["zhongjieji_KongZhong_1"].length * 0.25f));

        // The last three calls step their fourth argument 0.99, 0.66, 0.33 and their z offset
        // −0.33, −0.66, −1.
        model_FJ.GetComponentInChildren<Phantom>().Phantom_Start("zhongjieji_KongZhong_1", 0, 0.1f, 1f, true, false, new Vector3(0, 0, 0), 0);
        model_FJ.GetComponentInChildren<Phantom>().Phantom_Start("zhongjieji_KongZhong_1", 0.04f, 0.10f, 0.99f, false, true, new Vector3(0, 0, -0.33f), 0);
        model_FJ.GetComponentInChildren<Phantom>().Phantom_Start("zhongjieji_KongZhong_1", 0.04f, 0.09f, 0.66f, false, true, new Vector3(0, 0, -0.66f), 0);
        model_FJ.GetComponentInChildren<Phantom>().Phantom_Start("zhongjieji_KongZhong_1", 0.04f, 0.08f, 0.33f, false, true, new Vector3(0, 0, -1f), 0);
    }

    IEnumerator WELNETRO_Test()
    {
        model_QY.SetActive(false);
        model_HF.SetActive(false);
        model_WELNETRO.SetActive(true);
        FJ.SetActive(false);

        model_WELNETRO.GetComponent<Animation>().Stop();
        model_WELNETRO.GetComponent<Animation>().Play("zhongjieji_dimian", PlayMode.StopSameLayer);
        // The clip starts 0.5 s in on this model.
        model_WELNETRO.GetComponent<Animation>()["zhongjieji_dimian"].time = 0.5f;

        yield return StartCoroutine(WFS(model_WELNETRO.GetComponent<Animation>()["zhongjieji_dimian"].length * 0.25f));
    }


    /// <summary>
    /// Wraps WaitForSeconds so callers can yield on StartCoroutine; the caller resumes when this
    /// coroutine finishes.
    /// </summary>
    IEnumerator WFS(float a)
    {
        yield return new WaitForSeconds(a); ;

    }

    private void Rot(Transform a)
    {
        // The model goes back to the world origin before each run, so repeated presses do not
        // drift.
        a.position = Vector3.zero;
        a.transform.localEulerAngles = new Vector3(0, angles[curAngle], 0);

        // Advance and wrap at 5, the length of angles: 0, 90, −90, 45, −45, then 0 again.
        curAngle += 1;
        if (curAngle == 5)
        {
            curAngle = 0;
        }
    }
}
