/*
 * Spawns attack projectiles and toggles attached effect objects for a character, timed by the
 * current playback time of its attack animation clips. Each frame, while ZlxAnimation reports the
 * attack state, the attack chosen in ZlxAttack picks a clip whose time is checked against fixed
 * windows: inside one window an attached effect is shown, inside another prefabs are instantiated
 * once. The chufa latch, shared by every attack, keeps a spawn window from firing every frame
 * until the clip time leaves it. Outside the attack state the attached effects are hidden, and in
 * any state a positive yinshentime on ZlxCaozuo makes dust prefabs appear at a steady rate.
 */
using UnityEngine;

public class ZlxEffect : MonoBehaviour {
    /// <summary>
    /// One-shot latch shared by all attack cases: set when a window spawns, cleared only by a
    /// case's reset branch when the clip time falls outside its windows.
    /// </summary>
    bool chufa;
    public GameObject gongji1;
    public GameObject gongji1target;
    public GameObject gongji2;
    public GameObject gongji2target;

    public GameObject huo;
    public GameObject jiaxue;
    public GameObject zhadan;
    public GameObject zhadantarget;
    public GameObject gongji7;
    public GameObject yinshen;
    public GameObject gongji7target;

    public GameObject gongji8;
    public GameObject gongji9;
    public GameObject gongji9target;
    public GameObject jinghua_jiaxue;

    /// <summary>
    /// Prefab loaded once in Start and instantiated by the dust loop at the end of Update; Update
    /// relies on Start having run first.
    /// </summary>
    GameObject chenturun_tu;
    /// <summary>
    /// Accumulates 1.18 per second and spawns at 1, so dust appears about every 0.85 seconds while
    /// yinshentime is positive.
    /// </summary>
    float chentutime;
    /// <summary>
    /// Scratch rotation overwritten just before each Instantiate that uses it; it holds no state
    /// between spawns.
    /// </summary>
    Quaternion cc = new Quaternion();
    // Use this for initialization
    void Start () {
        chenturun_tu = Resources.Load("texiao/runchentu") as GameObject;
    }
	
