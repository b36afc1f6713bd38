/*
 * Sets up and runs a scene that holds two player objects, fj and fj_wanjia, and a list of enemy
 * objects, and draws two life bars. Start resets some static zhuangtai values and the weapon
 * fields, loads the bar textures and primes each enemy's look_yadianna_time at 10. Every eighth
 * frame, Update advances that timer for each enemy of the five handled kinds and, once it passes
 * 1.58, points the enemy at whichever player is nearer within 12 units. A hit flagged through
 * PersonAttack_nan1.dazhong or fj_wanjia_dazhong pushes the timer of an enemy targeting that
 * player back to -8. OnGUI draws the two bars from the static life_duiyoubs values.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class dilaojingsu : MonoBehaviour {
    private bool lianwang;
    public GameObject fj;
    public GameObject fj_wanjia;
    public  GameObject[] guaiobj;
    /// <summary>
    /// Static flag set from outside. Update clears it at the first enemy it finds that has a
    /// target, so only that enemy sees it in a pass.
    /// </summary>
    public     static bool fj_wanjia_dazhong = false;
    /// <summary>
    /// Fill fraction for the first bar, read by OnGUI: 1 draws the full width factor, 0.5 draws
    /// half of it. life_duiyoubs1 does the same for the second bar.
    /// </summary>
    public static float life_duiyoubs=0;
    public static float life_duiyoubs1=0;
    public GameObject kongqiqiang;
    private float kongqiqiang_timepd=0;
    private Texture life_di, life1;
    public GUISkin skin;
    /// <summary>
    /// Base position of the bars in 1920-wide pixels, multiplied by the scale s in OnGUI.
    /// </summary>
    private   float x=83.8f,y=180;
    private void Start () {
        zhuangtai.hard = 4;
        zhuangtai.fjwuqi = 0;
        zhuangtai.meimeipd = false;
        // Both player objects get the same weapon value as zhuangtai.fjwuqi.
        fj.GetComponent<PersonAnimation_nan1>().wuqicc = 0;
        fj_wanjia.GetComponent<PersonAnimation_nan1>().wuqicc = 0;
        life_di = Resources.Load("uinew/dinew") as Texture;
        life1 = Resources.Load("uinew/hong") as Texture;
        // The enemy kind is chosen by the first Animation component type found, in the order Xlx,
        // Zlx, Garrovel, Gou, Fj. An object with none of these is skipped here and in Update.
        for (int i=0;i<guaiobj.Length;i++)
        {
            if (guaiobj[i])
            {
                if (guaiobj[i].GetComponent<XlxAnimation>())
                {
                    // A start value of 10 is already above the 1.58 threshold Update checks, so a
                    // nearby enemy can retarget on its first check.
                    guaiobj[i].GetComponent<XlxCaozuo>().look_yadianna_time =10;
                }
                else if (guaiobj[i].GetComponent<ZlxAnimation>())
                {
                    guaiobj[i].GetComponent<ZlxCaozuo>().look_yadianna_time = 10;
                }
                else if (guaiobj[i].GetComponent<GarrovelAnimation>())
                {
                    guaiobj[i].GetComponent<GarrovelCaozuo>().look_yadianna_time = 10;
                }
                else if (guaiobj[i].GetComponent<GouAnimation>())
                {
                    guaiobj[i].GetComponent<GouCaozuo>().look_yadianna_time = 10;
                }
                else if (guaiobj[i].GetComponent<FjAnimation>())
                {
                    guaiobj[i].GetComponent<FjCaozuo>().look_yadianna_time = 10;
                }
            }
        }
    }
	void Update () {
        // The check runs once per 8 frames, and each pass touches every enemy.
        if (Time.frameCount % 8 == 0)
        {
            for (int i=0;i<guaiobj.Length;i++)
            {
                // Enemies that are null, inactive, or under an inactive parent are skipped. The
                // parent test needs each enemy to have a parent transform.
                if (guaiobj[i] && guaiobj[i].activeSelf&&guaiobj[i].transform.parent.gameObject.activeSelf)
                {
                    // Squared distances avoid a square root; 144 in the tests below means 12
                    // units.
                    float sqr = (guaiobj[i].transform.position - fj.transform.position).sqrMagnitude;
                    float sqrwj = (guaiobj[i].transform.position - fj_wanjia.transform.position).sqrMagnitude;
                    // All five kind branches below run the same steps on their own Caozuo and
                    // Animation components.
                    if (guaiobj[i].GetComponent<XlxAnimation>())
                    {
                        // When the dazhong flag is set and this enemy's target is the object named
                        // "fj", its retarget timer drops to -8.
                        if (PersonAttack_nan1.dazhong && guaiobj[i].GetComponent<XlxCaozuo>().target.gameObject&&guaiobj[i].GetComponent<XlxCaozuo>().target.gameObject.name == "fj")
                        {
                            guaiobj[i].GetComponent<XlxCaozuo>().look_yadianna_time = -8;
                        }
                        // The flag is cleared as soon as any enemy with a target reads it, even
                        // when that enemy's target is not "fj_wanjia(Clone)".
                        if (fj_wanjia_dazhong &&guaiobj[i].GetComponent<XlxCaozuo>().target.gameObject)
                        {
                            fj_wanjia_dazhong = false;
                            if (guaiobj[i].GetComponent<XlxCaozuo>().target.gameObject.name== "fj_wanjia(Clone)")
                            {
                                guaiobj[i].GetComponent<XlxCaozuo>().look_yadianna_time = -8;
                            }
                        }
                        // Time.deltaTime * 8 stands for the time since the last pass, which ran 8
                        // frames earlier. The extra 2 makes the timer rise at twice real time, so
                        // going from -8 past 1.58 takes 9.58 / 2 ≈ 4.8 s.
                        guaiobj[i].GetComponent<XlxCaozuo>().look_yadianna_time += Time.deltaTime * 2 * 8;
                        // The nearer player wins only if it is within 12 units and strictly
                        // nearer. If both distances are equal, neither branch runs: at 10 units to
                        // fj and 13 to fj_wanjia (100 against 169), fj is chosen.
                        if (sqr < 144 && sqr < sqrwj)
                        {
                            // No switch is made to a player whose PersonHit_nan1 state is die,
                            // die1 or zhanbai2.
                            if (guaiobj[i].GetComponent<XlxCaozuo>().look_yadianna_time > 1.58f && fj.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.die && fj.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.die1&& fj.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.zhanbai2)
                            {
                                // Resetting to -8 after a switch keeps the enemy on its new target
                                // for about 4.8 s before it can switch again.
                                guaiobj[i].GetComponent<XlxCaozuo>().look_yadianna_time = -8;
                                // The target goes to both the Caozuo and the Animation component
                                // so the two agree.
                                guaiobj[i].GetComponent<XlxCaozuo>().target = fj.transform;
                                guaiobj[i].GetComponent<XlxAnimation>().target = fj.transform;
                            }
                        }
                        else if (sqrwj < 144 && sqrwj < sqr)
                        {
                            // The same rule as above, applied to fj_wanjia.
                            if (guaiobj[i].GetComponent<XlxCaozuo>().look_yadianna_time > 1.58f && fj_wanjia.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.die&& fj_wanjia.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.die1&& fj_wanjia.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.zhanbai2)
                            {
                                guaiobj[i].GetComponent<XlxCaozuo>().look_yadianna_time = -8;
                                guaiobj[i].GetComponent<XlxCaozuo>().target = fj_wanjia.transform;
                                guaiobj[i].GetComponent<XlxAnimation>().target = fj_wanjia.transform;
                            }
                        }
                    }
                    else if (guaiobj[i].GetComponent<ZlxAnimation>())
                    {

                        // The same steps as the Xlx branch, for Zlx components.
                        if (PersonAttack_nan1.dazhong && guaiobj[i].GetComponent<ZlxCaozuo>().target.gameObject && guaiobj[i].GetComponent<ZlxCaozuo>().target.gameObject.name == "fj")
                        {
                            guaiobj[i].GetComponent<ZlxCaozuo>().look_yadianna_time = -8;
                        }
                        if (fj_wanjia_dazhong && guaiobj[i].GetComponent<ZlxCaozuo>().target.gameObject)
                        {
                            fj_wanjia_dazhong = false;
                            if (guaiobj[i].GetComponent<ZlxCaozuo>().target.gameObject.name == "fj_wanjia(Clone)")
                            {
                                guaiobj[i].GetComponent<ZlxCaozuo>().look_yadianna_time = -8;
                            }
                        }
                        guaiobj[i].GetComponent<ZlxCaozuo>().look_yadianna_time += Time.deltaTime * 2 * 8;
                        if (sqr < 144 && sqr < sqrwj)
                        {
                            if (guaiobj[i].GetComponent<ZlxCaozuo>().look_yadianna_time > 1.58f && fj.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.die&& fj.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.die1&& fj.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.zhanbai2)
                            {
                                guaiobj[i].GetComponent<ZlxCaozuo>().look_yadianna_time = -8;
                                guaiobj[i].GetComponent<ZlxCaozuo>().target = fj.transform;
                                guaiobj[i].GetComponent<ZlxAnimation>().target = fj.transform;
                            }
                        }
                        else if (sqrwj < 144 && sqrwj < sqr)
                        {
                            if (guaiobj[i].GetComponent<ZlxCaozuo>().look_yadianna_time > 1.58f && fj_wanjia.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.die&& fj_wanjia.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.die1&& fj_wanjia.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.zhanbai2)
                            {
                                guaiobj[i].GetComponent<ZlxCaozuo>().look_yadianna_time = -8;
                                guaiobj[i].GetComponent<ZlxCaozuo>().target = fj_wanjia.transform;
                                guaiobj[i].GetComponent<ZlxAnimation>().target = fj_wanjia.transform;
                            }
                        }
                    }
                    else if (guaiobj[i].GetComponent<GarrovelAnimation>())
                    {

                        // The same steps as the Xlx branch, for Garrovel components.
                        if (PersonAttack_nan1.dazhong && guaiobj[i].GetComponent<GarrovelCaozuo>().target.gameObject && guaiobj[i].GetComponent<GarrovelCaozuo>().target.gameObject.name == "fj")
                        {
                            guaiobj[i].GetComponent<GarrovelCaozuo>().look_yadianna_time = -8;
                        }
                        if (fj_wanjia_dazhong && guaiobj[i].GetComponent<GarrovelCaozuo>().target.gameObject)
                        {
                            fj_wanjia_dazhong = false;
                            if (guaiobj[i].GetComponent<GarrovelCaozuo>().target.gameObject.name == "fj_wanjia(Clone)")
                            {
                                guaiobj[i].GetComponent<GarrovelCaozuo>().look_yadianna_time = -8;
                            }
                        }
                        guaiobj[i].GetComponent<GarrovelCaozuo>().look_yadianna_time += Time.deltaTime * 2 * 8;
                        if (sqr < 144 && sqr < sqrwj)
                        {
                            if (guaiobj[i].GetComponent<GarrovelCaozuo>().look_yadianna_time > 1.58f && fj.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.die&& fj.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.die1&& fj.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.zhanbai2)
                            {
                                guaiobj[i].GetComponent<GarrovelCaozuo>().look_yadianna_time = -8;
                                guaiobj[i].GetComponent<GarrovelCaozuo>().target = fj.transform;
                                guaiobj[i].GetComponent<GarrovelAnimation>().target = fj.transform;
                            }
                        }
                        else if (sqrwj < 144 && sqrwj < sqr)
                        {
                            if (guaiobj[i].GetComponent<GarrovelCaozuo>().look_yadianna_time > 1.58f && fj_wanjia.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.die&& fj_wanjia.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.die1&& fj_wanjia.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.zhanbai2)
                            {
                                guaiobj[i].GetComponent<GarrovelCaozuo>().look_yadianna_time = -8;
                                guaiobj[i].GetComponent<GarrovelCaozuo>().target = fj_wanjia.transform;
                                guaiobj[i].GetComponent<GarrovelAnimation>().target = fj_wanjia.transform;
                            }
                        }
                    }
                    else if (guaiobj[i].GetComponent<GouAnimation>())
                    {

                        // The same steps as the Xlx branch, for Gou components.
                        if (PersonAttack_nan1.dazhong && guaiobj[i].GetComponent<GouCaozuo>().target.gameObject && guaiobj[i].GetComponent<GouCaozuo>().target.gameObject.name == "fj")
                        {
                            guaiobj[i].GetComponent<GouCaozuo>().look_yadianna_time = -8;
                        }
                        if (fj_wanjia_dazhong && guaiobj[i].GetComponent<GouCaozuo>().target.gameObject)
                        {
                            fj_wanjia_dazhong = false;
                            if (guaiobj[i].GetComponent<GouCaozuo>().target.gameObject.name == "fj_wanjia(Clone)")
                            {
                                guaiobj[i].GetComponent<GouCaozuo>().look_yadianna_time = -8;
                            }
                        }
                        guaiobj[i].GetComponent<GouCaozuo>().look_yadianna_time += Time.deltaTime * 2 * 8;
                        if (sqr < 144 && sqr < sqrwj)
                        {
                            if (guaiobj[i].GetComponent<GouCaozuo>().look_yadianna_time > 1.58f && fj.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.die&& fj.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.die1&& fj.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.zhanbai2)
                            {
                                guaiobj[i].GetComponent<GouCaozuo>().look_yadianna_time = -8;
                                guaiobj[i].GetComponent<GouCaozuo>().target = fj.transform;
                                guaiobj[i].GetComponent<GouAnimation>().target = fj.transform;
                            }
                        }
                        else if (sqrwj < 144 && sqrwj < sqr)
                        {
                            if (guaiobj[i].GetComponent<GouCaozuo>().look_yadianna_time > 1.58f && fj_wanjia.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.die&& fj_wanjia.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.die1&& fj_wanjia.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.zhanbai2)
                            {
                                guaiobj[i].GetComponent<GouCaozuo>().look_yadianna_time = -8;
                                guaiobj[i].GetComponent<GouCaozuo>().target = fj_wanjia.transform;
                                guaiobj[i].GetComponent<GouAnimation>().target = fj_wanjia.transform;
                            }
                        }
                    }
                    else if (guaiobj[i].GetComponent<FjAnimation>())
                    {
                        // The same steps as the Xlx branch, for Fj components.
                        if (PersonAttack_nan1.dazhong && guaiobj[i].GetComponent<FjCaozuo>().target.gameObject&&guaiobj[i].GetComponent<FjCaozuo>().target.gameObject.name == "fj")
                        {
                            guaiobj[i].GetComponent<FjCaozuo>().look_yadianna_time = -8;
                        }
                        if (fj_wanjia_dazhong && guaiobj[i].GetComponent<FjCaozuo>().target.gameObject)
                        {
                            fj_wanjia_dazhong = false;
                            if (guaiobj[i].GetComponent<FjCaozuo>().target.gameObject.name == "fj_wanjia(Clone)")
                            {
                                guaiobj[i].GetComponent<FjCaozuo>().look_yadianna_time = -8;
                            }
                        }
                        guaiobj[i].GetComponent<FjCaozuo>().look_yadianna_time += Time.deltaTime * 2 * 8;
                        if (sqr < 144 && sqr < sqrwj)
                        {
                            if (guaiobj[i].GetComponent<FjCaozuo>().look_yadianna_time > 1.58f && fj.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.die&& fj.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.die1&& fj.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.zhanbai2)
                            {
                                guaiobj[i].GetComponent<FjCaozuo>().look_yadianna_time = -8;
                                guaiobj[i].GetComponent<FjCaozuo>().target = fj.transform;
                                guaiobj[i].GetComponent<FjAnimation>().target = fj.transform;
                            }
                        }
                        else if (sqrwj < 144 && sqrwj < sqr)
                        {
                            if (guaiobj[i].GetComponent<FjCaozuo>().look_yadianna_time > 1.58f && fj_wanjia.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.die&& fj_wanjia.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.die1&& fj_wanjia.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.zhanbai2)
                            {
                                guaiobj[i].GetComponent<FjCaozuo>().look_yadianna_time = -8;
                                guaiobj[i].GetComponent<FjCaozuo>().target = fj_wanjia.transform;
                                guaiobj[i].GetComponent<FjAnimation>().target = fj_wanjia.transform;
                            }
                        }
                    }
                }
            }
        }
    }
    void OnGUI()
    {
        // No bars are drawn while gamenum is 4 or while the duihuapd, QTEpd or ui flags are set.
        if (maincc.gamenum == 4)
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
        if (zhuangtai.ui)
        {
            return;
        }
        // Scale follows screen width against 1920: 1280 wide gives about 0.667.
        float s=Screen.width * 1f / 1920 * 1f;
        // Two wide resolutions get fixed scales instead of width/1920: 2560x1080 uses 1 (not
        // 1.333) and 3440x1440 uses 1.35 (not about 1.79).
        if (Screen.width == 2560 && Screen.height == 1080)
        {
            s = 1f;
        }
        if (Screen.width == 3440 && Screen.height == 1440)
        {
            s = 1.35f;
        }
        Color txtColor = Color.white;
        Color o = Color.black;
        GUI.skin = skin;
        // At s = 1 the label box starts at (101.8, 150.2).
        Rect rect =new Rect( x * s + 18 * s, y * s - 1.8f * s - 28 * s, 580 * s, 80 * s);
        MakeStroke(rect, "玩家", txtColor, o, 1.18f);
        // At s = 1 the background starts at x 151.7, y 152. Its size is half the texture width
        // times 1.18, and 0.58 of its height.
        GUI.DrawTexture(new Rect(x * s - 5.9f * s - 3 * s + 76.8f * s, y * s - 28 * s, life_di.width * s * 1.18f * 0.5f, life_di.height * s * 0.58f), life_di);
        // The fill sits 11 px right of and 5.18 px below the background. Its width uses the same
        // 1.18 * 0.5 factor times life_duiyoubs, so at 0 it has no width.
        GUI.DrawTexture(new Rect(x * s - 5.9f * s + 8 * s + 76.8f * s, y * s + 5.18f * s - 28 * s, life1.width * s * (life_duiyoubs * 118 * 0.01f) * 0.5f, life1.height * s * 0.58f), life1);
        // The second row repeats the first 38 px lower (scaled) and reads life_duiyoubs1.
        rect = new Rect(x * s + 18 * s, y * s - 1.8f * s-28*s + 38*s, 580 * s, 80 * s);
        MakeStroke(rect, "玩家", txtColor, o, 1.18f);
        GUI.DrawTexture(new Rect(x * s - 5.9f * s - 3 * s + 76.8f * s, y * s - 28 * s + 38*s, life_di.width * s * 1.18f * 0.5f, life_di.height * s * 0.58f), life_di);
        GUI.DrawTexture(new Rect(x * s - 5.9f * s + 8 * s + 76.8f * s, y * s + 5.18f * s - 28 * s + 38 * s, life1.width * s * (life_duiyoubs1 * 118 * 0.01f) * 0.5f, life1.height * s * 0.58f), life1);
    }
    /// <summary>
    /// Fakes an outline by drawing the text four times in the outline color, shifted up, down, left
    /// and right by outlineWidth, and then once in the text color at the original spot.
    /// </summary>
    private void MakeStroke(Rect position, string txt, Color txtColor, Color outlineColor, float outlineWidth)
    {
        position.y -= outlineWidth;
        GUI.color = outlineColor;
        GUI.Label(position, txt);
        // Each shift is undone right after its pair of draws, so the final label lands at the
        // unshifted position.
        position.y += outlineWidth * 2;
        GUI.Label(position, txt);
        position.y -= outlineWidth;

        position.x -= outlineWidth;
        GUI.Label(position, txt);
        position.x += outlineWidth * 2;
        GUI.Label(position, txt);
        position.x -= outlineWidth;

        // GUI.color stays at txtColor after return, so later GUI draws in the same OnGUI call are
        // tinted with it.
        GUI.color = txtColor;
        GUI.Label(position, txt);
    }
}
