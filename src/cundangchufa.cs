/*
 * Acts as a checkpoint trigger volume: when one of four named characters stays inside it while
 * that character's matching control component is enabled, it calls cundang on the linked
 * cundang2_1 once and then disables its own BoxCollider. A 3 second delay after the trigger starts
 * keeps it from firing at once, and saving is skipped when maincc.gamenum is 2. OnGUI shows an
 * icon with a cycling overlay while cundanguitime is positive, which happens briefly after the
 * trigger starts and again after each save.
 */
using UnityEngine;
using UnityStandardAssets.ImageEffects;
using UnityEngine.UI;

public class cundangchufa : MonoBehaviour {
    public GameObject cundang;
    /// <summary>
    /// Seconds since this trigger started running Update; it is compared with 3 to delay saving.
    /// </summary>
    private float yanchi;
    public Texture2D cundangui;
    public Texture2D cundangui1;
    public Texture2D cundangui2;
    public Texture2D cundangui3;
    private float timeuicc;
    /// <summary>
    /// Starts at 10 and falls at 1.5 per second, so the icon shows for about 6.7 seconds after
    /// start, and after a save sets it to 12 it shows for 8 seconds.
    /// </summary>
    private float cundanguitime=10;
    
    // Use this for initialization
    void Start () {
        gameObject.name = "Mirovio" + Random.Range(0, 1000).ToString();

    }
	
	// Update is called once per frame
	void Update () {
        // yanchi is never reset, so once 3 seconds have passed the delay no longer applies.
        yanchi += Time.deltaTime;

        if(cundanguitime>0)
        {
            cundanguitime -= Time.deltaTime*1.5f;
        }


    }
    /// <summary>
    /// The layout is scaled to a 1920 pixel wide reference, so on a 1280 pixel wide screen scalecc
    /// is about 0.667 and each texture is drawn at 0.8 times its scaled size.
    /// </summary>
    void OnGUI()
    {

        if (cundanguitime > 0)
        {
            float scalecc = Screen.width * 1.0f / 1920.0f * 1f;
            // OnGUI can run more than once per frame, and each call adds the frame's delta, so the
            // overlay cycle follows the number of GUI events as well as real time.
            timeuicc += Time.deltaTime;

            GUI.DrawTexture(new Rect(50 * scalecc, Screen.height - cundangui.height * scalecc * 1.5f, cundangui.width * scalecc * 0.8f, cundangui.height * scalecc * 0.8f), cundangui);
            // Overlays 1, 2 and 3 each show for one second of timeuicc, all placed and sized using
            // cundangui1's dimensions; after 3 seconds the counter wraps back to 0.
            if (timeuicc < 1.0f)
            {

                GUI.DrawTexture(new Rect(50 * scalecc, Screen.height - cundangui1.height * scalecc * 1.5f, cundangui1.width * scalecc * 0.8f, cundangui1.height * scalecc * 0.8f), cundangui1);

            }
            else if (timeuicc > 1.0f && timeuicc < 2.0f)
            {
                GUI.DrawTexture(new Rect(50 * scalecc, Screen.height - cundangui1.height * scalecc * 1.5f, cundangui1.width * scalecc * 0.8f, cundangui1.height * scalecc * 0.8f), cundangui2);
            }
            else if (timeuicc > 2.0f && timeuicc < 3.0f)
            {
                GUI.DrawTexture(new Rect(50 * scalecc, Screen.height - cundangui1.height * scalecc * 1.5f, cundangui1.width * scalecc * 0.8f, cundangui1.height * scalecc * 0.8f), cundangui3);
            }
            else if (timeuicc > 3.0f)
            {
                timeuicc = 0.0f;
            }
        }

        
    }

    /// <summary>
    /// OnTriggerStay runs every physics step while a collider overlaps, so the checks below repeat
    /// until a save disables the BoxCollider.
    /// </summary>
    void OnTriggerStay(Collider other)
    {


        if (other.gameObject.name == "fj" || other.gameObject.name == "lh" || other.gameObject.name == "qy" || other.gameObject.name == "welnetro")
        {
            // Until 3 seconds have passed no save happens, even with a character already standing
            // inside.
            if (yanchi >= 3.0f)
            {
                // When maincc.gamenum is 2 the trigger never saves, and because the collider stays
                // enabled it keeps checking.
                if (maincc.gamenum != 2)
                {
                    if (other.gameObject.name == "fj" && other.gameObject.GetComponent<caozuo_nan1>().enabled == true)
                    {
                        cundang.GetComponent<cundang2_1>().cundang();
                        cundanguitime = 12;
                        // Disabling the collider stops further trigger calls, so each instance
                        // saves at most once; any of the four branches in the same call could
                        // still run, since they are separate checks.
                        gameObject.GetComponent<BoxCollider>().enabled = false;
                    }
                    if (other.gameObject.name == "lh" && other.gameObject.GetComponent<caozuo_nan2>().enabled == true)
                    {

                        cundang.GetComponent<cundang2_1>().cundang();
                        cundanguitime = 12;
                        gameObject.GetComponent<BoxCollider>().enabled = false;
                    }
                    if (other.gameObject.name == "qy" && other.gameObject.GetComponent<caozuo_nv2>().enabled == true)
                    {
                        cundang.GetComponent<cundang2_1>().cundang();
                        cundanguitime = 12;
                        gameObject.GetComponent<BoxCollider>().enabled = false;
                    }
                    if (other.gameObject.name == "welnetro" && other.gameObject.GetComponent<caozuo_nv1>().enabled == true)
                    {
                        cundang.GetComponent<cundang2_1>().cundang();
                        cundanguitime = 12;
                        gameObject.GetComponent<BoxCollider>().enabled = false;
                    }


                }


            }
        }
      

    }
}
