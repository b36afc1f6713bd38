/*
 * Moves and turns a follow camera each frame in LateUpdate and, in one mode, draws a lock-on
 * marker and a health bar over the current target in OnGUI. Static flags such as lookcc, layuan,
 * mohu and zhuanxiang are public, can be set by other code and are read on every frame; layuan and
 * mohu count down their own timers and clear themselves. LateUpdate picks a mode from lookcc: 1
 * trails person and applies stick or mouse yaw and pitch, 2 glides toward xiangjipos1 while facing
 * xiangjirot1, and 3 (only when person is named "fj") keeps the view turned toward bossrot. Mode 3
 * falls back to mode 1 when bossrot is missing or the player enters certain hit states. OnGUI
 * draws only in mode 3 with maincc.gamenum 2, and it uses the textures that Start loads.
 */
using UnityEngine;
using DG.Tweening;

public class MouseLook_gou : MonoBehaviour
{
    /// <summary>
    /// Camera mode that LateUpdate switches on (1, 2 or 3). Every instance's Start overwrites it
    /// with its own lookcc1, and mode 3 resets it to 1 in some hit states.
    /// </summary>
    public static int lookcc = 1;
    /// <summary>
    /// Inspector copy of the mode. Start copies it into the static lookcc, and mode 3 resets it to
    /// 1 together with lookcc.
    /// </summary>
    public int lookcc1 = 1;
    /// <summary>
    /// When true in mode 1, the camera slerps toward renrot once the right stick has been idle long
    /// enough (see youyaoganlefttime).
    /// </summary>
    public static bool zhuanxiang;
    /// <summary>
    /// Seconds that auto-turning has been pending. The turn starts once this passes 0.025. An
    /// attack state sets it to 0.21, so the turn starts in the same frame.
    /// </summary>
    private float zhuanxiangtime;
    private bool lookguaikaiguan;
    /// <summary>
    /// Scales the FOV target used while layuan is set: 47 + 10 * layuanfx, which is 57 degrees at
    /// the default of 1.
    /// </summary>
    public static float layuanfx = 1.0f;
    public static bool lookboss;
    /// <summary>
    /// Radial blur strength while mohu is set. The applied amount is mohufx * 0.6, which is 0.018
    /// at the default.
    /// </summary>
    public static float mohufx = 0.03f;

    public enum RotationAxes
    {
        MouseXAndY = 0,
        MouseX = 1,
        MouseY = 2,
    }

    public RotationAxes axes = RotationAxes.MouseXAndY;
    /// <summary>
    /// Yaw gain. LateUpdate multiplies it by the settings sensitivity and by 2.18 for stick input
    /// or 1.18 for mouse input.
    /// </summary>
    public float sensitivityX = 15f;
    /// <summary>
    /// Pitch gain. LateUpdate multiplies it by the settings sensitivity and by 1.8 for stick input
    /// or 1.08 for mouse input.
    /// </summary>
    public float sensitivityY = 15f;
    public float minimumX = -360f;
    public float maximumX = 360f;
    /// <summary>
    /// Start overwrites this pitch limit and maximumY with -45 and 45, so inspector values for them
    /// do not survive.
    /// </summary>
    public float minimumY = -60f;
    public float maximumY = 60f;

    /// <summary>
    /// Pitch offset in degrees that is added to a base pitch of 8.8 in mode 1 or 15.8 in mode 3. It
    /// is clamped to minimumY..maximumY and eased back toward 0 when there is no input.
    /// </summary>
    float rotationY = 0f;
    public GameObject person;
    float y;
    /// <summary>
    /// While true, LateUpdate eases the field of view toward the layuanfx target. layuantime grows
    /// at twice real time and the flag clears after it passes 3, so the effect lasts about 1.5
    /// seconds.
    /// </summary>
    public static bool layuan;
    /// <summary>
    /// While true, the main camera's CC_RadialBlur is enabled. mohutime grows at twice real time
    /// and the flag clears after 2.2, which is about 1.1 seconds.
    /// </summary>
    public static bool mohu;
    private float mohutime;
    public static bool fanzhuan;
    private float fanzhuantime;
    private Transform target_ren;
    /// <summary>
    /// Reset to 0 by a right-stick press and increased by deltaTime in mode 3. The mode 3 turning
    /// checks compare it against -1.5.
    /// </summary>
    private float rotatetime;
    private float fuzhitimecc;
    private float zhuanxiangtime_new;
    public static float layuantime;

    /// <summary>
    /// Follow-lerp rate. Each mode ramps it up by movespeed per second toward a cap (3.3 or 6), and
    /// any value above 33 is first reset to 0 so the ramp restarts from zero.
    /// </summary>
    public float moveguodu = 8f;
    public float movespeed = 10f;
    /// <summary>
    /// Slerp rate for automatic turning. Mode 1 picks it from the left stick's vertical axis, and
    /// mode 2 creeps it toward 1.5.
    /// </summary>
    public float roteguodu = 1.5f;
    /// <summary>
    /// Largest distance, in units, that mode 2 moves from the player's head point toward
    /// xiangjipos1 when it builds its target position.
    /// </summary>
    public float xiangjibili = 2f;
    public GameObject gameobjectxj;
    public Texture life_di;
    public Texture life1;
    /// <summary>
    /// Extra alpha factor for the health bar. For example, the background drawn at 0.75 * 0.75 ends
    /// up at 0.5625 opacity.
    /// </summary>
    private float xuetiaotoumingdu = 0.75f;
    private float timeyanshi;
    private Texture suoding;
    public GameObject renrot_fj;
    public GameObject renrot_fl;
    /// <summary>
    /// Point that the auto-turn and the right-stick recenter aim at. LateUpdate replaces it with
    /// renrot_fj whenever zhuangtai.fjwuqi is 0, 1, 2, 3 or 5.
    /// </summary>
    public GameObject renrot;
    public GameObject xiangjipos1;
    public GameObject xiangjirot1;
    public GameObject bossrot;
    private Transform guairot_new;
    /// <summary>
    /// Recenter countdown. A right-stick press sets it to 1 and it falls by 2 per second, so the
    /// recenter slerp runs for about 0.5 seconds.
    /// </summary>
    private float r3pd;
    /// <summary>
    /// Position of renrot captured at the right-stick press. Only its x and z are used, so the
    /// recenter keeps aiming at where renrot was at that moment.
    /// </summary>
    private Vector3 renrotcc = new Vector3();
    private bool LTRT_pd;
    private float qtetime;
    /// <summary>
    /// Idle timer for vertical stick input. It is set to 1.1 and falls by 0.38 per second, so pitch
    /// starts easing back to level after about 2.9 idle seconds.
    /// </summary>
    private float youyaoganuptime;
    /// <summary>
    /// Idle timer for horizontal stick input. It is set to 1.2 and falls by 0.88 per second, so the
    /// auto-turn waits about 1.36 seconds after the stick is released.
    /// </summary>
    private float youyaoganlefttime;
    private float anshoubing = 10f;
    /// <summary>
    /// Smoothed yaw change in degrees that is added to the camera's local yaw once per frame in
    /// mode 1.
    /// </summary>
    private float gdcc;
    private GameObject xiangjicube;

    /// <summary>
    /// When true in mode 2, the rates are fixed at moveguodu 8 and roteguodu 3 instead of ramping.
    /// </summary>
    public bool looknpcpd;

