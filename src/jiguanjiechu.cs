/*
 * Runs the goal side of a hero puzzle. Trigger callbacks record in the pd flags which of the four
 * heroes has reached this volume, and switch on shengcheng and shengcheng1. Each frame Update
 * compares those flags with the wanted heroes in nan1, nan2, nv1 and nv2. When solved it sets
 * maincc.gamenum to 1 and hides the jiguanzudang barrier, and may move the uncontrolled heroes to
 * their targets; otherwise it shows the barrier. jiguanchufa clears these flags and reactivates
 * this object to restart the puzzle.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine.SceneManagement;
using ralretix;
using UnityEngine.EventSystems;
using Facepunch.Steamworks;
using System.Security.Cryptography;

public class jiguanjiechu : MonoBehaviour
{
    /// <summary>
    /// Selects single-hero mode, where one wanted hero arriving is enough, instead of the default
    /// mode that needs an exact match.
    /// </summary>
    public bool danrenpd;
    /// <summary>
    /// Wanted heroes for this goal, compared with the arrival flags below.
    /// </summary>
    public bool nan1;
    public bool nan2;
    public bool nv1;
    public bool nv2;


    /// <summary>
    /// Arrival flags, set on entry and cleared on exit only when liangge is set; jiguanchufa also
    /// clears them.
    /// </summary>
    public bool nan1pd;
    public bool nan2pd;
    public bool nv1pd;
    public bool nv2pd;
    public GameObject jiguanzudang;
    public GameObject shengcheng;
    public GameObject shengcheng1;
    /// <summary>
    /// When set, the object stays active after solving and exits clear the flags. The result is
    /// then checked again every frame, and the barrier returns once a hero leaves.
    /// </summary>
    public bool liangge;
    private float bug_y;
    /// <summary>
    /// When set, solving moves every hero other than the one MouseLookcc.person names to its
    /// matching target object.
    /// </summary>
    public bool gensuishunyi;

    public GameObject targetxj;

    public GameObject fj;
    public GameObject lh;
    public GameObject welnetro;
    public GameObject qy;

    public GameObject target_fj;
    public GameObject target_lh;
    public GameObject target_welnetro;
    public GameObject target_qy;
    void Start()
    {

    }

    void Update()
    {

        if (danrenpd == false)
        {
            // Exact match: each wanted hero has arrived and each unwanted hero has not. With nan1
            // and nv1 wanted, fj alone fails and fj plus welnetro passes. If lh also arrives it
            // fails again, because nan2pd no longer equals nan2.
            if (nan1 == nan1pd && nan2 == nan2pd && nv1 == nv1pd && nv2 == nv2pd)
            {
                maincc.gamenum = 1;

                // The hero MouseLookcc.person names is left where it is; every other hero is
                // moved.
                if (gensuishunyi == true)
                {
                    if (targetxj.GetComponent<MouseLookcc>().person != fj)
                    {
                        fj.transform.position = target_fj.transform.position;
                    }
                    if (targetxj.GetComponent<MouseLookcc>().person != lh)
                    {
                        lh.transform.position = target_lh.transform.position;
                    }
                    if (targetxj.GetComponent<MouseLookcc>().person != welnetro)
                    {
                        welnetro.transform.position = target_welnetro.transform.position;
                    }
                    if (targetxj.GetComponent<MouseLookcc>().person != qy)
                    {
                        qy.transform.position = target_qy.transform.position;
                    }
                }


                // Deactivating the object stops Update, so gamenum is set and the heroes are moved
                // once. With liangge set, this block repeats every frame while solved.
                if (liangge == false)
                {
                    gameObject.SetActive(false);



                }
                if (jiguanzudang != null)
                {
                    jiguanzudang.SetActive(false);
                }
            }
            else
            {
                // Not solved: the barrier is shown again, which also undoes an earlier solve when
                // liangge lets flags be cleared.
                if (jiguanzudang != null)
                {
                    jiguanzudang.SetActive(true);
                }
            }


        }
        else
        {
            // Single-hero mode is solved by any one wanted hero that has arrived.
            if ((nan1 && nan1pd) || (nan2 && nan2pd) || (nv1 && nv1pd) || (nv2 && nv2pd))
            {
                // The solved steps below repeat those of the exact-match branch; here other heroes
                // being present do not block a solve.
                maincc.gamenum = 1;

                if (gensuishunyi == true)
                {
                    if (targetxj.GetComponent<MouseLookcc>().person != fj)
                    {
                        fj.transform.position = target_fj.transform.position;
                    }
                    if (targetxj.GetComponent<MouseLookcc>().person != lh)
                    {
                        lh.transform.position = target_lh.transform.position;
                    }
                    if (targetxj.GetComponent<MouseLookcc>().person != welnetro)
                    {
                        welnetro.transform.position = target_welnetro.transform.position;
                    }
                    if (targetxj.GetComponent<MouseLookcc>().person != qy)
                    {
                        qy.transform.position = target_qy.transform.position;
                    }
                }
                if (liangge == false)
                {
                    gameObject.SetActive(false);



                }
                if (jiguanzudang != null)
                {
                    jiguanzudang.SetActive(false);
                }
            }
            else
            {
                if (jiguanzudang != null)
                {
                    jiguanzudang.SetActive(true);
                }
            }
        }
    }
    /// <summary>
    /// Entry sets that hero's flag and shows both spawn objects; other names are ignored.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name == "fj")
        {
            nan1pd = true;
            if (shengcheng != null)
            {
                shengcheng.SetActive(true);
            }
            if (shengcheng1 != null)
            {
                shengcheng1.SetActive(true);
            }

        }
        if (other.gameObject.name == "lh")
        {
            nan2pd = true;
            if (shengcheng != null)
            {
                shengcheng.SetActive(true);
            }
            if (shengcheng1 != null)
            {
                shengcheng1.SetActive(true);
            }
        }
        if (other.gameObject.name == "qy")
        {
            nv2pd = true;
            if (shengcheng != null)
            {
                shengcheng.SetActive(true);
            }
            if (shengcheng1 != null)
            {
                shengcheng1.SetActive(true);
            }
        }
        if (other.gameObject.name == "welnetro")
        {
            nv1pd = true;
            if (shengcheng != null)
            {
                shengcheng.SetActive(true);
            }
            if (shengcheng1 != null)
            {
                shengcheng1.SetActive(true);
            }
        }
    }
    /// <summary>
    /// Re-activates the spawn objects on every physics step a hero stays inside, so turning them
    /// off elsewhere lasts only until the next call.
    /// </summary>
    private void OnTriggerStay(Collider other)
    {
        if (other.gameObject.name == "fj")
        {

            if (shengcheng != null)
            {
                shengcheng.SetActive(true);
            }
            if (shengcheng1 != null)
            {
                shengcheng1.SetActive(true);
            }
        }
        if (other.gameObject.name == "lh")
        {
            if (shengcheng != null)
            {
                shengcheng.SetActive(true);
            }
            if (shengcheng1 != null)
            {
                shengcheng1.SetActive(true);
            }
        }
        if (other.gameObject.name == "qy")
        {

            if (shengcheng != null)
            {
                shengcheng.SetActive(true);
            }
            if (shengcheng1 != null)
            {
                shengcheng1.SetActive(true);
            }
        }
        if (other.gameObject.name == "welnetro")
        {

            if (shengcheng != null)
            {
                shengcheng.SetActive(true);
            }
            if (shengcheng1 != null)
            {
                shengcheng1.SetActive(true);
            }
        }
    }
    private void OnTriggerExit(Collider other)
    {
        // Without liangge an exit leaves the flag set, so a hero counts as arrived until
        // jiguanchufa clears it.
        if (liangge == true)
        {
            if (other.gameObject.name == "fj")
            {
                nan1pd = false;


            }
            if (other.gameObject.name == "lh")
            {
                nan2pd = false;

            }
            if (other.gameObject.name == "qy")
            {
                nv2pd = false;


            }
            if (other.gameObject.name == "welnetro")
            {
                nv1pd = false;

            }
        }

    }
}
