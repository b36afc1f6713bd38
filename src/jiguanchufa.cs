/*
 * Makes a bobbing trigger that restarts a hero puzzle. While idle it nudges itself 0.001 above and
 * below its start height. A hero entering it resets the puzzle held by jiechu, or only reveals
 * shengchengobject when tiaohu is set. Entry does nothing while maincc.gamenum is 2.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine.SceneManagement;
using ralretix;
using UnityEngine.EventSystems;
using Facepunch.Steamworks;
using System.Security.Cryptography;

public class jiguanchufa : MonoBehaviour
{
    public GameObject jiechu;
    public GameObject shengchengobject;
    public GameObject desobject;
    /// <summary>
    /// Start height; the bob sets an absolute y around it, so it never drifts.
    /// </summary>
    private float oldy;
    private float bug_y;
    private float timecc;
    public bool tiaohu;

    void Start()
    {
        oldy = gameObject.transform.position.y;
    }
    void Update()
    {
        // timecc climbs 4 per second. 0 to 1 is the up half (0.25 s), 1 to 2 the down half, then a
        // reset, giving a 0.5 s cycle; a value of exactly 1 also lands in the reset branch.
        timecc += Time.deltaTime * 4;
        if (timecc < 1)
        {
            gameObject.transform.position = new Vector3(gameObject.transform.position.x, oldy + 0.001f, gameObject.transform.position.z);
        }
        else if (timecc > 1 && timecc < 2)
        {
            gameObject.transform.position = new Vector3(gameObject.transform.position.x, oldy - 0.001f, gameObject.transform.position.z);
        }
        else
        {
            timecc = 0;
        }
    
    }
    private void OnTriggerEnter(Collider other)
    {
        if (maincc.gamenum == 2)
        {
            return;
        }

        if (tiaohu == false)
        {
            if (other.gameObject.name == "fj" || other.gameObject.name == "lh" || other.gameObject.name == "qy" || other.gameObject.name == "welnetro")
            {
                // Setting gamenum to 3 and reactivating jiechu puts its jiguanjiechu back into
                // play; that component sets gamenum to 1 again once solved.
                maincc.gamenum = 3;
                jiechu.SetActive(true);
                if (shengchengobject != null)
                {
                    shengchengobject.SetActive(true);
                }
                if (desobject != null)
                {
                    Destroy(desobject);
                }







            }
            // Clearing the entering hero's arrival flag on jiechu's jiguanjiechu means that hero
            // must reach that trigger again before the puzzle counts as solved.
            if (other.gameObject.name == "fj")
            {
                jiechu.GetComponent<jiguanjiechu>().nan1pd = false;
            }
            if (other.gameObject.name == "lh")
            {
                jiechu.GetComponent<jiguanjiechu>().nan2pd = false;
            }
            if (other.gameObject.name == "welnetro")
            {
                jiechu.GetComponent<jiguanjiechu>().nv1pd = false;
            }
            if (other.gameObject.name == "qy")
            {
                jiechu.GetComponent<jiguanjiechu>().nv2pd = false;
            }
        }
        else
        {
            if (other.gameObject.name == "fj" || other.gameObject.name == "lh" || other.gameObject.name == "qy" || other.gameObject.name == "welnetro")
            {
                if (shengchengobject != null)
                {
                    shengchengobject.SetActive(true);
                }
            }

        }
    }
}