	// Update is called once per frame
	void Update () {
		// Every branch fetches components with GetComponent each frame, so ZlxAnimation,
		// ZlxAttack, Animation and ZlxCaozuo are expected on this same object.
		if(gameObject.GetComponent<ZlxAnimation>().state == ZlxAnimation.Hero_State.attack)
        {
            switch(gameObject.GetComponent<ZlxAttack>().state)
            {
                case ZlxAttack.Hero_Attack.zhadan:
                    // Spawn window 0.69 to 0.86 s. Frame at 0.70 spawns and latches, 0.75 is
                    // skipped, 0.90 clears the latch. The bounds are strict, so at exactly 0.69 or
                    // 0.86 neither branch runs and the latch keeps its value.
                    if (gameObject.GetComponent<Animation>()["zhadan"].time > 0.69f && gameObject.GetComponent<Animation>()["zhadan"].time < 0.86f && !chufa)
                    {
                        chufa = true;
                        // Spawn rotation is the character's own rotation tilted 2 degrees further
                        // on the X axis.
                        Vector3 eulerAngles3 = transform.rotation.eulerAngles;
                        eulerAngles3 += new Vector3(2, 0, 0);
                        cc.eulerAngles = eulerAngles3;
                        GameObject v3 = Instantiate(zhadan, zhadantarget.transform.position + new Vector3(0, 0f, 0), cc);
                        // The spawned object receives the ZlxCaozuo target's GameObject and this
                        // character as its owner.
                        v3.GetComponent<Chuizireng>().target = gameObject.GetComponent<ZlxCaozuo>().target.gameObject;
                        v3.GetComponent<Chuizireng>().boss = gameObject;
                    }
                    else if (gameObject.GetComponent<Animation>()["zhadan"].time < 0.69f || gameObject.GetComponent<Animation>()["zhadan"].time > 0.86f)
                    {
                        chufa = false;
                    }
                    break;
                case ZlxAttack.Hero_Attack.attack4:
                    // The attached effect shows from 0.5 to 1.15 s; the spawn window opens just as
                    // it turns off.
                    if (gameObject.GetComponent<Animation>()["gongji04"].time >  0.5f && gameObject.GetComponent<Animation>()["gongji04"].time <  1.15f)
                    {
                        huo.SetActive(true);
                    }
                    else
                    {
                        huo.SetActive(false);
                    }
                    // One latched frame fires three projectiles from the same point.
                    if (gameObject.GetComponent<Animation>()["gongji04"].time > 1.15f && gameObject.GetComponent<Animation>()["gongji04"].time < 1.4f && !chufa)
                    {
                        chufa = true;
                        Vector3 eulerAngles4 = transform.rotation.eulerAngles;
                        eulerAngles4 += new Vector3(2, 0, 0);
                        cc.eulerAngles = eulerAngles4;
                        GameObject v4 = Instantiate(gongji2, gongji2target.transform.position + new Vector3(0, 0f, 0), cc);
                        v4.GetComponent<HouziQuantou>().guai = gameObject;
                        v4.transform.LookAt(gameObject.GetComponent<ZlxCaozuo>().target);
                        // After LookAt, only its pitch is kept, lowered by 12 degrees; yaw is
                        // reset to the character's yaw and roll to zero. The following copies use
                        // yaw offsets of +2.5 and -2.5 degrees, giving a three-way fan.
                        v4.transform.eulerAngles = new Vector3(v4.transform.eulerAngles.x - 12, eulerAngles4.y, 0);

                        GameObject v5 = Instantiate(gongji2, gongji2target.transform.position + new Vector3(0, 0f, 0), cc);
                        v5.GetComponent<HouziQuantou>().guai = gameObject;
                        v5.transform.LookAt(gameObject.GetComponent<ZlxCaozuo>().target);
                        v5.transform.eulerAngles = new Vector3(v5.transform.eulerAngles.x - 12, eulerAngles4.y + 2.5f, 0);

                        GameObject v6 = Instantiate(gongji2, gongji2target.transform.position + new Vector3(0, 0f, 0), cc);
                        v6.GetComponent<HouziQuantou>().guai = gameObject;
                        v6.transform.LookAt(gameObject.GetComponent<ZlxCaozuo>().target);
                        v6.transform.eulerAngles = new Vector3(v6.transform.eulerAngles.x - 12, eulerAngles4.y - 2.5f, 0);
                    }
                    else if (gameObject.GetComponent<Animation>()["gongji04"].time < 1.15f || gameObject.GetComponent<Animation>()["gongji04"].time > 1.4f)
                    {
                        chufa = false;
                    }
                    break;
                case ZlxAttack.Hero_Attack.attack5:
                    // The effect window, 0.76 to 1.33 s, overlaps the start of the spawn window at
                    // 1.3 s.
                    if (gameObject.GetComponent<Animation>()["gongji05"].time > 0.76f && gameObject.GetComponent<Animation>()["gongji05"].time < 1.33f)
                    {
                        huo.SetActive(true);
                    }
                    else
                    {
                        huo.SetActive(false);
                    }
                    if (gameObject.GetComponent<Animation>()["gongji05"].time > 1.3f && gameObject.GetComponent<Animation>()["gongji05"].time < 1.55f && !chufa)
                    {
                        chufa = true;
                        Vector3 eulerAngles5 = transform.rotation.eulerAngles;
                        eulerAngles5 += new Vector3(2, 0, 0);
                        cc.eulerAngles = eulerAngles5;
                        GameObject v7 = Instantiate(gongji2, gongji2target.transform.position + new Vector3(0, 0f, 0), cc);
                        v7.GetComponent<HouziQuantou>().guai = gameObject;
                        v7.transform.LookAt(gameObject.GetComponent<ZlxCaozuo>().target);
                        v7.transform.eulerAngles = new Vector3(v7.transform.eulerAngles.x - 12, eulerAngles5.y, 0);
                    }
                    else if (gameObject.GetComponent<Animation>()["gongji05"].time < 1.3f || gameObject.GetComponent<Animation>()["gongji05"].time > 1.55f)
                    {
                        chufa = false;
                    }
                    break;
                case ZlxAttack.Hero_Attack.attack6:
                    if (gameObject.GetComponent<Animation>()["gongji06"].time > 0.83f && gameObject.GetComponent<Animation>()["gongji06"].time < 1.66f)
                    {
                        huo.SetActive(true);
                    }
                    else
                    {
                        huo.SetActive(false);
                    }
                    // Three separate spawn windows, each firing once: 1.8 to 1.95, 2.05 to 2.2 and
                    // 2.33 to 2.45 s. Frames at 1.85, 2.0, 2.1, 2.25 and 2.4 give spawn, reset,
                    // spawn, reset, spawn, so three shots in all.
                    if (gameObject.GetComponent<Animation>()["gongji06"].time > 1.8f && gameObject.GetComponent<Animation>()["gongji06"].time < 1.95f && !chufa)
                    {
                        chufa = true;
                        Vector3 eulerAngles6 = transform.rotation.eulerAngles;
                        eulerAngles6 += new Vector3(2, 0, 0);
                        cc.eulerAngles = eulerAngles6;
                        GameObject v8 = Instantiate(gongji2, gongji2target.transform.position + new Vector3(0, 0f, 0), cc);
                        v8.GetComponent<HouziQuantou>().guai = gameObject;
                        v8.transform.LookAt(gameObject.GetComponent<ZlxCaozuo>().target);
                        v8.transform.eulerAngles = new Vector3(v8.transform.eulerAngles.x - 12, eulerAngles6.y, 0);
                    }
                    else if (gameObject.GetComponent<Animation>()["gongji06"].time > 2.05f && gameObject.GetComponent<Animation>()["gongji06"].time < 2.2f && !chufa)
                    {
                        chufa = true;
                        Vector3 eulerAngles7 = transform.rotation.eulerAngles;
                        eulerAngles7 += new Vector3(2, 0, 0);
                        cc.eulerAngles = eulerAngles7;
                        GameObject v9 = Instantiate(gongji2, gongji2target.transform.position + new Vector3(0, 0f, 0), cc);
                        v9.GetComponent<HouziQuantou>().guai = gameObject;
                        v9.transform.LookAt(gameObject.GetComponent<ZlxCaozuo>().target);
                        v9.transform.eulerAngles = new Vector3(v9.transform.eulerAngles.x - 12, eulerAngles7.y, 0);
                    }
                    else if (gameObject.GetComponent<Animation>()["gongji06"].time > 2.33f && gameObject.GetComponent<Animation>()["gongji06"].time < 2.45f && !chufa)
                    {
                        chufa = true;
                        Vector3 eulerAngles8 = transform.rotation.eulerAngles;
                        eulerAngles8 += new Vector3(2, 0, 0);
                        cc.eulerAngles = eulerAngles8;
                        GameObject v10 = Instantiate(gongji2, gongji2target.transform.position + new Vector3(0, 0f, 0), cc);
                        v10.GetComponent<HouziQuantou>().guai = gameObject;
                        v10.transform.LookAt(gameObject.GetComponent<ZlxCaozuo>().target);
                        v10.transform.eulerAngles = new Vector3(v10.transform.eulerAngles.x - 12, eulerAngles8.y, 0);
                    }
                    else if (gameObject.GetComponent<Animation>()["gongji06"].time < 1.8f ||
                             gameObject.GetComponent<Animation>()["gongji06"].time > 1.95f && gameObject.GetComponent<Animation>()["gongji06"].time < 2.05f ||
                             gameObject.GetComponent<Animation>()["gongji06"].time > 2.2f && gameObject.GetComponent<Animation>()["gongji06"].time < 2.33f ||
                             gameObject.GetComponent<Animation>()["gongji06"].time > 2.45f)
                    {
                        chufa = false;
                    }
                    break;
                case ZlxAttack.Hero_Attack.attack7:
                    // The effect is shown from the clip's start until 0.7 s.
                    if (gameObject.GetComponent<Animation>()["gongji07"].time < 0.7f)
                    {
                        huo.SetActive(true);
                    }
                    else
                    {
                        huo.SetActive(false);
                    }
                    if (gameObject.GetComponent<Animation>()["gongji07"].time > 0.55f && gameObject.GetComponent<Animation>()["gongji07"].time < 0.65f && !chufa)
                    {
                        chufa = true;
                        // This spawn takes the anchor's own rotation with no tilt, and its target
                        // comes from ZlxAnimation rather than ZlxCaozuo.
                        Vector3 eulerAngles9 = gongji7target.transform.rotation.eulerAngles;
                        cc.eulerAngles = eulerAngles9;
                        GameObject v11 = Instantiate(gongji7, gongji7target.transform.position + new Vector3(0, 0f, 0), cc);
                        v11.GetComponent<qigong>().target = gameObject.GetComponent<ZlxAnimation>().target;
                    }
                    else if (gameObject.GetComponent<Animation>()["gongji07"].time < 0.55f || gameObject.GetComponent<Animation>()["gongji07"].time > 0.65f)
                    {
                        chufa = false;
                    }
                    break;
                case ZlxAttack.Hero_Attack.attack8:
                    if (gameObject.GetComponent<Animation>()["gongji08"].time < 0.8f)
                    {
                        huo.SetActive(true);
                    }
                    else
                    {
                        huo.SetActive(false);
                    }
                    if (gameObject.GetComponent<Animation>()["gongji08"].time > 0.45f && gameObject.GetComponent<Animation>()["gongji08"].time < 0.6f && !chufa)
                    {
                        chufa = true;
                        Vector3 eulerAngles10 = transform.rotation.eulerAngles;
                        // Pitched 90 degrees up from the character's rotation and spawned 1.25
                        // units above the character's position.
                        eulerAngles10 += new Vector3(-90f, 0, 0);
                        cc.eulerAngles = eulerAngles10;
                        Instantiate(yinshen, transform.position + new Vector3(0, 1.25f, 0), cc);
                    }
                    else if (gameObject.GetComponent<Animation>()["gongji08"].time < 0.45f || gameObject.GetComponent<Animation>()["gongji08"].time > 0.6f)
                    {
                        chufa = false;
                    }
                    // Past 0.5 s, yinshentime is set to 5 only when it is not already positive, so
                    // an active timer is not topped up again each frame; while positive it drives
                    // the dust loop below.
                    if (gameObject.GetComponent<Animation>()["gongji08"].time > 0.5f && gameObject.GetComponent<ZlxCaozuo>().yinshentime <= 0)
                    {
                        gameObject.GetComponent<ZlxCaozuo>().yinshentime = 5;
                    }
                    break;
                case ZlxAttack.Hero_Attack.attack9:
                    // This case toggles jiaxue rather than the flame effect used by the other
                    // attacks.
                    if (gameObject.GetComponent<Animation>()["gongji09"].time < 0.6f)
                    {
                        jiaxue.SetActive(true);
                    }
                    else
                    {
                        jiaxue.SetActive(false);
                    }
                    if (gameObject.GetComponent<Animation>()["gongji09"].time > 0.35f && gameObject.GetComponent<Animation>()["gongji09"].time < 0.53f && !chufa)
                    {
                        chufa = true;
                        // Fifteen copies per trigger. Integer Random.Range excludes its maximum,
                        // so each axis offset is -5 to 4 times 0.2, that is -1.0 to 0.8 units.
                        for (int i = 0; i < 15; i++)
                        {
                            GameObject v12 = Instantiate(jinghua_jiaxue, gongji9target.transform.position + new Vector3(Random.Range(-5, 5) * 0.2f, Random.Range(-5, 5) * 0.2f, Random.Range(-5, 5) * 0.2f), gameObject.transform.rotation);
                            // Each Euler angle is a whole number from 0 to 349.
                            v12.transform.eulerAngles = new Vector3(Random.Range(0, 350), Random.Range(0, 350), Random.Range(0, 350));
                            // Copies without jinghua_move are still spawned, just without a
                            // target.
                            if(v12.GetComponent<jinghua_move>())
                            {
                                // The target is taken through the ZlxCaozuo target's
                                // PersonAnimation_nan1 component and its target_guai field.
                                v12.GetComponent<jinghua_move>().target = gameObject.GetComponent<ZlxCaozuo>().target.GetComponent<PersonAnimation_nan1>().target_guai;
                            }                            
                        }

                    }
                    else if (gameObject.GetComponent<Animation>()["gongji09"].time < 0.35f || gameObject.GetComponent<Animation>()["gongji09"].time > 0.53f)
                    {
                        chufa = false;
                    }
                    break;
                case ZlxAttack.Hero_Attack.attack11:
                    // Only toggles an attached object from 0.5 to 1.28 s; it spawns nothing and
                    // leaves the latch alone.
                    if (gameObject.GetComponent<Animation>()["gongji11"].time > 0.5f && gameObject.GetComponent<Animation>()["gongji11"].time < 1.28f)
                    {
                        gongji1.SetActive(true);
                    }
                    else
                    {
                        gongji1.SetActive(false);
                    }
                    break;
            }

        }
        else
        {
            // Each effect is hidden only if its reference is set, since Unity objects test false
            // when unassigned or destroyed.
            if(huo)
            {
                huo.SetActive(false);
            }
            if (jiaxue)
            {
                jiaxue.SetActive(false);
            }
            if (gongji1)
            {
                gongji1.SetActive(false);
            }
        }
        // Runs every frame regardless of attack state, so the dust continues after the attack ends
        // while the timer is positive.
        if (gameObject.GetComponent<ZlxCaozuo>().yinshentime > 0)
        {
            chentutime += Time.deltaTime * 1.18f;
            // Example: at 60 frames per second each frame adds about 0.0197, so the counter passes
            // 1 after about 51 frames and resets to zero, dropping any excess.
            if (chentutime > 1)
            {
                chentutime = 0;
                Vector3 eulerAngles = transform.rotation.eulerAngles;
                // Random whole-degree yaw from 0 to 359 is added to the character's rotation.
                eulerAngles += new Vector3(0, Random.Range(0, 360), 0);
                cc.eulerAngles = eulerAngles;
                // Vertical offset runs from -0.181 to -0.279 units, since Random.Range(1, 100)
                // returns 1 to 99.
                GameObject v = Instantiate(chenturun_tu, transform.position + new Vector3(0, -0.18f - Random.Range(1, 100) * 0.001f, 0), cc);
            }
            
        }
	}
}
