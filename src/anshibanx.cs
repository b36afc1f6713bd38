/*
 * Runs the same plate-and-door switch in local coordinates for four named characters, with no
 * sound, particles, prompt or character control. A left click inside the trigger sets cai. Update
 * then slides dizhuan 0.3 down its local X, destroys xiaochu and raises men by mengaodu. When the
 * character that pressed leaves the trigger, cai clears, and the door falls with growing speed
 * while the plate returns.
 */
using UnityEngine;

public class anshibanx : MonoBehaviour
{
    public GameObject dizhuan;
    public GameObject men;
    private float z;
    private float meny;
    public GameObject xiaochu;

    public float mengaodu=6;
    public float kaimenspeed = 0.03f;
    public float guanmenspeed = 0.3f;
    private string cainame = string.Empty;
    private float guanmenjiasudu;
    public bool cai;
    // Use this for initialization
    void Start () {
        // Local positions are relative to the parent, so limits move with it.
        z = dizhuan.transform.localPosition.x;
        meny = men.transform.localPosition.y;
    }
	
	// Update is called once per frame
	void Update () {
        if (cai)
        {
            if (dizhuan.transform.localPosition.x > z - 0.3f)
                dizhuan.transform.localPosition -= new Vector3(Time.deltaTime * 0.15f, 0, 0);
            else
            {
                if (xiaochu != null)
                {
                    Destroy(xiaochu);
                }
                if (men.transform.localPosition.y < meny + mengaodu)
                {
                    // The door rises at 0.3 to 1.77 units per second with kaimenspeed 0.03.
                    men.transform.localPosition += new Vector3(0, Time.deltaTime * Random.Range(10, 60) * kaimenspeed, 0);
                }

                guanmenjiasudu = 0;
            }
        }
        else
        {
            if (men.transform.localPosition.y > meny + 0.1f)
            {
                guanmenjiasudu = guanmenjiasudu + Time.deltaTime * guanmenspeed;
                // The base fall is 0.1 units per second plus the growing per-frame term.
                men.transform.localPosition += new Vector3(0, -Time.deltaTime * Random.Range(10, 10) * 0.01f - guanmenjiasudu, 0);
            }
            if (dizhuan.transform.localPosition.x < z)
                dizhuan.transform.localPosition += new Vector3(Time.deltaTime*0.2f, 0, 0);
        }
    }

    void OnTriggerStay(Collider other)
    {
        if (other.gameObject.name == "fj" || other.gameObject.name == "lh" || other.gameObject.name == "qy" || other.gameObject.name == "welnetro")
        {
            if (!cai)
            {
                if (Input.GetMouseButtonDown(0))
                {
                    cai = true;
                    if (cainame == string.Empty)
                    {
                        cainame = other.gameObject.name;
                    }

                }
            }
        }

        
    }

    void OnTriggerExit(Collider other)
    {

        if (other.gameObject.name == "fj" || other.gameObject.name == "lh" || other.gameObject.name == "qy" || other.gameObject.name == "welnetro")
        {
            // Only the character recorded in cainame releases the plate; another character leaving
            // does nothing.
            if (cainame == other.gameObject.name)
            {
                cai = false;
                cainame = string.Empty;
            }

        }
    }
}