    /// <summary>
    /// Copies the inspector mode into the static one, hides the marker cube if the scene has one,
    /// loads the marker and health-bar textures by resource path, and narrows the pitch range to
    /// ±45 degrees.
    /// </summary>
    void Start()
    {
        lookcc = lookcc1;
        // GameObject.Find returns null when no object has this name, and the if below then skips
        // hiding it.
        xiangjicube = GameObject.Find("xiangjiCube");
        if (xiangjicube)
        {
            xiangjicube.GetComponent<Renderer>().enabled = false;
        }
        // Resources.Load combined with "as Texture" gives null when the asset is missing or is not
        // a texture.
        suoding = Resources.Load("ui/suoding") as Texture;
        life_di = Resources.Load("ui/life_di") as Texture;
        life1 = Resources.Load("ui/life1") as Texture;
        minimumY = -45f;
        maximumY = 45f;
    }

    /// <summary>
    /// Called by Unity possibly several times per frame. It draws nothing when either zhuangtai.ui
    /// or zhuangtai.buxianshi_ui is set.
    /// </summary>
    void OnGUI()
    {
        if (zhuangtai.ui)
        {
            return;
        }
        if (zhuangtai.buxianshi_ui)
        {
            return;
        }
        // Drawing needs mode 3, a PersonAnimation_nan1 on person with a non-null target_guai, a
        // bossrot, maincc.gamenum equal to 2 and maincc.guagou false.
        if (lookcc == 3 && person.GetComponent<PersonAnimation_nan1>() && person.GetComponent<PersonAnimation_nan1>().target_guai && bossrot && maincc.gamenum == 2 && !maincc.guagou)
        {
            // Vertical offset above the target, chosen by which behaviour component the target
            // has. The first matching branch wins. A ShadanCaozuo whose zhonglei is neither 10 nor
            // 11 keeps the default of 1.5.
            float cha = 1.5f;
            // Scale relative to a 1920-pixel-wide screen. For example, a 1280-wide screen gives
            // 0.667, so a 22-pixel marker is drawn about 14.7 pixels wide.
            float scl = Screen.width * 1f / 1920f * 1.0f;
            if (person.GetComponent<PersonAnimation_nan1>().target_guai.GetComponent<TaldenixCaozuo>())
            {
                  cha = 1.5f;
            }

            else if (person.GetComponent<PersonAnimation_nan1>().target_guai.GetComponent<BTaldenixCaozuo>())
            {
                  cha = 1.8f;
            }
            
            else if (person.GetComponent<PersonAnimation_nan1>().target_guai.GetComponent<GouCaozuo>())
            {
                  cha = 0.58f;
            }
            else if (person.GetComponent<PersonAnimation_nan1>().target_guai.GetComponent<BianfuCaozuo>())
            {
                  cha = 1.3f;
            }
            else if (person.GetComponent<PersonAnimation_nan1>().target_guai.GetComponent<NvyaoCaozuo>())
           {
                cha= 1.8f;
            }
            else if (person.GetComponent<PersonAnimation_nan1>().target_guai.GetComponent<XlxCaozuo>())
           {
                cha= 1.5f;
            }
            else if (person.GetComponent<PersonAnimation_nan1>().target_guai.GetComponent<ZlxCaozuo>())
           {
                cha= 1.6f;
            }     
            else if (person.GetComponent<PersonAnimation_nan1>().target_guai.GetComponent<GarrovelCaozuo>())
           {
                cha= 1.8f;
            }              
           else if (person.GetComponent<PersonAnimation_nan1>().target_guai.GetComponent<ShixueCaozuo>())
           {
                cha = 2.8f;
            }
           else if (person.GetComponent<PersonAnimation_nan1>().target_guai.GetComponent<ShadanCaozuo>())
           {
                if (person.GetComponent<PersonAnimation_nan1>().target_guai.GetComponent<ShadanCaozuo>().zhonglei == 10)
                {
                    cha = 3.8f;
                }
                else if (person.GetComponent<PersonAnimation_nan1>().target_guai.GetComponent<ShadanCaozuo>().zhonglei == 11)
                {
                    cha = 2;
                }
                
            }
            else if (person.GetComponent<PersonAnimation_nan1>().target_guai.GetComponent<TorveroCaozuo>())
           {
                cha = 1.5f;
            }
            else if (person.GetComponent<PersonAnimation_nan1>().target_guai.GetComponent<YaoluCaozuo>())
           {
                cha = 1.8f;
            }
            else if (person.GetComponent<PersonAnimation_nan1>().target_guai.GetComponent<HfCaozuo>())
           {
                cha = 1.5f;
            }
            else if (person.GetComponent<PersonAnimation_nan1>().target_guai.GetComponent<XnCaozuo>())
            {
                cha = 1.5f;
              }
            else if (person.GetComponent<PersonAnimation_nan1>().target_guai.GetComponent<SJHit>())
            {
                cha = 0.3f;
            }
            // Default marker anchor is the target's origin raised by cha. The chain below replaces
            // it with the Bip01_Spine1 bone position of the matching component, with zero height
            // offset, or 0.05 for BianfuCaozuo.
            Vector2 gg = Camera.main.WorldToScreenPoint(person.GetComponent<PersonAnimation_nan1>().target_guai.position + new Vector3(0, cha, 0));
            if (person.GetComponent<PersonAnimation_nan1>().target_guai.GetComponent<TaldenixCaozuo>())
            {
                gg = Camera.main.WorldToScreenPoint(person.GetComponent<PersonAnimation_nan1>().target_guai.gameObject.GetComponent<TaldenixCaozuo>().Bip01_Spine1.position + new Vector3(0, cha * 0, 0));
            }
            else if (person.GetComponent<PersonAnimation_nan1>().target_guai.GetComponent<BTaldenixCaozuo>())
            {
                gg = Camera.main.WorldToScreenPoint(person.GetComponent<PersonAnimation_nan1>().target_guai.gameObject.GetComponent<BTaldenixCaozuo>().Bip01_Spine1.position + new Vector3(0, cha * 0, 0));
            }
            else if (person.GetComponent<PersonAnimation_nan1>().target_guai.GetComponent<GouCaozuo>())
            {
                gg = Camera.main.WorldToScreenPoint(person.GetComponent<PersonAnimation_nan1>().target_guai.gameObject.GetComponent<GouCaozuo>().Bip01_Spine1.position + new Vector3(0, cha * 0, 0));
            }
            else if (person.GetComponent<PersonAnimation_nan1>().target_guai.GetComponent<BGouCaozuo>())
            {
                gg = Camera.main.WorldToScreenPoint(person.GetComponent<PersonAnimation_nan1>().target_guai.gameObject.GetComponent<BGouCaozuo>().Bip01_Spine1.position + new Vector3(0, cha * 0, 0));
            }
            else if (person.GetComponent<PersonAnimation_nan1>().target_guai.GetComponent<BianfuCaozuo>())
            {
                gg = Camera.main.WorldToScreenPoint(person.GetComponent<PersonAnimation_nan1>().target_guai.gameObject.GetComponent<BianfuCaozuo>().Bip01_Spine1.position + new Vector3(0, cha * 0 + 0.05f, 0));
            }
            else if (person.GetComponent<PersonAnimation_nan1>().target_guai.GetComponent<NvyaoCaozuo>())
            {
                gg = Camera.main.WorldToScreenPoint(person.GetComponent<PersonAnimation_nan1>().target_guai.gameObject.GetComponent<NvyaoCaozuo>().Bip01_Spine1.position + new Vector3(0, cha * 0, 0));
            }
            else if (person.GetComponent<PersonAnimation_nan1>().target_guai.GetComponent<XlxCaozuo>())
            {
                gg = Camera.main.WorldToScreenPoint(person.GetComponent<PersonAnimation_nan1>().target_guai.gameObject.GetComponent<XlxCaozuo>().Bip01_Spine1.position + new Vector3(0, cha * 0, 0));
            }
            else if (person.GetComponent<PersonAnimation_nan1>().target_guai.GetComponent<ZlxCaozuo>())
            {
                gg = Camera.main.WorldToScreenPoint(person.GetComponent<PersonAnimation_nan1>().target_guai.gameObject.GetComponent<ZlxCaozuo>().Bip01_Spine1.position + new Vector3(0, cha * 0, 0));
            }
            else if (person.GetComponent<PersonAnimation_nan1>().target_guai.GetComponent<GarrovelCaozuo>())
            {
                gg = Camera.main.WorldToScreenPoint(person.GetComponent<PersonAnimation_nan1>().target_guai.gameObject.GetComponent<GarrovelCaozuo>().Bip01_Spine1.position + new Vector3(0, cha * 0, 0));
            }
            else if (person.GetComponent<PersonAnimation_nan1>().target_guai.GetComponent<ShixueCaozuo>())
            {
                gg = Camera.main.WorldToScreenPoint(person.GetComponent<PersonAnimation_nan1>().target_guai.gameObject.GetComponent<ShixueCaozuo>().Bip01_Spine1.position + new Vector3(0, cha * 0, 0));
            }
            else if (person.GetComponent<PersonAnimation_nan1>().target_guai.GetComponent<ShadanCaozuo>())
            {
                gg = Camera.main.WorldToScreenPoint(person.GetComponent<PersonAnimation_nan1>().target_guai.gameObject.GetComponent<ShadanCaozuo>().Bip01_Spine1.position + new Vector3(0, cha * 0, 0));
            }
            else if (person.GetComponent<PersonAnimation_nan1>().target_guai.GetComponent<TorveroCaozuo>())
            {
                gg = Camera.main.WorldToScreenPoint(person.GetComponent<PersonAnimation_nan1>().target_guai.gameObject.GetComponent<TorveroCaozuo>().Bip01_Spine1.position + new Vector3(0, cha * 0, 0));
            }
            else if (person.GetComponent<PersonAnimation_nan1>().target_guai.GetComponent<HfCaozuo>())
            {
                gg = Camera.main.WorldToScreenPoint(person.GetComponent<PersonAnimation_nan1>().target_guai.gameObject.GetComponent<HfCaozuo>().Bip01_Spine1.position + new Vector3(0, cha * 0, 0));
            }
            else if (person.GetComponent<PersonAnimation_nan1>().target_guai.GetComponent<XnCaozuo>())
            {
                gg = Camera.main.WorldToScreenPoint(person.GetComponent<PersonAnimation_nan1>().target_guai.gameObject.GetComponent<XnCaozuo>().Bip01_Spine1.position + new Vector3(0, cha * 0, 0));
            }
            else if (person.GetComponent<PersonAnimation_nan1>().target_guai.GetComponent<FlCaozuo>())
            {
                gg = Camera.main.WorldToScreenPoint(person.GetComponent<PersonAnimation_nan1>().target_guai.gameObject.GetComponent<FlCaozuo>().Bip01_Spine1.position + new Vector3(0, cha * 0, 0));
            }
            // WorldToScreenPoint measures y from the bottom of the screen while GUI measures it
            // from the top, so y is flipped.
            gg = new Vector2(gg.x, Screen.height - gg.y);
            // Fixed scales for these two screen sizes replace the width-based value. For example,
            // 2560 wide would give 1.333 but uses 1, and 3440 wide would give 1.79 but uses 1.35.
            if (Screen.width == 2560 && Screen.height == 1080)
            {
                scl = 1;
            }
            if (Screen.width == 3440 && Screen.height == 1440)
            {
                scl = 1.35f;
            }
            GUI.color = new Color(1f, 1f, 1f, 1f);
            // The marker is a 22*scl square whose left edge is 12*scl left of the anchor. It is
            // skipped for a bossrot named "shujing2" and while zhuangtai.duihuapd is set.
            if (bossrot.name != "shujing2" && !zhuangtai.duihuapd)
            {
                GUI.DrawTexture(new Rect(gg.x - 12 * scl, gg.y + 0, 22 * scl, 22 * scl), suoding);
            }
            GUI.color = new Color(1f, 1f, 1f, 0.75f);
            // Each branch below draws a health bar in three layers: the life_di background, a fill
            // sized by lifexuetiaoyanchi at alpha 0.35, then a fill sized by lifexuetiao. Both
            // values are treated as percentages, so lifexuetiao 50 fills half the bar width. Each
            // bar is drawn only while the matching Hit component's life is above 0.
            if (person.GetComponent<PersonAnimation_nan1>().target_guai.GetComponent<XlxCaozuo>())
            {
                if (person.GetComponent<PersonAnimation_nan1>().target_guai.GetComponent<XlxHit>().life > 0)
                {
				
					GUI.color = new Color(1f, 1f, 1f, 0.75f * xuetiaotoumingdu);
					// The bar is re-anchored at the spine bone, 0.2 units lower than cha, and sits
					// below that screen point because its top edge is at gg.y.
					gg = Camera.main.WorldToScreenPoint(person.GetComponent<PersonAnimation_nan1>().target_guai.gameObject.GetComponent<XlxCaozuo>().Bip01_Spine1.position + new Vector3(0, cha - 0.2f, 0));
					gg = new Vector2(gg.x, Screen.height - gg.y);
					// The bar width is 0.3 of the texture width times scl, and half of that width
					// is subtracted from x so the bar is centred on the anchor.
					GUI.DrawTexture(new Rect(gg.x - life_di.width * scl * 0.5f * 0.3f, gg.y + 0, life_di.width * scl * 0.3f, life_di.height * scl * 0.6f), life_di);
					GUI.color = new Color(1f, 1f, 1f, 0.35f);
					GUI.DrawTexture(new Rect(gg.x - life1.width * scl * 0.5f * 0.3f + 2 * scl, gg.y + 0, life1.width * scl * 0.3f * (person.GetComponent<PersonAnimation_nan1>().target_guai.GetComponent<XlxHit>().lifexuetiaoyanchi * 0.01f), life1.height * scl * 0.6f), life1);
					GUI.color = new Color(1f, 1f, 1f, 0.85f * xuetiaotoumingdu);
					GUI.DrawTexture(new Rect(gg.x - life1.width * scl * 0.5f * 0.3f + 2 * scl, gg.y + 0, life1.width * scl * 0.3f * (person.GetComponent<PersonAnimation_nan1>().target_guai.GetComponent<XlxHit>().lifexuetiao * 0.01f), life1.height * scl * 0.6f), life1);
                }
            }
            else if (person.GetComponent<PersonAnimation_nan1>().target_guai.GetComponent<TaldenixCaozuo>())
            {
                if (person.GetComponent<PersonAnimation_nan1>().target_guai.GetComponent<TaldenixHit>().life > 0)
                {
					GUI.color = new Color(1f, 1f, 1f, 0.75f * xuetiaotoumingdu);
					gg = Camera.main.WorldToScreenPoint(person.GetComponent<PersonAnimation_nan1>().target_guai.gameObject.GetComponent<TaldenixCaozuo>().Bip01_Spine1.position + new Vector3(0, cha - 0.2f, 0));
					gg = new Vector2(gg.x, Screen.height - gg.y);
					GUI.DrawTexture(new Rect(gg.x - life_di.width * scl * 0.5f * 0.3f, gg.y + 0, life_di.width * scl * 0.3f, life_di.height * scl * 0.6f), life_di);
					GUI.color = new Color(1f, 1f, 1f, 0.35f);
					GUI.DrawTexture(new Rect(gg.x - life1.width * scl * 0.5f * 0.3f + 2 * scl, gg.y + 0, life1.width * scl * 0.3f * (person.GetComponent<PersonAnimation_nan1>().target_guai.GetComponent<TaldenixHit>().lifexuetiaoyanchi * 0.01f), life1.height * scl * 0.6f), life1);
					GUI.color = new Color(1f, 1f, 1f, 0.85f * xuetiaotoumingdu);
					GUI.DrawTexture(new Rect(gg.x - life1.width * scl * 0.5f * 0.3f + 2 * scl, gg.y + 0, life1.width * scl * 0.3f * (person.GetComponent<PersonAnimation_nan1>().target_guai.GetComponent<TaldenixHit>().lifexuetiao * 0.01f), life1.height * scl * 0.6f), life1);
                }
            }
            else if (person.GetComponent<PersonAnimation_nan1>().target_guai.GetComponent<BTaldenixCaozuo>())
            {
                if (person.GetComponent<PersonAnimation_nan1>().target_guai.GetComponent<BTaldenixHit>().life > 0)
                {
                    GUI.color = new Color(1f, 1f, 1f, 0.75f * xuetiaotoumingdu);
                    gg = Camera.main.WorldToScreenPoint(person.GetComponent<PersonAnimation_nan1>().target_guai.gameObject.GetComponent<BTaldenixCaozuo>().Bip01_Spine1.position + new Vector3(0, cha - 0.2f, 0));
                    gg = new Vector2(gg.x, Screen.height - gg.y);
                    // This type uses a larger bar, at 0.46 of the texture width and 0.66 of its
                    // height, with the fills inset 4*scl instead of 2*scl.
                    GUI.DrawTexture(new Rect(gg.x - life_di.width * scl * 0.5f * 0.46f, gg.y + 0, life_di.width * scl * 0.46f, life_di.height * scl * 0.66f), life_di);
                    GUI.color = new Color(1f, 1f, 1f, 0.35f);
                    GUI.DrawTexture(new Rect(gg.x - life1.width * scl * 0.5f * 0.46f + 4 * scl, gg.y + 0, life1.width * scl * 0.46f * (person.GetComponent<PersonAnimation_nan1>().target_guai.GetComponent<BTaldenixHit>().lifexuetiaoyanchi * 0.01f), life1.height * scl * 0.66f), life1);
                    GUI.color = new Color(1f, 1f, 1f, 0.85f * xuetiaotoumingdu);
                    GUI.DrawTexture(new Rect(gg.x - life1.width * scl * 0.5f * 0.46f + 4 * scl, gg.y + 0, life1.width * scl * 0.46f * (person.GetComponent<PersonAnimation_nan1>().target_guai.GetComponent<BTaldenixHit>().lifexuetiao * 0.01f), life1.height * scl * 0.66f), life1);
                }
            }
            else if (person.GetComponent<PersonAnimation_nan1>().target_guai.GetComponent<ZlxCaozuo>())
            {
                if (person.GetComponent<PersonAnimation_nan1>().target_guai.GetComponent<ZlxHit>().life > 0)
                {

					GUI.color = new Color(1f, 1f, 1f, 0.75f * xuetiaotoumingdu);
					gg = Camera.main.WorldToScreenPoint(person.GetComponent<PersonAnimation_nan1>().target_guai.gameObject.GetComponent<ZlxCaozuo>().Bip01_Spine1.position + new Vector3(0, cha - 0.1f, 0));
					gg = new Vector2(gg.x, Screen.height - gg.y);
					GUI.DrawTexture(new Rect(gg.x - life_di.width * scl * 0.5f * 0.33f, gg.y + 0, life_di.width * scl * 0.33f, life_di.height * scl * 0.62f), life_di);
					GUI.color = new Color(1f, 1f, 1f, 0.35f);
					GUI.DrawTexture(new Rect(gg.x - life1.width * scl * 0.5f * 0.33f + 2 * scl, gg.y + 0, life1.width * scl * 0.33f * (person.GetComponent<PersonAnimation_nan1>().target_guai.GetComponent<ZlxHit>().lifexuetiaoyanchi * 0.01f), life1.height * scl * 0.62f), life1);
					GUI.color = new Color(1f, 1f, 1f, 0.85f * xuetiaotoumingdu);
					GUI.DrawTexture(new Rect(gg.x - life1.width * scl * 0.5f * 0.33f + 2 * scl, gg.y + 0, life1.width * scl * 0.33f * (person.GetComponent<PersonAnimation_nan1>().target_guai.GetComponent<ZlxHit>().lifexuetiao * 0.01f), life1.height * scl * 0.62f), life1);
                }
            }
            else if (person.GetComponent<PersonAnimation_nan1>().target_guai.GetComponent<GarrovelCaozuo>())
            {
                // Besides checking life, the object named "m_LX_DJS_boss_skin" gets no bar.
                if (person.GetComponent<PersonAnimation_nan1>().target_guai.GetComponent<GarrovelHit>().life > 0 && person.GetComponent<PersonAnimation_nan1>().target_guai.gameObject.name != "m_LX_DJS_boss_skin")
                {
					GUI.color = new Color(1f, 1f, 1f, 0.75f * xuetiaotoumingdu);
					gg = Camera.main.WorldToScreenPoint(person.GetComponent<PersonAnimation_nan1>().target_guai.gameObject.GetComponent<GarrovelCaozuo>().Bip01_Spine1.position + new Vector3(0, cha - 0.2f, 0));
					gg = new Vector2(gg.x, Screen.height - gg.y);
					GUI.DrawTexture(new Rect(gg.x - life_di.width * scl * 0.5f * 0.46f, gg.y + 0, life_di.width * scl * 0.46f, life_di.height * scl * 0.66f), life_di);
					GUI.color = new Color(1f, 1f, 1f, 0.35f);
					GUI.DrawTexture(new Rect(gg.x - life1.width * scl * 0.5f * 0.46f + 4 * scl, gg.y + 0, life1.width * scl * 0.46f * (person.GetComponent<PersonAnimation_nan1>().target_guai.GetComponent<GarrovelHit>().lifexuetiaoyanchi * 0.01f), life1.height * scl * 0.66f), life1);
					GUI.color = new Color(1f, 1f, 1f, 0.85f * xuetiaotoumingdu);
					GUI.DrawTexture(new Rect(gg.x - life1.width * scl * 0.5f * 0.46f + 4 * scl, gg.y + 0, life1.width * scl * 0.46f * (person.GetComponent<PersonAnimation_nan1>().target_guai.GetComponent<GarrovelHit>().lifexuetiao * 0.01f), life1.height * scl * 0.66f), life1);
                }
            }
            else if (person.GetComponent<PersonAnimation_nan1>().target_guai.GetComponent<ShadanCaozuo>())
            {
                // A ShadanCaozuo with zhonglei 10 gets no bar. The others are anchored at the
                // transform position plus cha + 1.9 instead of at a bone.
                if (person.GetComponent<PersonAnimation_nan1>().target_guai.GetComponent<ShadanHit>().life > 0 && person.GetComponent<PersonAnimation_nan1>().target_guai.GetComponent<ShadanCaozuo>().zhonglei != 10)
                {
					GUI.color = new Color(1f, 1f, 1f, 0.75f * xuetiaotoumingdu);
					gg = Camera.main.WorldToScreenPoint(person.GetComponent<PersonAnimation_nan1>().target_guai.position + new Vector3(0, cha + 1.9f, 0));
					gg = new Vector2(gg.x, Screen.height - gg.y);
					GUI.DrawTexture(new Rect(gg.x - life_di.width * scl * 0.5f * 0.46f, gg.y + 0, life_di.width * scl * 0.46f, life_di.height * scl * 0.66f), life_di);
					GUI.color = new Color(1f, 1f, 1f, 0.35f);
					GUI.DrawTexture(new Rect(gg.x - life1.width * scl * 0.5f * 0.46f + 4 * scl, gg.y + 0, life1.width * scl * 0.46f * (person.GetComponent<PersonAnimation_nan1>().target_guai.GetComponent<ShadanHit>().lifexuetiaoyanchi * 0.01f), life1.height * scl * 0.66f), life1);
					GUI.color = new Color(1f, 1f, 1f, 0.85f * xuetiaotoumingdu);
					GUI.DrawTexture(new Rect(gg.x - life1.width * scl * 0.5f * 0.46f + 4 * scl, gg.y + 0, life1.width * scl * 0.46f * (person.GetComponent<PersonAnimation_nan1>().target_guai.GetComponent<ShadanHit>().lifexuetiao * 0.01f), life1.height * scl * 0.66f), life1);
                }
            }
            else if (person.GetComponent<PersonAnimation_nan1>().target_guai.GetComponent<NvyaoCaozuo>())
            {
                // A NvyaoCaozuo target gets a bar only when its zhonglei is 1.
                if (person.GetComponent<PersonAnimation_nan1>().target_guai.GetComponent<NvyaoHit>().life > 0 && person.GetComponent<PersonAnimation_nan1>().target_guai.GetComponent<NvyaoCaozuo>().zhonglei == 1)
                {
					GUI.color = new Color(1f, 1f, 1f, 0.75f * xuetiaotoumingdu);
					gg = Camera.main.WorldToScreenPoint(person.GetComponent<PersonAnimation_nan1>().target_guai.gameObject.GetComponent<NvyaoCaozuo>().Bip01_Spine1.position + new Vector3(0, cha - 0.2f, 0));
					gg = new Vector2(gg.x, Screen.height - gg.y);
					GUI.DrawTexture(new Rect(gg.x - life_di.width * scl * 0.5f * 0.33f, gg.y + 0, life_di.width * scl * 0.33f, life_di.height * scl * 0.62f), life_di);
					GUI.color = new Color(1f, 1f, 1f, 0.35f);
					GUI.DrawTexture(new Rect(gg.x - life1.width * scl * 0.5f * 0.33f + 2 * scl, gg.y + 0, life1.width * scl * 0.33f * (person.GetComponent<PersonAnimation_nan1>().target_guai.GetComponent<NvyaoHit>().lifexuetiaoyanchi * 0.01f), life1.height * scl * 0.62f), life1);
					GUI.color = new Color(1f, 1f, 1f, 0.85f * xuetiaotoumingdu);
					GUI.DrawTexture(new Rect(gg.x - life1.width * scl * 0.5f * 0.33f + 2 * scl, gg.y + 0, life1.width * scl * 0.33f * (person.GetComponent<PersonAnimation_nan1>().target_guai.GetComponent<NvyaoHit>().lifexuetiao * 0.01f), life1.height * scl * 0.62f), life1);
                }
            }
            else if (person.GetComponent<PersonAnimation_nan1>().target_guai.GetComponent<BGouCaozuo>() && person.GetComponent<PersonAnimation_nan1>().target_guai.GetComponent<BGouHit>().life > 0)
            {
                // For BGouCaozuo the life check is part of the else-if condition, and the bar is
                // anchored 0.2 units above cha at the spine bone.
                GUI.color = new Color(1f, 1f, 1f, 0.75f * xuetiaotoumingdu);
                gg = Camera.main.WorldToScreenPoint(person.GetComponent<PersonAnimation_nan1>().target_guai.gameObject.GetComponent<BGouCaozuo>().Bip01_Spine1.position + new Vector3(0, cha + 0.2f, 0));
                gg = new Vector2(gg.x, Screen.height - gg.y);
				GUI.DrawTexture(new Rect(gg.x - life_di.width * scl * 0.5f * 0.46f, gg.y + 0, life_di.width * scl * 0.46f, life_di.height * scl * 0.66f), life_di);
				GUI.color = new Color(1f, 1f, 1f, 0.35f);
				GUI.DrawTexture(new Rect(gg.x - life1.width * scl * 0.5f * 0.46f + 2 * scl, gg.y + 0, life1.width * scl  * 0.46f * (person.GetComponent<PersonAnimation_nan1>().target_guai.GetComponent<BGouHit>().lifexuetiaoyanchi * 0.01f), life1.height * scl * 0.66f), life1);
				GUI.color = new Color(1f, 1f, 1f, 0.85f * xuetiaotoumingdu);
				GUI.DrawTexture(new Rect(gg.x - life1.width * scl * 0.5f * 0.46f + 2 * scl, gg.y + 0, life1.width * scl * 0.46f * (person.GetComponent<PersonAnimation_nan1>().target_guai.GetComponent<BGouHit>().lifexuetiao * 0.01f), life1.height * scl * 0.66f), life1);
            }
        }
    }

