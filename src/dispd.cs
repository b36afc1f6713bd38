/*
 * Shows or hides this object's renderers by their distance to target, checked every 1.0 to 1.9
 * seconds rather than every frame. Start caches the renderers, picks a random check period and
 * finds target by name when none is assigned. When this object has its own renderer, only that
 * renderer's enabled flag is toggled; otherwise each child renderer's GameObject is switched on or
 * off. When maincc.gamenum is 2 the radius is juli minus 15.
 */
using System;
using Random = UnityEngine.Random;
using UnityEngine;
using UnityEngine.Networking;
using ralretix;
// ReSharper disable All

public class dispd : MonoBehaviour
{
    public GameObject target;
    /// <summary>
    /// The radius is in world units and is compared squared.
    /// </summary>
    public float juli = 180f;
    float suiji;
    Renderer[] ziwuti;
   
    float timecc;
    void Start()
    {
        // Random.Range with ints excludes the maximum, so 10..19 times 0.1 gives 1.0..1.9 seconds,
        // and instances with different periods check on different frames.
        suiji = (Random.Range(10, 20) * 0.1f);
        
        // The result includes this object's own Renderer first if it has one, which the ziwuti[0]
        // checks rely on. By default inactive children are not collected.
        ziwuti = gameObject.GetComponentsInChildren<Renderer>();
        if (target == null) {
            // Update reads target.transform, so an active object with this name must exist at
            // Start when none is assigned.
            target = GameObject.Find("target");
        }
    
    }
    
    // Update is called once per frame
    void Update()
    {

        timecc += Time.deltaTime;
        // The timer is reset to zero rather than reduced by suiji, so any time past suiji is
        // dropped.
        if (timecc > suiji)
        {
            timecc = 0;
            // With no renderers there is nothing to toggle, and the timer has already been reset.
            if (ziwuti.Length == 0) {
                return;
            }
            // Squared distances avoid a square root; with juli 180 the limit is 32400, so a target
            // 150 away (22500) shows the renderers.
            if (maincc.gamenum != 2)
            {
                //正常距离小于juli米显示提高品质
                if (Vector3.SqrMagnitude(target.transform.position - gameObject.transform.position) <
                (juli) * (juli))
                {
                    // With its own renderer, this object is hidden by disabling the renderer
                    // rather than deactivating it, because deactivating this GameObject would stop
                    // this Update and it could never show again.
                    if (ziwuti[0].gameObject == gameObject)
                    {
                        // Only a MeshRenderer on this object passes this check; other renderer
                        // types on it are left as they are.
                        if (gameObject.GetComponent<MeshRenderer>() != null)
                        {
                            gameObject.GetComponent<Renderer>().enabled = true;
                        }
                    }
                    else
                    {
                        // Deactivating each renderer's GameObject also hides everything beneath
                        // it.
                        for (int i = 0; i < ziwuti.Length; i++)
                        {
                            ziwuti[i].gameObject.SetActive(true);

                        }
                    }

                }
                else
                {
                    if (ziwuti[0].gameObject == gameObject)
                    {
                        if (gameObject.GetComponent<MeshRenderer>() != null)
                        {
                            gameObject.GetComponent<Renderer>().enabled = false;
                        }
                    }
                    else
                    {
                        for (int i = 0; i < ziwuti.Length; i++)
                        {
                            ziwuti[i].gameObject.SetActive(false);

                        }
                    }

                }

            }
            else//低配置版
            {
                // The radius shrinks by 15, so juli 180 gives 165 and a limit of 27225; for juli
                // below 15 the negative value squares to a positive limit, for example 10 gives
                // 25.
                if (Vector3.SqrMagnitude(target.transform.position - gameObject.transform.position) <
                (juli - 15) * (juli - 15))
                {
                    if (ziwuti[0].gameObject == gameObject)
                    {
                        if (gameObject.GetComponent<MeshRenderer>() != null)
                        {
                            gameObject.GetComponent<Renderer>().enabled = true;
                        }
                    }
                    else
                    {
                        for (int i = 0; i < ziwuti.Length; i++)
                        {
                            ziwuti[i].gameObject.SetActive(true);
                        }
                    }

                }
                else
                {
                    if (ziwuti[0].gameObject == gameObject)
                    {
                        if (gameObject.GetComponent<MeshRenderer>() != null)
                        {
                            gameObject.GetComponent<Renderer>().enabled = false;
                        }
                    }
                    else
                    {
                        for (int i = 0; i < ziwuti.Length; i++)
                        {
                            ziwuti[i].gameObject.SetActive(false);
                        }
                    }

                }


            }

        }
    }
}
