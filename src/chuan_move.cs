/*
 * Moves this object forward once every entry of suolian is gone, easing its speed toward speed. It
 * lights fire objects as the static chuanlife drops. It teleports fj onto itself after fj has
 * spent more than 3.5 s over 45 units away. chuanlife is shared static state and is reset to 70 in
 * Start.
 */
using UnityEngine;

public class chuan_move : MonoBehaviour {
    private float speedcc;
    public float speed = 1;
    public GameObject[] suolian;
    public GameObject fire1;
    public GameObject fire2;
    public GameObject fire3;
    public GameObject fire4;
    public GameObject fire5;
    public GameObject fire6;
	public GameObject tishikanshengzi;
    public GameObject chuantishi;

    private float tishitimecc;

    /// <summary>
    /// Because it is static, one value is shared by every instance; Start overwrites the 30
    /// initializer with 70.
    /// </summary>
    public static int chuanlife = 30;
    private float life = 100;
    public GameObject fj;
    public GameObject fl;
    private bool pd;

	// Use this for initialization
	void Start () {
        chuanlife = 70;
		if (fj == null)
        {
            fj = GameObject.Find("fj");
        }
    }

    public Texture2D xt_boss;
    public Texture2D xt_life;

    void OnGUI()
    {
        if (zhuangtai.dazhaoui)
        {
            return;
        }
        if (zhuangtai.ui)
        {
            return;
        }
        if (zhuangtai.duihuapd)
        {
            return;
        }
        if (zhuangtai.QTEpd)
        {
            return;
        }
        // Nothing is shown until the object has started moving, because speedcc stays 0 while any
        // suolian entry remains.
        if (speedcc == 0)
        {
            return;
        }

        float baibian = Screen.width * 1f / 1920 * 1f;

        if (Screen.width == 2560 && Screen.height == 1080)
        {
            baibian = 1;
        }

        if (Screen.width == 3440 && Screen.height == 1440)
        {
            baibian = 1.35f;
        }
    }
    // Update is called once per frame
    void Update () {
        pd = true;
        // Unity's bool conversion treats destroyed objects as gone, so pd ends true only when
        // every entry is null or destroyed; an empty array also counts as released.
        for (int i = 0; i < suolian.Length; i++)
        {
            if (suolian[i])
            {
                pd = false;
            }
        }

        if (pd)
        {
			if (tishikanshengzi)
			{
				tishikanshengzi.SetActive (false);
                xuetiao_zhujue.jiaohuui = false;
			}

            // Time.deltaTime*0.2 at 60 fps is about 0.0033, so each frame closes roughly 1/300 of
            // the gap between speedcc and speed.
            speedcc = Mathf.Lerp(speedcc, speed, Time.deltaTime * 0.2f);
            gameObject.transform.Translate(new Vector3(0,0, Time.deltaTime * speedcc),Space.Self);

            // Each threshold is checked on its own, and nothing here deactivates a fire, so once
            // lit it stays on; at chuanlife 45, fires 6, 2, 3 and 1 are active.
            if (chuanlife < 65)
            {
                fire6.SetActive(true);
            }
            if (chuanlife < 60)
            {
                fire2.SetActive(true);
            }
            if (chuanlife < 55)
            {
                fire3.SetActive(true);
            }
            if (chuanlife < 50)
            {
                fire1.SetActive(true);
            }
            if (chuanlife < 40)
            {
                fire5.SetActive(true);
            }
            if (chuanlife < 30)
            {
                fire4.SetActive(true);
            }

            // Comparing squared distance to 45*45 = 2025 avoids a square root. tishitimecc is only
            // reset after a teleport, so time spent outside the radius adds up across separate
            // trips.
            if (Vector3.SqrMagnitude(fj.transform.position - gameObject.transform.position) > 45 * 45)
            {
                chuantishi.SetActive(true);
                tishitimecc += Time.deltaTime;
                if (tishitimecc > 3.5f)
                {
                    fj.transform.position = gameObject.transform.position;
                    tishitimecc = 0;
                }
            }

        }

        // 1.428 maps the start value of 70 to about 100 (70 * 1.428 = 99.96), and negative results
        // clamp to 0.
        life = chuanlife * 1.428f;
        if (life < 0) {
            life = 0;
        }
    }
}