    /// <summary>
    /// Runs after every Update, so the camera follows the player's final position for the frame. It
    /// does nothing when maincc.gamenum is 4, when the game is paused with timeScale 0, or while
    /// zhuangtai.QTEpd is set.
    /// </summary>
    void LateUpdate()
    {
		if (maincc.gamenum == 4) { return; }
        if (Time.timeScale == 0)
        {
            return;
        }
        if (zhuangtai.QTEpd)
        {
            return;
        }

        if (layuan)
        {
            // The timer runs at twice real time. Reaching above 3 clears the flag, so later frames
            // take the else branch and restore the default FOV.
            layuantime = layuantime + Time.deltaTime * 2f;
            if (layuantime > 3f)
            {
                layuan = false;
                layuantime = 0f;
            }
            // The FOV only eases while it is strictly between 37.58 and 75 degrees. At rate 8 it
            // approaches 57 degrees with the default layuanfx.
            if (Camera.main && Camera.main.fieldOfView < 75 && Camera.main.fieldOfView > 37.58f)
            {
                Camera.main.fieldOfView = Mathf.Lerp(Camera.main.fieldOfView, 47f + 10f * layuanfx, Time.deltaTime * 8f);
            }
        }
        else
        {
            if (Camera.main)
            {
                // Outside the effect, the FOV eases back toward 49.58 only when it is more than 1
                // degree away. Values within that band are left alone.
                if (Camera.main.fieldOfView > 50.58f || Camera.main.fieldOfView < 48.58f)
                {
                    Camera.main.fieldOfView = Mathf.Lerp(Camera.main.fieldOfView, 49.58f, Time.deltaTime * 2.5f);
                }
            }
        }

        if (mohu)
        {
            mohutime = mohutime + Time.deltaTime * 2f;
            if (mohutime > 2.2f)
            {
                mohu = false;
                mohutime = 0f;
            }
            if (Camera.main)
            {
                // Needs a CC_RadialBlur component on the main camera. It is enabled with the
                // scaled amount while the flag lasts, and disabled with amount 0 otherwise.
                Camera.main.GetComponent<CC_RadialBlur>().enabled = true;
                Camera.main.GetComponent<CC_RadialBlur>().amount = mohufx * 0.6f;
            }
        }
        else
        {
            if (Camera.main)
            {
                Camera.main.GetComponent<CC_RadialBlur>().enabled = false;
                Camera.main.GetComponent<CC_RadialBlur>().amount = 0f;
            }
        }

        // For these zhuangtai.fjwuqi values the aim point becomes renrot_fj. For other values
        // renrot keeps whatever it last held.
        if (zhuangtai.fjwuqi == 0 || zhuangtai.fjwuqi == 1 || zhuangtai.fjwuqi == 2 || zhuangtai.fjwuqi == 3 || zhuangtai.fjwuqi == 5)
        {
            renrot = renrot_fj;
        }

        // Mode 1: trail the player, apply right-stick or mouse yaw and pitch, optionally auto-turn
        // toward renrot, and recenter on a right-stick press.
        if (lookcc == 1)
        {
            Vector3 pos1 = person.transform.position;

			if (!zhuangtai.QTEpd) {
				// The follow rate ramps from 0 by movespeed per second and is capped at 3.3. When
				// the last input was not a joystick or keyboard, the rate is fixed at 8.8.
				if (moveguodu > 33f) {
					moveguodu = 0f;
				}
				if (moveguodu < 3.3f) {

                    moveguodu = moveguodu + Time.deltaTime * movespeed * 1f;

                }
                else {
					moveguodu = 3.3f;
				}

                if (!ralretix.DataMgr.LastInputIsJoystickOrKeyboard)
                {
                    moveguodu = 8.8f;
                }

			}
			else {
				moveguodu = 33.3f;
			}

            // x and z lerp toward the player and y lerps toward 0.58 units below the player, all
            // at deltaTime * moveguodu * 3. At 60 fps with moveguodu 3.3, that closes about 16.5%
            // of the gap per frame.
            transform.position = new Vector3(
                Vector3.Lerp(gameObject.transform.position, pos1, Time.deltaTime * moveguodu * 3f).x,
                Vector3.Lerp(gameObject.transform.position, pos1 - new Vector3(0f, 0.58f, 0f), Time.deltaTime * moveguodu * 3f).y,
                Vector3.Lerp(gameObject.transform.position, pos1, Time.deltaTime * moveguodu * 3f).z);

            // Returning here keeps the position following while UI is open, but skips all look
            // input and rotation for the frame.
            if (zhuangtai.ui)
            {
                return;
            }
            // The left stick's vertical value picks the auto-turn rate: above 0.88 gives 0, above
            // 0.5 gives 0.9, above 0 gives 0.6, above -0.45 gives 0.45, above -0.88 gives 0.35
            // (0.3 while attacking), and anything else gives 0. With no JoyStickMapping the value
            // is 0, which lands on 0.45.
            float js_wslr_zy_yh;
            if (ralretix.JoyStickMapping.Instance != null)
            { js_wslr_zy_yh = ralretix.JoyStickMapping.Instance.LeftJoy_XY.y; }
            else
            { js_wslr_zy_yh = 0; }
            if (js_wslr_zy_yh > 0.88f)
            {
                // Outside the attack state the rate eases toward its target at 5 per second.
                // During an attack it snaps to the target.
                if (person.GetComponent<GouAnimation>().state != GouAnimation.Hero_State.attack)
                {
                    roteguodu = Mathf.Lerp(roteguodu, 0, Time.deltaTime * 5);
                }
                else
                {
                    roteguodu = 0;
                }
            }
            else
            {
                float js_wslr_zy_kj;
                if (ralretix.JoyStickMapping.Instance != null)
                { js_wslr_zy_kj = ralretix.JoyStickMapping.Instance.LeftJoy_XY.y; }
                else
                { js_wslr_zy_kj = 0; }
                if (js_wslr_zy_kj > 0.5f)
                {
                    if (person.GetComponent<GouAnimation>().state != GouAnimation.Hero_State.attack)
                    {
                        roteguodu = Mathf.Lerp(roteguodu, 0.9f, Time.deltaTime * 5);
                    }
                    else
                    {
                        roteguodu = 0.9f;
                    }
                }
                else
                {
                    float js_wslr_zy_kslr_kj;
                    if (ralretix.JoyStickMapping.Instance != null)
                    { js_wslr_zy_kslr_kj = ralretix.JoyStickMapping.Instance.LeftJoy_XY.y; }
                    else
                    { js_wslr_zy_kslr_kj = 0; }
                    if (js_wslr_zy_kslr_kj > 0f)
                    {
                        if (person.GetComponent<GouAnimation>().state != GouAnimation.Hero_State.attack)
                        {
                            roteguodu = Mathf.Lerp(roteguodu, 0.6f, Time.deltaTime * 5);
                        }
                        else
                        {
                            roteguodu = 0.6f;
                        }
                    }
                    else
                    {
                        float js_wslr_zy_dj;
                        if (ralretix.JoyStickMapping.Instance != null)
                        { js_wslr_zy_dj = ralretix.JoyStickMapping.Instance.LeftJoy_XY.y; }
                        else
                        { js_wslr_zy_dj = 0; }
                        if (js_wslr_zy_dj > -0.45f)
                        {
                            if (person.GetComponent<GouAnimation>().state != GouAnimation.Hero_State.attack)
                            {
                                roteguodu = Mathf.Lerp(roteguodu, 0.45f, Time.deltaTime * 5);
                            }
                            else
                            {
                                roteguodu = 0.45f;
                            }
                        }
                        else
                        {
                            float js_wslr_zy_xj;
                            if (ralretix.JoyStickMapping.Instance != null)
                            { js_wslr_zy_xj = ralretix.JoyStickMapping.Instance.LeftJoy_XY.y; }
                            else
                            { js_wslr_zy_xj = 0; }
                            if (js_wslr_zy_xj > -0.88f)
                            {
                                if (person.GetComponent<GouAnimation>().state != GouAnimation.Hero_State.attack)
                                {
                                    roteguodu = Mathf.Lerp(roteguodu, 0.35f, Time.deltaTime * 5);
                                }
                                else
                                {
                                    roteguodu = 0.3f;
                                }
                            }
                            else
                            {
                                roteguodu = Mathf.Lerp(roteguodu, 0, Time.deltaTime * 5);
                            }


                        }
                    }
                }
            }

            // Horizontal dead zone: 0 for joystick or keyboard input, 0.1 otherwise. The test
            // below amounts to |youyaogan| > yckj.
            float yckj = 0f;
            if (!ralretix.DataMgr.LastInputIsJoystickOrKeyboard)
            { yckj = 0.1f; }
            float youyaogan;
            if (ralretix.JoyStickMapping.Instance != null)
            {
                Vector2 ww = ralretix.JoyStickMapping.Instance.RightJoy_XY;
                youyaogan = ww.x;
            }
            else
            {
                youyaogan = 0f;
            }
            if (-youyaogan > yckj || -youyaogan < -yckj)
            {
                if (ralretix.DataMgr.LastInputIsJoystickOrKeyboard)
                {
                    if (!ralretix.UI_SettingDetail.ReverseRightStickX)
                    {
                        // gdcc eases toward the stick's x value * sensitivityX * 2.18 *
                        // MouseSensitivity. At full deflection with default values that target is
                        // 32.7 degrees per frame. ReverseRightStickX flips the sign.
                        gdcc = Mathf.Lerp(gdcc, youyaogan * sensitivityX * 2.18f * ralretix.UI_SettingDetail.MouseSensitivity, Time.deltaTime * 8f);
                    }
                    else
                    {
                        gdcc = Mathf.Lerp(gdcc, -youyaogan * sensitivityX * 2.18f * ralretix.UI_SettingDetail.MouseSensitivity, Time.deltaTime * 8f);
                    }
                }
                else
                {
                    // Non-joystick input eases gdcc toward the mouse X axis with a 1.18 gain and a
                    // faster rate of 12.
                    gdcc = Mathf.Lerp(gdcc, Input.GetAxis("Mouse X") * sensitivityX * 1.18f * ralretix.UI_SettingDetail.MouseSensitivity, Time.deltaTime * 12);
                }

                // Any horizontal input restarts the 1.2 idle timer, which holds off the auto-turn.
                youyaoganlefttime = 1.2f;
            }
            else
            {
                // With no input, the idle timer runs down and gdcc eases to 0, at 8 per second for
                // stick input or 18 per second for mouse input, so the yaw drift stops.
                youyaoganlefttime = youyaoganlefttime - Time.deltaTime * 0.88f;
                if (ralretix.DataMgr.LastInputIsJoystickOrKeyboard)
                {
                    gdcc = Mathf.Lerp(gdcc, 0f, Time.deltaTime * 8f);
                }
                else
                {
                    gdcc = Mathf.Lerp(gdcc, 0f, Time.deltaTime * 18f);
                }
                // The auto-turn runs only when zhuanxiang is set and the idle timer has expired.
                // Otherwise the pending time and the turn rate are zeroed.
                if (zhuanxiang && youyaoganlefttime <= 0)
                {

                    // During an attack the pending time is set straight past its 0.025 threshold,
                    // so the turn begins this frame.
                    if (person.GetComponent<GouAnimation>().state == GouAnimation.Hero_State.attack)
                    {
                        zhuanxiangtime = 0.21f;
                    }

                    zhuanxiangtime = zhuanxiangtime + Time.deltaTime;

                    if (zhuanxiangtime > 0.025f)
                    {
                        // Aims from the camera at renrot's full 3D position. For mouse input
                        // roteguodu is set to 0, which makes the slerp a no-op.
                        Vector3 rrt = new Vector3(renrot.transform.position.x, renrot.transform.position.y, renrot.transform.position.z);
                        Quaternion rrt_q = new Quaternion();
                        rrt_q = Quaternion.LookRotation(rrt - transform.position);
                        if (!ralretix.DataMgr.LastInputIsJoystickOrKeyboard)
                        {
                            roteguodu = 0;
                        }

                        transform.rotation = Quaternion.Slerp(transform.rotation, rrt_q, Time.deltaTime * roteguodu * 1.88f);
                    }
                }
                else
                {
                    zhuanxiangtime = 0;
                    roteguodu = 0;
                }
            }

            // gdcc is applied as degrees per frame on top of any slerp above, so manual yaw and
            // the auto-turn combine.
            transform.localEulerAngles = transform.localEulerAngles + new Vector3(0, gdcc, 0);
            
            // Vertical dead zone: 0.58 for joystick or keyboard input, so small tilts are ignored,
            // and 0.001 otherwise.
            float yckj2 = 0f;
            if (ralretix.DataMgr.LastInputIsJoystickOrKeyboard)
            { yckj2 = 0.58f; }
            else
            { yckj2 = 0.001f; }
            float youyaogan2;
            if (ralretix.JoyStickMapping.Instance != null)
            {
                Vector2 ww = ralretix.JoyStickMapping.Instance.RightJoy_XY;
                youyaogan2 = ww.y;
            }
            else
            {
                youyaogan2 = 0f;
            }
            if (youyaogan2 > yckj2 || youyaogan2 < -yckj2)
            {
                if (ralretix.DataMgr.LastInputIsJoystickOrKeyboard)
                {
                    if (!ralretix.UI_SettingDetail.ReverseRightStickY)
                    {
                        // Pushing the stick up (positive y) lowers rotationY, which tilts the view
                        // up because a positive x angle looks down. ReverseRightStickY inverts
                        // this.
                        rotationY += -youyaogan2 * sensitivityY * 1.800f * ralretix.UI_SettingDetail.MouseSensitivity;
                    }
                    else
                    {
                        rotationY += youyaogan2 * sensitivityY * 1.800f * ralretix.UI_SettingDetail.MouseSensitivity;
                    }
                }
                else
                {
                    rotationY = rotationY - Input.GetAxis("Mouse Y") * sensitivityY * 1.08f * ralretix.UI_SettingDetail.MouseSensitivity;
                }
                // With the ±45 limits from Start and the 8.8 base, the final pitch stays between
                // -36.2 and 53.8 degrees.
                rotationY = Mathf.Clamp(rotationY, minimumY, maximumY);

                youyaoganuptime = 1.1f;
            }
            else
            {
                // After about 2.9 seconds without vertical input, rotationY eases back to level at
                // 2 per second.
                youyaoganuptime = youyaoganuptime - Time.deltaTime * 0.38f;
                if (youyaoganuptime <= 0)
                {
                    rotationY = Mathf.Lerp(rotationY, 0f, Time.deltaTime * 2f);
                }
            }

            // Pressing the right stick starts a half-second recenter toward renrot, but only while
            // maincc.gamenum is 1.
            if ((ralretix.JoyStickMapping.Instance != null && ralretix.JoyStickMapping.Instance.RightStickButton_WasPressed) && maincc.gamenum == 1)
            {
                r3pd = 1f;
                renrotcc = renrot.transform.position;
                rotatetime = 0f;
            }

            if (r3pd > 0)
            {
                r3pd = r3pd - Time.deltaTime * 2;

                // The recenter aims at the captured x and z with renrot's current height, then the
                // pitch offset is reapplied on top while the roll is kept.
                Vector3 cczcc = new Vector3(renrotcc.x, renrot.transform.position.y, renrotcc.z);
                Quaternion rrt_q = new Quaternion();
                rrt_q = Quaternion.LookRotation(cczcc - transform.position);
                transform.rotation = Quaternion.Slerp(transform.rotation, rrt_q, Time.deltaTime * 10.1f);

                transform.localEulerAngles = new Vector3(8.8f + rotationY, transform.localEulerAngles.y, transform.localEulerAngles.z);
            }
            else
            {
                // Outside a recenter, pitch is the 8.8 base plus rotationY and roll is zeroed.
                transform.localEulerAngles = new Vector3(8.8f + rotationY, transform.localEulerAngles.y, 0);
            }
        }
        else if (lookcc == 2)
        {
            // Mode 2: the target is the player's head point (1.9 up, 0.07 back) moved up to
            // xiangjibili units toward xiangjipos1. With the default of 2, the camera sits at most
            // 2 units from the head.
            Vector3 boluopos = (Vector3.MoveTowards(person.transform.position + new Vector3(0, 1.9f, -0.07f), xiangjipos1.transform.position, xiangjibili));
            if (!zhuangtai.QTEpd)
            {
                if (moveguodu > 33)
                {
                    moveguodu = 0;
                }
                if (!looknpcpd)
                {
                    // Without looknpcpd, the move rate ramps by movespeed per second until it
                    // reaches 6, and the turn rate creeps up by 0.06 per second to 1.5.
                    if (moveguodu < 6f)
                    {
                        moveguodu = moveguodu + Time.deltaTime * movespeed;
                    }
                    if (roteguodu < 1.5f)
                    {
                        roteguodu = roteguodu + Time.deltaTime * 0.06f;
                    }
                    else
                    {
                        roteguodu = 1.5f;
                    }
                }
                else
                {
                    moveguodu = 8f;
                    roteguodu = 3f;
                }
            }
            else
            {
                moveguodu = 33.3f;
            }

            // The position eases toward the target point at deltaTime * moveguodu, with no
            // vertical offset, unlike mode 1.
            gameObject.transform.position = Vector3.Lerp(gameObject.transform.position, boluopos, Time.deltaTime * moveguodu);

            Vector3 bluo0 = new Vector3(xiangjirot1.transform.position.x, xiangjirot1.transform.position.y, xiangjirot1.transform.position.z);
            Quaternion bluo = new Quaternion();
            // The camera faces xiangjirot1 through a slerp, so the look point and the camera point
            // can be placed separately.
            bluo = Quaternion.LookRotation(bluo0 - transform.position);
            transform.rotation = Quaternion.Slerp(transform.rotation, bluo, Time.deltaTime * roteguodu);
        }
        else if (person.name == "fj" && lookcc == 3)
        {
            // Mode 3 applies only when person is named "fj". Without a bossrot it switches to mode
            // 1 and skips the rest of this frame.
            if (bossrot == null)
            {
                lookcc = 1;
                return;
            }
            // Unless bossrot is named "shujing2", an existing target_guai that differs from
            // bossrot is replaced with bossrot's transform.
            if (bossrot.name != "shujing2" && person.GetComponent<PersonAnimation_nan1>().target_guai && bossrot != person.GetComponent<PersonAnimation_nan1>().target_guai.gameObject)
            {
                person.GetComponent<PersonAnimation_nan1>().target_guai = bossrot.transform;
            }
            Vector3 pos_x2 = person.transform.position;
            if (maincc.gamenum == 2)
            {
                if (person.GetComponent<PersonAnimation_nan1>().target_guai)
                {
                    // With a target, the follow point moves at most 0.18 units from the player
                    // toward a point 0.35 below bossrot, so the camera leans slightly toward the
                    // boss.
                    pos_x2 = Vector3.MoveTowards(person.transform.position, bossrot.transform.position + new Vector3(0f, -0.35f, 0f), 0.18f);
                    rotatetime = rotatetime + Time.deltaTime;
                    if (rotatetime > -1.5f && person.GetComponent<PersonAnimation_nan1>().target_guai != Camera.main.transform && person.GetComponent<PersonAnimation_nan1>().target_guai && bossrot)
                    {
                        // The turn only happens when the player's horizontal distance to the
                        // target exceeds 0.88 units (0.7744 is 0.88 squared). This avoids spinning
                        // when the player stands almost on top of the target.
                        if (Vector3.SqrMagnitude(new Vector3(person.transform.position.x, 0, person.transform.position.z) - new Vector3(person.GetComponent<PersonAnimation_nan1>().target_guai.position.x, 0, person.GetComponent<PersonAnimation_nan1>().target_guai.position.z)) > 0.7744f)
                        {
                            Vector3 rrt = new Vector3(bossrot.transform.position.x, base.transform.position.y, bossrot.transform.position.z);
                            Quaternion rrt_q = new Quaternion();
                            rrt_q = Quaternion.LookRotation(rrt - base.transform.position);
                            // A tiny dead band of 0.0058 degrees. The slerp factor is deltaTime *
                            // distance * 0.088 + 0.058, so at 10 units and 60 fps it is about
                            // 0.073, and farther targets turn faster.
                            if (Mathf.DeltaAngle(transform.rotation.eulerAngles.y, rrt_q.eulerAngles.y) > 0.0058f || Mathf.DeltaAngle(transform.rotation.eulerAngles.y, rrt_q.eulerAngles.y) < -0.0058f)
                            {
                                transform.rotation = Quaternion.Slerp(transform.rotation, rrt_q, Time.deltaTime * Vector3.Distance(person.transform.position, person.GetComponent<PersonAnimation_nan1>().target_guai.position) * 0.088f + 0.058f);
                            }
                        }
                    }
                }
                else
                {

                    rotatetime = rotatetime + Time.deltaTime;
                    if (rotatetime > -1.5f && bossrot)
                    {
                        Vector3 rrt = new Vector3(bossrot.transform.position.x, base.transform.position.y, bossrot.transform.position.z);
                        Quaternion rrt_q = new Quaternion();
                        rrt_q = Quaternion.LookRotation(rrt - transform.position);
                        // Without a target, the yaw dead band is 4 degrees and the rate grows with
                        // the angle. For example, 40 degrees off gives deltaTime * 2.5.
                        if (Mathf.DeltaAngle(transform.rotation.eulerAngles.y, rrt_q.eulerAngles.y) > 4f || Mathf.DeltaAngle(transform.rotation.eulerAngles.y, rrt_q.eulerAngles.y) < -4f)
                        {
                            transform.rotation = Quaternion.Slerp(transform.rotation, rrt_q, Time.deltaTime * (Mathf.Abs(Mathf.DeltaAngle(transform.rotation.eulerAngles.y, rrt_q.eulerAngles.y)) * 0.05f + 0.5f));
                        }
                    }
                }
            }
            // Same ramp as mode 1: up to 3.3 at movespeed per second, or fixed at 8.8 for
            // non-joystick input.
            if (!zhuangtai.QTEpd)
            {
                if (moveguodu > 33)
                {
                    moveguodu = 0;
                }
                if (moveguodu < 3.3f)
                {
                    moveguodu = moveguodu + Time.deltaTime * movespeed;
                }
                else
                {
                    moveguodu = 3.3f;
                }

                if (!ralretix.DataMgr.LastInputIsJoystickOrKeyboard)
                {
                    moveguodu = 8.8f;
                }
            }
            else
            {
                moveguodu = 33.3f;
            }
            gameObject.transform.position = Vector3.Lerp(gameObject.transform.position, pos_x2, Time.deltaTime * moveguodu);
            // A second lerp is applied on top of the one above, with a y rate three times the x
            // and z rate, so height catches up faster than horizontal position.
            transform.position = new Vector3(Vector3.Lerp(gameObject.transform.position, pos_x2, Time.deltaTime * moveguodu * 1f).x, Vector3.Lerp(gameObject.transform.position, pos_x2, Time.deltaTime * moveguodu * 3f).y, Vector3.Lerp(gameObject.transform.position, pos_x2, Time.deltaTime * moveguodu * 1f).z);

            float js_wslr_yh2;
            if (ralretix.JoyStickMapping.Instance != null)
            { js_wslr_yh2 = ralretix.JoyStickMapping.Instance.RightJoy_XY.y; }
            else
            { js_wslr_yh2 = 0; }
            if (js_wslr_yh2 > 0.7f || js_wslr_yh2 < -0.7f)
            {
                // Strong vertical right-stick input here only re-clamps rotationY, with each limit
                // widened by fanzhuantime * 66 degrees. It adds no pitch input in this mode.
                rotationY = Mathf.Clamp(rotationY, minimumY - fanzhuantime * 66f, maximumY + fanzhuantime * 66f);
            }
            else
            {
                // In these hit states the pitch eases quickly toward a fixed angle (-5 here, -3
                // below, none for cikejiaohu), and both mode fields are set to 1, so the next
                // frame runs mode 1.
                if (person.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.hit && person.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.shixuejiaohu)
                {
                    rotationY = Mathf.Lerp(rotationY, -5f, Time.deltaTime * 20f);
                    rotationY = Mathf.Clamp(rotationY, minimumY, maximumY);
                    lookcc = 1;
                    lookcc1 = 1;
                }
                else if (person.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.hit && person.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.bgoujiaohu)
                {
                    rotationY = Mathf.Lerp(rotationY, -3f, Time.deltaTime * 20f);
                    rotationY = Mathf.Clamp(rotationY, minimumY, maximumY);
                    lookcc = 1;
                    lookcc1 = 1;
                }
                else if (person.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.hit && person.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.cikejiaohu)
                {
                    lookcc = 1;
                    lookcc1 = 1;
                }
                else
                {
                    // Otherwise the pitch offset eases back to level at 8 per second.
                    rotationY = Mathf.Lerp(rotationY, 0f, Time.deltaTime * 8f);
                }


            }

            // Mode 3 pitch is a 15.8 degree base plus rotationY with roll zeroed, and it is
            // applied after any yaw slerp above.
            transform.localEulerAngles = new Vector3(15.8f + rotationY, transform.localEulerAngles.y, 0);
            
        }
    }
}
