/*
 * Drives one character's combat visuals every frame. It reads the animation state from
 * FlAnimation, the attack sub-state from FlAttack and the playback time of the matching Animation
 * clip. For most attacks it shows a blur overlay object and sets its material _Alpha, either
 * easing it or zeroing it, then spawns effect prefabs inside fixed clip-time windows, placed and
 * rotated relative to the character's transform. One bool latch shared by all attack cases makes
 * each window spawn once, and the latch is cleared only while clip time sits in a listed gap
 * between windows. A float accumulator paces repeated ground effects, and a reused Quaternion
 * field carries each spawn's rotation. Update needs FlCaozuo, FlAnimation, FlAttack and an
 * Animation component on the same GameObject, plus a CameraShake on the main camera for the
 * heavier hits.
 */
using UnityEngine;

/// <summary>
/// Every method here reads its sibling components through GetComponent on each access rather than
/// caching them, so the component set on this GameObject can be swapped at runtime without extra
/// wiring.
/// </summary>
public class FlEffect : MonoBehaviour
{
    /// <summary>
    /// Overlay object whose renderer material _Alpha is written each frame during attacks. The code
    /// sets its active state and its alpha together, so whenever an attack case leaves its display
    /// window the overlay is both hidden and reset to alpha 0.
    /// </summary>
    public GameObject pofangcaizhi1;
    public GameObject pofangcaizhi2;
    /// <summary>
    /// One-shot latch shared by every attack case. A spawn window fires only while it is false and
    /// sets it true; it goes back to false only when the current clip time lies in one of that
    /// case's listed gaps. Because all cases share it, a true value left by one sub-state carries
    /// into the next until that state's own gap clears it.
    /// </summary>
    private bool chufa; 
    /// <summary>
    /// Slash prefab spawned singly by the first three basic hits and in pairs by the fourth hit and
    /// by zuhe2.
    /// </summary>
    public GameObject gongji1;
    /// <summary>
    /// Heavier slash used by attack1_5, both attackzhong cases and the first window of dazhao1_2.
    /// All of these except dazhao1_2 also shake the camera.
    /// </summary>
    public GameObject gongji1_5;
    public GameObject fangli_dimiankaihua;
    /// <summary>
    /// Only the x and z of this object's position are used. Ground blooms take their y from the
    /// character plus 0.15, so they sit near the floor under the weapon rather than at weapon
    /// height.
    /// </summary>
    public GameObject fangli_wuqitarget; 
    /// <summary>
    /// Accumulates Time.deltaTime times a rate that each attack picks; when it passes 1 a ground
    /// bloom spawns and it resets to 0. It is not cleared on a state change, so a remainder from
    /// one attack shortens the first interval of the next.
    /// </summary>
    float kaihuatime;
    public GameObject fangli_shunyi;
    public GameObject fangli_shunyihudie;
    /// <summary>
    /// Objects hidden during the first dodge window and the middle of the charged attack, and shown
    /// again afterwards. The loops call SetActive on every element, so each slot must hold an
    /// object; an empty slot would throw when the loop reaches it.
    /// </summary>
    public GameObject[] shunyiobj; 
    /// <summary>
    /// Persistent effect that is toggled rather than instantiated. It is on only while a xuligongji
    /// state's clip time is between 0.7 and 2.1, and the housekeeping block turns it off in every
    /// other state.
    /// </summary>
    public GameObject fangli_xuligongji;
    /// <summary>
    /// Persistent effect shown for the whole of the xuli and xuli_yinji states and hidden by the
    /// housekeeping block in any other state.
    /// </summary>
    public GameObject fangli_xuli;
    /// <summary>
    /// Spawned 1.2 below the character by fangfan, together with qishou1zhengtuo 1.2 above it.
    /// </summary>
    public GameObject zhengtuo;
    public GameObject qishou1zhengtuo;
    /// <summary>
    /// Spawned once near the end of zuhe2 and up to four times, at different yaw angles, by
    /// dazhao1_2.
    /// </summary>
    public GameObject dazhaonew;
    public GameObject fangli_xiapi;
    /// <summary>
    /// Spawned at the current target by the yun state, either once or as a five-point ring
    /// depending on FlAttack.yunbig.
    /// </summary>
    public GameObject fangli_yun;
    /// <summary>
    /// Spawned once by yuancheng at the character's position and handed FlCaozuo's target.
    /// </summary>
    public GameObject fangli_yuancheng; 
    private void Start()
    {
        pofangcaizhi1.GetComponent<SkinnedMeshRenderer>().enabled = false;   // 目标真皮肤关闭 为的是我们给它做皮肤模糊效果
    }
    /// <summary>
    /// Scratch rotation shared by every spawn. Each use assigns eulerAngles right before
    /// Instantiate, so its earlier value never affects the next spawn.
    /// </summary>
    private Quaternion cc;
    /// <summary>
    /// Runs in two stages each frame. A housekeeping block first hides effects that do not belong
    /// to the current state, then the attack switch shows effects and spawns prefabs for the
    /// current sub-state. Because the switch runs second, it can re-enable in the same frame an
    /// effect the first block just hid.
    /// </summary>
    private void Update()
    {
        // Housekeeping applies only when FlCaozuo.zhonglei is 1, 2 or 3. For any other value,
        // persistent effects stay as the attack switch last left them, because nothing else turns
        // them off.
        if (gameObject.GetComponent<FlCaozuo>().zhonglei == 1 || gameObject.GetComponent<FlCaozuo>().zhonglei == 2 || gameObject.GetComponent<FlCaozuo>().zhonglei == 3)
        {
            if (gameObject.GetComponent<FlAnimation>().state != FlAnimation.Hero_State.attack)//除了攻击动画其他动画把模糊那块皮肤关闭
            {
                // The alpha is zeroed as well as the object being hidden, so the next attack's
                // Lerp starts from 0 rather than from a leftover value.
                pofangcaizhi1.SetActive(false);
                pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0f);

                // The switch below toggles these two effects only while an attack is running, so
                // they must be switched off here once the animation leaves the attack state.
                fangli_xuligongji.SetActive(false);
                fangli_xuli.SetActive(false);
                // shunyiobj are re-shown only while one of these FlCaozuo flags is true. If
                // neither is set, objects hidden by a dodge's first window stay hidden after the
                // attack state ends.
                if (gameObject.GetComponent<FlCaozuo>().chuchangpd || gameObject.GetComponent<FlCaozuo>().kaichangover)
                {
                    for (int i = 0; i < shunyiobj.Length; i++)
                    {
                        shunyiobj[i].SetActive(true);
                    }
                }

            }
            else
            {
                // Inside the attack state, each persistent charge effect is hidden unless the
                // current sub-state, plain or _yinji, is the one that owns it. Leaving xuligongji
                // for any other attack therefore clears its effect within one frame.
                if(gameObject.GetComponent<FlAttack>().state != FlAttack.Hero_Attack.xuligongji && gameObject.GetComponent<FlAttack>().state != FlAttack.Hero_Attack.xuligongji_yinji)
                {
                    fangli_xuligongji.SetActive(false);
                }
                if (gameObject.GetComponent<FlAttack>().state != FlAttack.Hero_Attack.xuli&&gameObject.GetComponent<FlAttack>().state != FlAttack.Hero_Attack.xuli_yinji)
                {
                    fangli_xuli.SetActive(false);
                }
            }

        }

        // This switch runs for every zhonglei value, independent of the housekeeping guard above.
        // A sub-state with no case here spawns nothing and leaves the overlay untouched.
        if (gameObject.GetComponent<FlAnimation>().state == FlAnimation.Hero_State.attack)
        {
            switch (gameObject.GetComponent<FlAttack>().state)
            {
                // The clip name here and in each case below must match a clip registered on the
                // Animation component, because the indexer is read on every frame of the attack.
                case FlAttack.Hero_Attack.attack1_1:  /*第一下普通攻击 */
                    // 0.106f * 100f is 10.6, so the overlay stays shown while the putonggongji1
                    // clip time is below 10.6 seconds. The same bound is used for the next three
                    // hits.
                    if (gameObject.GetComponent<Animation>()["putonggongji1"].time < 0.106f * 100f)
                    {
                        // While the static zhuangtai.shijianzanting equals 1, alpha eases toward
                        // 0.2 by a Lerp factor of deltaTime*3. For example, at 60 fps the factor
                        // is about 0.05, so alpha goes 0 to 0.01 on the first frame and gets close
                        // to 0.2 only after many frames. Any other value forces alpha to 0 every
                        // frame.
                        if (zhuangtai.shijianzanting==1)
                        {
                            pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha"),0.2f,Time.deltaTime*3f));
                        }
                        else
                        {
                            pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0f); 
                        }
                        // The overlay is re-activated every frame in its window, which undoes the
                        // housekeeping block's hide and any earlier case's hide.
                        pofangcaizhi1.SetActive(true);
                    }
                    else
                    {
                        pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0f);
                        pofangcaizhi1.SetActive(false);
                    }
                    // Spawn window of 0.3 to 0.5 seconds, guarded by the latch. For example, a
                    // frame at 0.32 spawns once and sets chufa; later frames up to 0.5 skip; the
                    // first frame past 0.5 clears it. At exactly 0.3 or 0.5 neither branch runs
                    // and the flag keeps its value.
                    if (gameObject.GetComponent<Animation>()["putonggongji1"].time > 0.3f && gameObject.GetComponent<Animation>()["putonggongji1"].time < 0.5f && chufa == false)
                    {
                        chufa = true;
                        // The rotation is the character's current Euler angles plus a fixed
                        // offset, here a 177 degree pitch and a -30 degree yaw. The slash is
                        // placed 1 unit up and 1 unit along the character's forward direction.
                        Vector3 vv = transform.rotation.eulerAngles;
                        vv += new Vector3(177f, -30, 0);
                        cc.eulerAngles = vv;
                        GameObject obj = Instantiate(gongji1, transform.position + new Vector3(0, 1f, 0) + transform.forward * 1f, cc);
                    }
                    else if (gameObject.GetComponent<Animation>()["putonggongji1"].time < 0.3f || gameObject.GetComponent<Animation>()["putonggongji1"].time > 0.5f)
                    {
                        chufa = false;
                    }
                    break;
                // Second hit. It follows the same overlay and latch pattern on putonggongji2, with
                // a window of 0.35 to 0.5 seconds.
                case FlAttack.Hero_Attack.attack1_2: /*第二下普通攻击 */ 
                    if (gameObject.GetComponent<Animation>()["putonggongji2"].time < 0.106f * 100f)
                    {
                        if (zhuangtai.shijianzanting == 1)
                        {
                            pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.2f, Time.deltaTime * 3f));
                        }
                        else
                        {
                            pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0f);
                        }
                        pofangcaizhi1.SetActive(true);
                    }
                    else
                    {
                        pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0f);
                        pofangcaizhi1.SetActive(false);
                    }
                    if (gameObject.GetComponent<Animation>()["putonggongji2"].time > 0.35f && gameObject.GetComponent<Animation>()["putonggongji2"].time < 0.5f && chufa == false)
                    {
                        chufa = true;
                        Vector3 vv = transform.rotation.eulerAngles;
                        // The offset is a -15 degree pitch and a -40 degree yaw; the slash spawns
                        // 1.2 up and 0.8 forward.
                        vv += new Vector3(-15, -40, 0);
                        cc.eulerAngles = vv;
                        GameObject obj = Instantiate(gongji1, transform.position + new Vector3(0, 1.2f, 0) + transform.forward * 0.8f, cc);

                    }
                    else if (gameObject.GetComponent<Animation>()["putonggongji2"].time < 0.35f || gameObject.GetComponent<Animation>()["putonggongji2"].time > 0.5f)
                    {
                        chufa = false;
                    }
                    break;
                // Third hit, on putonggongji3, with an earlier window of 0.12 to 0.3 seconds.
                case FlAttack.Hero_Attack.attack1_3: /*第三下普通攻击 */ 
                    if (gameObject.GetComponent<Animation>()["putonggongji3"].time < 0.106f * 100f)
                    {
                        if (zhuangtai.shijianzanting == 1)
                        {
                            pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.2f, Time.deltaTime * 3f));
                        }
                        else
                        {
                            pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0f);
                        }
                        pofangcaizhi1.SetActive(true);
                    }
                    else
                    {
                        pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0f);
                        pofangcaizhi1.SetActive(false);
                    }
                    if (gameObject.GetComponent<Animation>()["putonggongji3"].time > 0.12f && gameObject.GetComponent<Animation>()["putonggongji3"].time < 0.3f && chufa == false)
                    {
                        chufa = true;
                        Vector3 vv = transform.rotation.eulerAngles;
                        // This offset also includes a 132 degree roll, so this slash is tilted
                        // compared with the first two. It spawns only 0.2 forward.
                        vv += new Vector3(40, 50, 132);
                        cc.eulerAngles = vv;
                        GameObject obj = Instantiate(gongji1, transform.position + new Vector3(0, 1.2f, 0) + transform.forward * 0.2f, cc);

                    }
                    else if (gameObject.GetComponent<Animation>()["putonggongji3"].time < 0.12f || gameObject.GetComponent<Animation>()["putonggongji3"].time > 0.3f)
                    {
                        chufa = false;
                    }
                    break;
                // Fourth hit. It has three separate spawn windows sharing the one latch: 0.3–0.4,
                // 0.5–0.6 and 0.7–0.8.
                case FlAttack.Hero_Attack.attack1_4: /*4下普通攻击 */
                    if (gameObject.GetComponent<Animation>()["putonggongji4"].time < 0.106f * 100f)
                    {
                        if (zhuangtai.shijianzanting == 1)
                        {
                            pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.2f, Time.deltaTime * 3f));
                        }
                        else
                        {
                            pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0f);
                        }
                        pofangcaizhi1.SetActive(true);
                    }
                    else
                    {
                        pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0f);
                        pofangcaizhi1.SetActive(false);
                    }
                    // Any of the three windows can fire while the latch is false. The reset branch
                    // below lists the gaps 0.4–0.5 and 0.6–0.7 so that each window re-arms before
                    // the next one opens.
                    if ((gameObject.GetComponent<Animation>()["putonggongji4"].time > 0.3f && gameObject.GetComponent<Animation>()["putonggongji4"].time < 0.4f && chufa == false) ||
                        (gameObject.GetComponent<Animation>()["putonggongji4"].time > 0.5f && gameObject.GetComponent<Animation>()["putonggongji4"].time < 0.6f && chufa == false) ||
                         (gameObject.GetComponent<Animation>()["putonggongji4"].time > 0.7f && gameObject.GetComponent<Animation>()["putonggongji4"].time < 0.8f && chufa == false)
                        )
                    {
                        chufa = true;
                        // The inner checks pick which window fired, and each sets a different
                        // height and reach for the pair of slashes.
                        Vector3 vv = transform.rotation.eulerAngles;
                        if (gameObject.GetComponent<Animation>()["putonggongji4"].time > 0.3f && gameObject.GetComponent<Animation>()["putonggongji4"].time < 0.4f)
                        {
                            vv = transform.rotation.eulerAngles;
                            // Two slashes per window. The first takes the character's yaw minus
                            // 40; the second adds 140 to that, ending at yaw plus 100, so the pair
                            // fans out on either side of the facing.
                            vv += new Vector3(0, -40, 0);
                            cc.eulerAngles = vv;
                            GameObject obj = Instantiate(gongji1, transform.position + new Vector3(0, 1.2f, 0) + transform.forward * 0.8f, cc);
                            vv += new Vector3(0, 140, 0);
                            cc.eulerAngles = vv;
                            GameObject obj2 = Instantiate(gongji1, transform.position + new Vector3(0, 1.2f, 0) + transform.forward * 0.8f, cc);
                        }
                        else if (gameObject.GetComponent<Animation>()["putonggongji4"].time > 0.5f && gameObject.GetComponent<Animation>()["putonggongji4"].time < 0.6f)
                        {
                            vv = transform.rotation.eulerAngles;
                            vv += new Vector3(0, -40, 0);
                            cc.eulerAngles = vv;
                            // The middle window raises the pair to 1.4 and pulls it in to 0.6
                            // forward.
                            GameObject obj = Instantiate(gongji1, transform.position + new Vector3(0, 1.4f, 0) + transform.forward * 0.6f, cc);
                            vv += new Vector3(0, 140, 0);
                            cc.eulerAngles = vv;
                            GameObject obj2 = Instantiate(gongji1, transform.position + new Vector3(0, 1.4f, 0) + transform.forward * 0.6f, cc);
                        }
                        else if (gameObject.GetComponent<Animation>()["putonggongji4"].time > 0.7f && gameObject.GetComponent<Animation>()["putonggongji4"].time < 0.8f)
                        {
                            vv = transform.rotation.eulerAngles;
                            vv += new Vector3(0, -40, 0);
                            cc.eulerAngles = vv;
                            // The last window goes to 1.6 up and 0.3 forward, so across the three
                            // windows the slashes climb and close in on the body.
                            GameObject obj = Instantiate(gongji1, transform.position + new Vector3(0, 1.6f, 0) + transform.forward * 0.3f, cc);
                            vv += new Vector3(0, 140, 0);
                            cc.eulerAngles = vv;
                            GameObject obj2 = Instantiate(gongji1, transform.position + new Vector3(0, 1.6f, 0) + transform.forward * 0.3f, cc);
                        }
                    }
                    else if (gameObject.GetComponent<Animation>()["putonggongji4"].time < 0.3f ||
                        (gameObject.GetComponent<Animation>()["putonggongji4"].time > 0.4f && gameObject.GetComponent<Animation>()["putonggongji4"].time < 0.5f) ||
                        (gameObject.GetComponent<Animation>()["putonggongji4"].time > 0.6f && gameObject.GetComponent<Animation>()["putonggongji4"].time < 0.7f) ||
                        gameObject.GetComponent<Animation>()["putonggongji4"].time > 0.8f)
                    {
                        chufa = false;
                    }
                    break;
                // Fifth hit. Here the overlay stays only while the putonggongji5 clip time is
                // below 0.5 seconds.
                case FlAttack.Hero_Attack.attack1_5: /*第5下大招 */ 
                    if (gameObject.GetComponent<Animation>()["putonggongji5"].time < 0.5f)
                    {
                        if (zhuangtai.shijianzanting == 1)
                        {
                            pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.2f, Time.deltaTime * 3f));
                        }
                        else
                        {
                            pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0f);
                        }
                        pofangcaizhi1.SetActive(true);
                    }
                    else
                    {
                        pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0f);
                        pofangcaizhi1.SetActive(false);
                    }
                    // Window of 0.19 to 0.3 seconds. It spawns the heavier slash with a -14 degree
                    // pitch and a -40 degree yaw, 1 up and 1 forward.
                    if (gameObject.GetComponent<Animation>()["putonggongji5"].time > 0.19f && gameObject.GetComponent<Animation>()["putonggongji5"].time < 0.3f && chufa == false)
                    {
                        chufa = true;
                        Vector3 vv = transform.rotation.eulerAngles;
                        vv += new Vector3(-14, -40, 0);
                        cc.eulerAngles = vv;
                        GameObject obj = Instantiate(gongji1_5, transform.position + new Vector3(0, 1f, 0) + transform.forward * 1f, cc);
                        // The shake needs a CameraShake component on the object tagged as the main
                        // camera; without one, GetComponent returns null and this call throws.
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3.5f, 5f);
                    }
                    else if (gameObject.GetComponent<Animation>()["putonggongji5"].time < 0.19f || gameObject.GetComponent<Animation>()["putonggongji5"].time > 0.3f)
                    {
                        chufa = false;
                    }
                    break;
                // Heavy attack. The overlay is shown while the zhongji1 clip time is below 0.6
                // seconds.
                case FlAttack.Hero_Attack.attackzhong1:  //附魔1 
                    if (gameObject.GetComponent<Animation>()["zhongji1"].time < 0.6f)
                    {
                        if (zhuangtai.shijianzanting == 1)
                        {
                            pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.2f, Time.deltaTime * 3f));
                        }
                        else
                        {
                            pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0f);
                        }
                        pofangcaizhi1.SetActive(true);
                    }
                    else
                    {
                        pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0f);
                        pofangcaizhi1.SetActive(false);
                    }
                    // Between 0.41 and 0.58 seconds, ground blooms are paced by the accumulator at
                    // a rate of 95. For example, at 60 fps each frame adds about 1.58, which
                    // passes 1 right away, so a bloom spawns every frame; at 120 fps each frame
                    // adds about 0.79, so one spawns every second frame.
                    if (gameObject.GetComponent<Animation>()["zhongji1"].time > 0.41f && gameObject.GetComponent<Animation>()["zhongji1"].time < 0.58f)
                    {
                        kaihuatime += Time.deltaTime*95f;
                        if (kaihuatime>1f)
                        {
                            kaihuatime = 0;
                            Vector3 vv = transform.rotation.eulerAngles;
                            vv = transform.rotation.eulerAngles;
                            // This Random.Range call uses the float overload because clip time
                            // times 1000 is a float. At 0.5 seconds the yaw offset is drawn from 0
                            // to 500 degrees, so the range widens as the clip plays.
                            vv += new Vector3(0, Random.Range(0,(gameObject.GetComponent<Animation>()["zhongji1"].time*1000)), 0);
                            cc.eulerAngles = vv;
                            // The bloom sits under the weapon target's x and z, but 0.15 above the
                            // character's own y.
                            GameObject obj = Instantiate(fangli_dimiankaihua, new Vector3(fangli_wuqitarget.transform.position.x, gameObject.transform.position.y + 0.15f, fangli_wuqitarget.transform.position.z), cc);
                        }
                    }
                    // The slash window, 0.38 to 0.5 seconds, overlaps the bloom window. The slash
                    // is spawned once by the latch, while the blooms depend only on the
                    // accumulator and not on the latch.
                    if (gameObject.GetComponent<Animation>()["zhongji1"].time > 0.38f && gameObject.GetComponent<Animation>()["zhongji1"].time < 0.5f && chufa == false)
                    {
                        chufa = true;
                        Vector3 vv = transform.rotation.eulerAngles;
                        vv += new Vector3(-3, -70, 0);
                        cc.eulerAngles = vv;
                        GameObject obj = Instantiate(gongji1_5, transform.position + new Vector3(0, 1.2f, 0) + transform.forward * 1f, cc);
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3.5f, 5f);

                    }
                    else if (gameObject.GetComponent<Animation>()["zhongji1"].time < 0.38f || gameObject.GetComponent<Animation>()["zhongji1"].time > 0.5f)
                    {
                        chufa = false;
                    }
                    break;
                // Runs the same timings, offsets and prefabs as attackzhong1, and also reads the
                // zhongji1 clip's time.
                case FlAttack.Hero_Attack.attackzhong2://附魔2
                    if (gameObject.GetComponent<Animation>()["zhongji1"].time < 0.6f)
                    {
                        if (zhuangtai.shijianzanting == 1)
                        {
                            pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.2f, Time.deltaTime * 3f));
                        }
                        else
                        {
                            pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0f);
                        }
                        pofangcaizhi1.SetActive(true);
                    }
                    else
                    {
                        pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0f);
                        pofangcaizhi1.SetActive(false);
                    }
                    if (gameObject.GetComponent<Animation>()["zhongji1"].time > 0.41f && gameObject.GetComponent<Animation>()["zhongji1"].time < 0.58f)
                    {
                        kaihuatime += Time.deltaTime * 95f;
                        if (kaihuatime > 1f)
                        {
                            kaihuatime = 0;
                            Vector3 vv = transform.rotation.eulerAngles;
                            vv = transform.rotation.eulerAngles;
                            vv += new Vector3(0, Random.Range(0, (gameObject.GetComponent<Animation>()["zhongji1"].time * 1000)), 0);
                            cc.eulerAngles = vv;
                            GameObject obj = Instantiate(fangli_dimiankaihua, new Vector3(fangli_wuqitarget.transform.position.x, gameObject.transform.position.y + 0.15f, fangli_wuqitarget.transform.position.z), cc);
                        }
                    }
                    if (gameObject.GetComponent<Animation>()["zhongji1"].time > 0.38f && gameObject.GetComponent<Animation>()["zhongji1"].time < 0.5f && chufa == false)
                    {
                        chufa = true;
                        Vector3 vv = transform.rotation.eulerAngles;
                        vv += new Vector3(-3, -70, 0);
                        cc.eulerAngles = vv;
                        GameObject obj = Instantiate(gongji1_5, transform.position + new Vector3(0, 1.2f, 0) + transform.forward * 1f, cc);
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3.5f, 5f);

                    }
                    else if (gameObject.GetComponent<Animation>()["zhongji1"].time < 0.38f || gameObject.GetComponent<Animation>()["zhongji1"].time > 0.5f)
                    {
                        chufa = false;
                    }
                    break;
                // Dodge-style state on the duoshan clip. It has two bursts: 0.15–0.3 hides
                // shunyiobj, and 0.62–0.8 shows them again. Each burst spawns the flash prefab and
                // the butterfly prefab.
                case FlAttack.Hero_Attack.qiehuan:
                    if (gameObject.GetComponent<Animation>()["duoshan"].time > 0.15f && gameObject.GetComponent<Animation>()["duoshan"].time < 0.3f && chufa == false)
                    {
                        chufa = true;
                        Vector3 vv = transform.rotation.eulerAngles;
                        // A -90 degree pitch on top of the character's rotation; the flash spawns
                        // 1.8 above the character's pivot.
                        vv += new Vector3(-90, 0, 0);
                        cc.eulerAngles = vv;
                        GameObject obj = Instantiate(fangli_shunyi, transform.position + new Vector3(0, 1.8f, 0), cc);
                        // Hiding happens only in this first burst. If the state ends before 0.62,
                        // the objects stay hidden until the housekeeping block or another case
                        // shows them.
                        for (int i=0;i<shunyiobj.Length;i++)
                        {
                            shunyiobj[i].SetActive(false);
                        }
                        // Adding a zero vector leaves the character's own rotation. The butterfly
                        // spawns 1 below the pivot and 1 unit forward.
                        vv = transform.rotation.eulerAngles;
                        vv += new Vector3(0, 0, 0);
                        cc.eulerAngles = vv;
                        GameObject obj2 = Instantiate(fangli_shunyihudie, transform.position + new Vector3(0, -1f, 0) + transform.forward, cc);
                    }
                    else if (gameObject.GetComponent<Animation>()["duoshan"].time > 0.62f && gameObject.GetComponent<Animation>()["duoshan"].time < 0.8f && chufa == false)
                    {
                        chufa = true;
                        Vector3 vv = transform.rotation.eulerAngles;
                        vv += new Vector3(-90, 0, 0);
                        cc.eulerAngles = vv;
                        GameObject obj = Instantiate(fangli_shunyi, transform.position + new Vector3(0, 1.8f, 0), cc);
                        for (int i = 0; i < shunyiobj.Length; i++)
                        {
                            shunyiobj[i].SetActive(true);
                        }
                        vv = transform.rotation.eulerAngles;
                        vv += new Vector3(0, 0, 0);
                        cc.eulerAngles = vv;
                        GameObject obj2 = Instantiate(fangli_shunyihudie, transform.position + new Vector3(0, -1f, 0) + transform.forward, cc);

                    }
                    else if (gameObject.GetComponent<Animation>()["duoshan"].time < 0.15f ||
                              (gameObject.GetComponent<Animation>()["duoshan"].time > 0.3f && gameObject.GetComponent<Animation>()["duoshan"].time < 0.62f) ||
                               gameObject.GetComponent<Animation>()["duoshan"].time > 0.8f)
                    {
                        chufa = false;
                    }
                    break;
                // Same duoshan timings and spawns as qiehuan.
                case FlAttack.Hero_Attack.qiankongfan:
                    if (gameObject.GetComponent<Animation>()["duoshan"].time > 0.15f && gameObject.GetComponent<Animation>()["duoshan"].time < 0.3f && chufa == false)
                    {
                        chufa = true;
                        Vector3 vv = transform.rotation.eulerAngles;
                        vv += new Vector3(-90, 0, 0);
                        cc.eulerAngles = vv;
                        GameObject obj = Instantiate(fangli_shunyi, transform.position + new Vector3(0, 1.8f, 0), cc);
                        for (int i = 0; i < shunyiobj.Length; i++)
                        {
                            shunyiobj[i].SetActive(false);
                        }
                        vv = transform.rotation.eulerAngles;
                        vv += new Vector3(0, 0, 0);
                        cc.eulerAngles = vv;
                        GameObject obj2 = Instantiate(fangli_shunyihudie, transform.position + new Vector3(0, -1f, 0) + transform.forward, cc);
                    }
                    else if (gameObject.GetComponent<Animation>()["duoshan"].time > 0.62f && gameObject.GetComponent<Animation>()["duoshan"].time < 0.8f && chufa == false)
                    {
                        chufa = true;
                        Vector3 vv = transform.rotation.eulerAngles;
                        vv += new Vector3(-90, 0, 0);
                        cc.eulerAngles = vv;
                        GameObject obj = Instantiate(fangli_shunyi, transform.position + new Vector3(0, 1.8f, 0), cc);
                        for (int i = 0; i < shunyiobj.Length; i++)
                        {
                            shunyiobj[i].SetActive(true);
                        }
                        vv = transform.rotation.eulerAngles;
                        vv += new Vector3(0, 0, 0);
                        cc.eulerAngles = vv;
                        GameObject obj2 = Instantiate(fangli_shunyihudie, transform.position + new Vector3(0, -1f, 0) + transform.forward, cc);

                    }
                    else if (gameObject.GetComponent<Animation>()["duoshan"].time < 0.15f ||
                              (gameObject.GetComponent<Animation>()["duoshan"].time > 0.3f && gameObject.GetComponent<Animation>()["duoshan"].time < 0.62f) ||
                               gameObject.GetComponent<Animation>()["duoshan"].time > 0.8f)
                    {
                        chufa = false;
                    }
                    break;
                // Same duoshan timings and spawns as qiehuan.
                case FlAttack.Hero_Attack.houkongfan:
                    if (gameObject.GetComponent<Animation>()["duoshan"].time > 0.15f && gameObject.GetComponent<Animation>()["duoshan"].time < 0.3f && chufa == false)
                    {
                        chufa = true;
                        Vector3 vv = transform.rotation.eulerAngles;
                        vv += new Vector3(-90, 0, 0);
                        cc.eulerAngles = vv;
                        GameObject obj = Instantiate(fangli_shunyi, transform.position + new Vector3(0, 1.8f, 0), cc);
                        for (int i = 0; i < shunyiobj.Length; i++)
                        {
                            shunyiobj[i].SetActive(false);
                        }
                        vv = transform.rotation.eulerAngles;
                        vv += new Vector3(0, 0, 0);
                        cc.eulerAngles = vv;
                        GameObject obj2 = Instantiate(fangli_shunyihudie, transform.position + new Vector3(0, -1f, 0) + transform.forward, cc);
                    }
                    else if (gameObject.GetComponent<Animation>()["duoshan"].time > 0.62f && gameObject.GetComponent<Animation>()["duoshan"].time < 0.8f && chufa == false)
                    {
                        chufa = true;
                        Vector3 vv = transform.rotation.eulerAngles;
                        vv += new Vector3(-90, 0, 0);
                        cc.eulerAngles = vv;
                        GameObject obj = Instantiate(fangli_shunyi, transform.position + new Vector3(0, 1.8f, 0), cc);
                        for (int i = 0; i < shunyiobj.Length; i++)
                        {
                            shunyiobj[i].SetActive(true);
                        }
                        vv = transform.rotation.eulerAngles;
                        vv += new Vector3(0, 0, 0);
                        cc.eulerAngles = vv;
                        GameObject obj2 = Instantiate(fangli_shunyihudie, transform.position + new Vector3(0, -1f, 0) + transform.forward, cc);

                    }
                    else if (gameObject.GetComponent<Animation>()["duoshan"].time < 0.15f ||
                              (gameObject.GetComponent<Animation>()["duoshan"].time > 0.3f && gameObject.GetComponent<Animation>()["duoshan"].time < 0.62f) ||
                               gameObject.GetComponent<Animation>()["duoshan"].time > 0.8f)
                    {
                        chufa = false;
                    }
                    break;
                // Same duoshan timings and spawns as qiehuan.
                case FlAttack.Hero_Attack.duoshan_zuo:
                    if (gameObject.GetComponent<Animation>()["duoshan"].time > 0.15f && gameObject.GetComponent<Animation>()["duoshan"].time < 0.3f && chufa == false)
                    {
                        chufa = true;
                        Vector3 vv = transform.rotation.eulerAngles;
                        vv += new Vector3(-90, 0, 0);
                        cc.eulerAngles = vv;
                        GameObject obj = Instantiate(fangli_shunyi, transform.position + new Vector3(0, 1.8f, 0), cc);
                        for (int i = 0; i < shunyiobj.Length; i++)
                        {
                            shunyiobj[i].SetActive(false);
                        }
                        vv = transform.rotation.eulerAngles;
                        vv += new Vector3(0, 0, 0);
                        cc.eulerAngles = vv;
                        GameObject obj2 = Instantiate(fangli_shunyihudie, transform.position + new Vector3(0, -1f, 0) + transform.forward, cc);
                    }
                    else if (gameObject.GetComponent<Animation>()["duoshan"].time > 0.62f && gameObject.GetComponent<Animation>()["duoshan"].time < 0.8f && chufa == false)
                    {
                        chufa = true;
                        Vector3 vv = transform.rotation.eulerAngles;
                        vv += new Vector3(-90, 0, 0);
                        cc.eulerAngles = vv;
                        GameObject obj = Instantiate(fangli_shunyi, transform.position + new Vector3(0, 1.8f, 0), cc);
                        for (int i = 0; i < shunyiobj.Length; i++)
                        {
                            shunyiobj[i].SetActive(true);
                        }
                        vv = transform.rotation.eulerAngles;
                        vv += new Vector3(0, 0, 0);
                        cc.eulerAngles = vv;
                        GameObject obj2 = Instantiate(fangli_shunyihudie, transform.position + new Vector3(0, -1f, 0) + transform.forward, cc);

                    }
                    else if (gameObject.GetComponent<Animation>()["duoshan"].time < 0.15f ||
                              (gameObject.GetComponent<Animation>()["duoshan"].time > 0.3f && gameObject.GetComponent<Animation>()["duoshan"].time < 0.62f) ||
                               gameObject.GetComponent<Animation>()["duoshan"].time > 0.8f)
                    {
                        chufa = false;
                    }
                    break;
                // Same duoshan timings and spawns as qiehuan.
                case FlAttack.Hero_Attack.duoshan_you:
                    if (gameObject.GetComponent<Animation>()["duoshan"].time > 0.15f && gameObject.GetComponent<Animation>()["duoshan"].time < 0.3f && chufa == false)
                    {
                        chufa = true;
                        Vector3 vv = transform.rotation.eulerAngles;
                        vv += new Vector3(-90, 0, 0);
                        cc.eulerAngles = vv;
                        GameObject obj = Instantiate(fangli_shunyi, transform.position + new Vector3(0, 1.8f, 0), cc);
                        for (int i = 0; i < shunyiobj.Length; i++)
                        {
                            shunyiobj[i].SetActive(false);
                        }
                        vv = transform.rotation.eulerAngles;
                        vv += new Vector3(0, 0, 0);
                        cc.eulerAngles = vv;
                        GameObject obj2 = Instantiate(fangli_shunyihudie, transform.position + new Vector3(0, -1f, 0) + transform.forward, cc);
                    }
                    else if (gameObject.GetComponent<Animation>()["duoshan"].time > 0.62f && gameObject.GetComponent<Animation>()["duoshan"].time < 0.8f && chufa == false)
                    {
                        chufa = true;
                        Vector3 vv = transform.rotation.eulerAngles;
                        vv += new Vector3(-90, 0, 0);
                        cc.eulerAngles = vv;
                        GameObject obj = Instantiate(fangli_shunyi, transform.position + new Vector3(0, 1.8f, 0), cc);
                        for (int i = 0; i < shunyiobj.Length; i++)
                        {
                            shunyiobj[i].SetActive(true);
                        }
                        vv = transform.rotation.eulerAngles;
                        vv += new Vector3(0, 0, 0);
                        cc.eulerAngles = vv;
                        GameObject obj2 = Instantiate(fangli_shunyihudie, transform.position + new Vector3(0, -1f, 0) + transform.forward, cc);

                    }
                    else if (gameObject.GetComponent<Animation>()["duoshan"].time < 0.15f ||
                              (gameObject.GetComponent<Animation>()["duoshan"].time > 0.3f && gameObject.GetComponent<Animation>()["duoshan"].time < 0.62f) ||
                               gameObject.GetComponent<Animation>()["duoshan"].time > 0.8f)
                    {
                        chufa = false;
                    }
                    break;
                // Charged attack on the zhongjie_beihou clip. The overlay stays while clip time is
                // below 1.8. Flash bursts fire at 0.77–0.9 and 1.7–1.9, ground blooms run from 0.8
                // to 1.7, and the persistent effect is on from 0.7 to 2.1.
                case FlAttack.Hero_Attack.xuligongji:
                    if (gameObject.GetComponent<Animation>()["zhongjie_beihou"].time < 1.8f)
                    {
                        if (zhuangtai.shijianzanting == 1)
                        {
                            pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.2f, Time.deltaTime * 3f));
                        }
                        else
                        {
                            pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0f);
                        }
                        pofangcaizhi1.SetActive(true);
                    }
                    else
                    {
                        pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0f);
                        pofangcaizhi1.SetActive(false);
                    }
                    // Both bursts spawn only the flash prefab, 1.8 up with a -90 degree pitch, and
                    // neither touches shunyiobj; their visibility is handled by the bloom window
                    // below.
                    if (gameObject.GetComponent<Animation>()["zhongjie_beihou"].time > 0.77f && gameObject.GetComponent<Animation>()["zhongjie_beihou"].time < 0.9f && chufa == false)
                    {
                        chufa = true;
                        Vector3 vv = transform.rotation.eulerAngles;
                        vv += new Vector3(-90, 0, 0);
                        cc.eulerAngles = vv;
                        GameObject obj = Instantiate(fangli_shunyi, transform.position + new Vector3(0, 1.8f, 0), cc);
                    }
                    else if (gameObject.GetComponent<Animation>()["zhongjie_beihou"].time > 1.7f && gameObject.GetComponent<Animation>()["zhongjie_beihou"].time < 1.9f && chufa == false)
                    {
                        chufa = true;
                        Vector3 vv = transform.rotation.eulerAngles;
                        vv += new Vector3(-90, 0, 0);
                        cc.eulerAngles = vv;
                        GameObject obj = Instantiate(fangli_shunyi, transform.position + new Vector3(0, 1.8f, 0), cc);
                    }
                    else if (gameObject.GetComponent<Animation>()["zhongjie_beihou"].time < 0.77f ||
                     (gameObject.GetComponent<Animation>()["zhongjie_beihou"].time > 0.9f && gameObject.GetComponent<Animation>()["zhongjie_beihou"].time < 1.7f) ||
                      gameObject.GetComponent<Animation>()["zhongjie_beihou"].time > 1.9f)
                    {
                        chufa = false;
                    }
                    // The bloom rate here is 10. For example, at 60 fps each frame adds about
                    // 0.167, so the accumulator passes 1 on about every seventh frame.
                    if (gameObject.GetComponent<Animation>()["zhongjie_beihou"].time > 0.8f && gameObject.GetComponent<Animation>()["zhongjie_beihou"].time < 1.7f)
                    {
                        kaihuatime += Time.deltaTime * 10f;
                        if (kaihuatime > 1f)
                        {
                            kaihuatime = 0;
                            Vector3 vv = transform.rotation.eulerAngles;
                            vv = transform.rotation.eulerAngles;
                            // Random.Range with two ints returns an int from 0 to 359, so the yaw
                            // spread does not depend on clip time here.
                            vv += new Vector3(0, Random.Range(0, 360), 0);
                            cc.eulerAngles = vv;
                            // These blooms spawn at the character's own position, 0.2 up and 0.2
                            // forward, not under the weapon target.
                            GameObject obj = Instantiate(fangli_dimiankaihua, transform.position + new Vector3(0, 0.2f, 0) + transform.forward * 0.2f, cc);
                        }
                        // shunyiobj are hidden on every frame inside 0.8–1.7 and shown on every
                        // frame outside it, so their visibility follows the clip time directly.
                        for (int i = 0; i < shunyiobj.Length; i++)
                        {
                            shunyiobj[i].SetActive(false);
                        }
                    }
                    else
                    {
                        for (int i = 0; i < shunyiobj.Length; i++)
                        {
                            shunyiobj[i].SetActive(true);
                        }
                    }
                    // The persistent effect is on from 0.7 to 2.1 and off at all other times,
                    // including any clip time past 2.1 while the state is still current.
                    if (gameObject.GetComponent<Animation>()["zhongjie_beihou"].time > 0.7f && gameObject.GetComponent<Animation>()["zhongjie_beihou"].time < 2.1f)
                    {
                        // It is activated only when currently inactive, so the active effect is
                        // not switched on again every frame.
                        if (fangli_xuligongji.activeSelf==false)
                        {
                            fangli_xuligongji.SetActive(true);

                        }
                    }
                    else
                    {
                        fangli_xuligongji.SetActive(false);
                    }
                    break;
                // Same timings and behaviour as xuligongji on the same clip; the housekeeping
                // block treats the two states alike.
                case FlAttack.Hero_Attack.xuligongji_yinji:
                    if (gameObject.GetComponent<Animation>()["zhongjie_beihou"].time < 1.8f)
                    {
                        if (zhuangtai.shijianzanting == 1)
                        {
                            pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.2f, Time.deltaTime * 3f));
                        }
                        else
                        {
                            pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0f);
                        }
                        pofangcaizhi1.SetActive(true);
                    }
                    else
                    {
                        pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0f);
                        pofangcaizhi1.SetActive(false);
                    }
                    if (gameObject.GetComponent<Animation>()["zhongjie_beihou"].time > 0.77f && gameObject.GetComponent<Animation>()["zhongjie_beihou"].time < 0.9f && chufa == false)
                    {
                        chufa = true;
                        Vector3 vv = transform.rotation.eulerAngles;
                        vv += new Vector3(-90, 0, 0);
                        cc.eulerAngles = vv;
                        GameObject obj = Instantiate(fangli_shunyi, transform.position + new Vector3(0, 1.8f, 0), cc);
                    }
                    else if (gameObject.GetComponent<Animation>()["zhongjie_beihou"].time > 1.7f && gameObject.GetComponent<Animation>()["zhongjie_beihou"].time < 1.9f && chufa == false)
                    {
                        chufa = true;
                        Vector3 vv = transform.rotation.eulerAngles;
                        vv += new Vector3(-90, 0, 0);
                        cc.eulerAngles = vv;
                        GameObject obj = Instantiate(fangli_shunyi, transform.position + new Vector3(0, 1.8f, 0), cc);
                    }
                    else if (gameObject.GetComponent<Animation>()["zhongjie_beihou"].time < 0.77f ||
                     (gameObject.GetComponent<Animation>()["zhongjie_beihou"].time > 0.9f && gameObject.GetComponent<Animation>()["zhongjie_beihou"].time < 1.7f) ||
                      gameObject.GetComponent<Animation>()["zhongjie_beihou"].time > 1.9f)
                    {
                        chufa = false;
                    }
                    if (gameObject.GetComponent<Animation>()["zhongjie_beihou"].time > 0.8f && gameObject.GetComponent<Animation>()["zhongjie_beihou"].time < 1.7f)
                    {
                        kaihuatime += Time.deltaTime * 10f;
                        if (kaihuatime > 1f)
                        {
                            kaihuatime = 0;
                            Vector3 vv = transform.rotation.eulerAngles;
                            vv = transform.rotation.eulerAngles;
                            vv += new Vector3(0, Random.Range(0, 360), 0);
                            cc.eulerAngles = vv;
                            GameObject obj = Instantiate(fangli_dimiankaihua, transform.position + new Vector3(0, 0.2f, 0) + transform.forward * 0.2f, cc);
                        }
                        for (int i = 0; i < shunyiobj.Length; i++)
                        {
                            shunyiobj[i].SetActive(false);
                        }
                    }
                    else
                    {
                        for (int i = 0; i < shunyiobj.Length; i++)
                        {
                            shunyiobj[i].SetActive(true);
                        }
                    }
                    if (gameObject.GetComponent<Animation>()["zhongjie_beihou"].time > 0.7f && gameObject.GetComponent<Animation>()["zhongjie_beihou"].time < 2.1f)
                    {
                        if (fangli_xuligongji.activeSelf == false)
                        {
                            fangli_xuligongji.SetActive(true);

                        }
                    }
                    else
                    {
                        fangli_xuligongji.SetActive(false);
                    }
                    break;
                // Charging has no clip-time checks. The overlay and the charge effect stay shown
                // for as long as this sub-state lasts, and the housekeeping block hides them once
                // it ends.
                case FlAttack.Hero_Attack.xuli:
                    if (zhuangtai.shijianzanting == 1)
                    {
                        pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.2f, Time.deltaTime * 3f));
                    }
                    else
                    {
                        pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0f);
                    }
                    pofangcaizhi1.SetActive(true);
                    fangli_xuli.SetActive(true);
                    break;
                // Same as xuli.
                case FlAttack.Hero_Attack.xuli_yinji:
                    if (zhuangtai.shijianzanting == 1)
                    {
                        pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.2f, Time.deltaTime * 3f));
                    }
                    else
                    {
                        pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0f);
                    }
                    pofangcaizhi1.SetActive(true);
                    fangli_xuli.SetActive(true);
                    break;
                // Window of 0.4 to 0.6 seconds on the zhengtuo clip. It spawns two prefabs, one
                // 1.2 below and one 1.2 above, both with the character's own rotation, and shakes
                // the camera harder than the other hits. The overlay is not touched in this state.
                case FlAttack.Hero_Attack.fangfan:
                    if (gameObject.GetComponent<Animation>()["zhengtuo"].time > 0.4f && gameObject.GetComponent<Animation>()["zhengtuo"].time < 0.6f && chufa == false)
                    {
                        chufa = true;
                        Vector3 vv = transform.rotation.eulerAngles;
                        cc.eulerAngles = vv;
                        GameObject obj = Instantiate(zhengtuo, transform.position + new Vector3(0, -1.2f, 0), cc);
                        GameObject obj2 = Instantiate(qishou1zhengtuo, transform.position + new Vector3(0, 1.2f, 0), cc);
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3.5f, 6f);
                    }
                    else if (gameObject.GetComponent<Animation>()["zhengtuo"].time > 0.6f || gameObject.GetComponent<Animation>()["zhengtuo"].time < 0.4f)
                    {
                        chufa = false;
                    }
                    break;
                // Combo on the zhongjie_qian1 clip. The overlay stays while clip time is below
                // 3.5.
                case FlAttack.Hero_Attack.zuhe2:  /*组合技能2 */
                    if (gameObject.GetComponent<Animation>()["zhongjie_qian1"].time < 3.5f)
                    {
                        if (zhuangtai.shijianzanting == 1)
                        {
                            pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.2f, Time.deltaTime * 3f));
                        }
                        else
                        {
                            pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0f);
                        }
                        pofangcaizhi1.SetActive(true);
                    }
                    else
                    {
                        pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0f);
                        pofangcaizhi1.SetActive(false);
                    }
                    // Ground blooms from 2.2 to 3.0 at a rate of 15. For example, at 60 fps each
                    // frame adds 0.25, so the accumulator passes 1 on the fifth frame and a bloom
                    // spawns about every five frames.
                    if (gameObject.GetComponent<Animation>()["zhongjie_qian1"].time > 2.2f && gameObject.GetComponent<Animation>()["zhongjie_qian1"].time < 3f)
                    {
                        kaihuatime += Time.deltaTime * 15f;
                        if (kaihuatime > 1f)
                        {
                            kaihuatime = 0;
                            Vector3 vv = transform.rotation.eulerAngles;
                            vv += new Vector3(0, Random.Range(0, (gameObject.GetComponent<Animation>()["zhongjie_qian1"].time * 1000)), 0);
                            cc.eulerAngles = vv;
                            GameObject obj = Instantiate(fangli_dimiankaihua, new Vector3(fangli_wuqitarget.transform.position.x, gameObject.transform.position.y + 0.15f, fangli_wuqitarget.transform.position.z), cc);
                        }
                    }
                    // Eleven short windows, each re-armed by the gaps listed in the reset branch.
                    // Every window spawns one pair of slashes, giving a rapid series of hits.
                    if ((gameObject.GetComponent<Animation>()["zhongjie_qian1"].time > 0.3f && gameObject.GetComponent<Animation>()["zhongjie_qian1"].time < 0.5f && chufa == false) ||
                        (gameObject.GetComponent<Animation>()["zhongjie_qian1"].time > 0.6f && gameObject.GetComponent<Animation>()["zhongjie_qian1"].time < 0.8f && chufa == false) ||
                        (gameObject.GetComponent<Animation>()["zhongjie_qian1"].time > 0.9f && gameObject.GetComponent<Animation>()["zhongjie_qian1"].time < 1.1f && chufa == false) ||
                        (gameObject.GetComponent<Animation>()["zhongjie_qian1"].time > 1.2f && gameObject.GetComponent<Animation>()["zhongjie_qian1"].time < 1.4f && chufa == false) ||
                        (gameObject.GetComponent<Animation>()["zhongjie_qian1"].time > 1.5f && gameObject.GetComponent<Animation>()["zhongjie_qian1"].time < 1.7f && chufa == false) ||
                         (gameObject.GetComponent<Animation>()["zhongjie_qian1"].time > 1.8f && gameObject.GetComponent<Animation>()["zhongjie_qian1"].time < 1.9f && chufa == false) ||
                         (gameObject.GetComponent<Animation>()["zhongjie_qian1"].time > 2f && gameObject.GetComponent<Animation>()["zhongjie_qian1"].time < 2.1f && chufa == false) ||
                         (gameObject.GetComponent<Animation>()["zhongjie_qian1"].time > 2.2f && gameObject.GetComponent<Animation>()["zhongjie_qian1"].time < 2.3f && chufa == false) ||
                        (gameObject.GetComponent<Animation>()["zhongjie_qian1"].time > 2.4f && gameObject.GetComponent<Animation>()["zhongjie_qian1"].time < 2.5f && chufa == false) ||
                        (gameObject.GetComponent<Animation>()["zhongjie_qian1"].time > 2.6f && gameObject.GetComponent<Animation>()["zhongjie_qian1"].time < 2.7f && chufa == false) ||
                        (gameObject.GetComponent<Animation>()["zhongjie_qian1"].time > 2.8f && gameObject.GetComponent<Animation>()["zhongjie_qian1"].time < 2.9f && chufa == false)
                       )
                    {
                        chufa = true;
                        Vector3 vv = transform.rotation.eulerAngles;
                        // Slash height rises with clip time through sss = time * 0.22. For
                        // example, at 0.4 seconds sss is 0.088, so the pair spawns at 1.088 up; at
                        // 1.6 seconds sss is 0.352.
                        float sss = gameObject.GetComponent<Animation>()["zhongjie_qian1"].time * 0.22f;
                        if (gameObject.GetComponent<Animation>()["zhongjie_qian1"].time > 2.3f)
                        {
                            // After 2.3 seconds the height is held at 0.528, which is 2.4 * 0.22,
                            // so the windows at 2.4, 2.6 and 2.8 all spawn at 1.528 up.
                            sss = 0.528f;
                        }
                        vv = transform.rotation.eulerAngles;
                        // The first slash adds a 180 degree pitch and a -40 degree yaw. The second
                        // adds a further 180 pitch and 140 yaw, ending at 360 pitch, which is the
                        // same as 0, and 100 yaw, so the pair sits mirrored on either side of the
                        // facing.
                        vv += new Vector3(180, -40, 0);
                        cc.eulerAngles = vv;
                        GameObject obj = Instantiate(gongji1, transform.position + new Vector3(0, 1f + sss , 0) + transform.forward * 0.88f, cc);
                        vv += new Vector3(180, 140, 0);
                        cc.eulerAngles = vv;
                        GameObject obj2 = Instantiate(gongji1, transform.position + new Vector3(0, 1f + sss, 0) + transform.forward * 0.88f, cc);
                    }
                    else if (gameObject.GetComponent<Animation>()["zhongjie_qian1"].time > 3.4f && gameObject.GetComponent<Animation>()["zhongjie_qian1"].time < 3.6f && chufa == false)
                    {
                        chufa = true;
                        Vector3 vv = transform.rotation.eulerAngles;
                        vv += new Vector3(0, 0, 0);
                        cc.eulerAngles = vv;
                        // The finisher spawns at ground level, 0.88 forward, with the character's
                        // rotation.
                        GameObject obj = Instantiate(dazhaonew, transform.position + new Vector3(0, 0, 0) + transform.forward * 0.88f, cc);
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3.3f, 3f);
                    }
                    else if (gameObject.GetComponent<Animation>()["zhongjie_qian1"].time < 0.3f ||
                        (gameObject.GetComponent<Animation>()["zhongjie_qian1"].time > 0.5f && gameObject.GetComponent<Animation>()["zhongjie_qian1"].time < 0.6f) ||
                        (gameObject.GetComponent<Animation>()["zhongjie_qian1"].time > 0.8f && gameObject.GetComponent<Animation>()["zhongjie_qian1"].time < 0.9f) ||
                        (gameObject.GetComponent<Animation>()["zhongjie_qian1"].time > 1.1f && gameObject.GetComponent<Animation>()["zhongjie_qian1"].time < 1.2f) ||
                        (gameObject.GetComponent<Animation>()["zhongjie_qian1"].time > 1.4f && gameObject.GetComponent<Animation>()["zhongjie_qian1"].time < 1.5f) ||
                        (gameObject.GetComponent<Animation>()["zhongjie_qian1"].time > 1.7f && gameObject.GetComponent<Animation>()["zhongjie_qian1"].time < 1.8f) ||
                        (gameObject.GetComponent<Animation>()["zhongjie_qian1"].time > 1.9f && gameObject.GetComponent<Animation>()["zhongjie_qian1"].time < 2f) ||
                        (gameObject.GetComponent<Animation>()["zhongjie_qian1"].time > 2.1f && gameObject.GetComponent<Animation>()["zhongjie_qian1"].time < 2.2f) ||
                        (gameObject.GetComponent<Animation>()["zhongjie_qian1"].time > 2.3f && gameObject.GetComponent<Animation>()["zhongjie_qian1"].time < 2.4f) ||
                        (gameObject.GetComponent<Animation>()["zhongjie_qian1"].time > 2.5f && gameObject.GetComponent<Animation>()["zhongjie_qian1"].time < 2.6f) ||
                        (gameObject.GetComponent<Animation>()["zhongjie_qian1"].time > 2.7f && gameObject.GetComponent<Animation>()["zhongjie_qian1"].time < 2.8f) ||
                        (gameObject.GetComponent<Animation>()["zhongjie_qian1"].time > 2.9f && gameObject.GetComponent<Animation>()["zhongjie_qian1"].time < 3.4f) ||
                         gameObject.GetComponent<Animation>()["zhongjie_qian1"].time > 3.6f)
                    {
                        chufa = false;
                    }
                    break;
                // Combo on the zuhe3 clip. The overlay stays while clip time is below 4.4, and a
                // single spawn window runs from 0.7 to 0.88.
                case FlAttack.Hero_Attack.zuhe3: /*组合技能3 */
                    if (gameObject.GetComponent<Animation>()["zuhe3"].time < 4.4f)
                    {
                        if (zhuangtai.shijianzanting == 1)
                        {
                            pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.2f, Time.deltaTime * 3f));
                        }
                        else
                        {
                            pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0f);
                        }
                        pofangcaizhi1.SetActive(true);
                    }
                    else
                    {
                        pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0f);
                        pofangcaizhi1.SetActive(false);
                    }
                    if (gameObject.GetComponent<Animation>()["zuhe3"].time > 0.7f && gameObject.GetComponent<Animation>()["zuhe3"].time < 0.88f && chufa == false)
                    {
                        chufa = true;
                        Vector3 vv = transform.rotation.eulerAngles;
                        vv += new Vector3(-90f, 0, 0);
                        cc.eulerAngles = vv;
                        // The downward strike prefab spawns high, 4.7 up and 2 forward, pitched
                        // -90 degrees, with the camera shake right after.
                        GameObject obj = Instantiate(fangli_xiapi, transform.position + new Vector3(0, 4.7f, 0) + transform.forward * 2f, cc);
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.9f, 6f);
                        vv = transform.rotation.eulerAngles;
                        vv += new Vector3(0, 0, 0);
                        cc.eulerAngles = vv;
                        // In the same frame, a butterfly prefab is placed at foot level, 1 unit
                        // forward.
                        GameObject obj2 = Instantiate(fangli_shunyihudie, transform.position + new Vector3(0, 0, 0) + transform.forward, cc);
                    }
                    else if (gameObject.GetComponent<Animation>()["zuhe3"].time < 0.7f || gameObject.GetComponent<Animation>()["zuhe3"].time > 0.88f)
                    {
                        chufa = false;
                    }
                    break;
                // Ranged burst on the zhouyin_xueyong clip. A single spawn window runs from 0.3 to
                // 0.45 and places effects at FlCaozuo's target rather than at the character.
                case FlAttack.Hero_Attack.yun:
                    if (gameObject.GetComponent<Animation>()["zhouyin_xueyong"].time < 4.4f)
                    {
                        if (zhuangtai.shijianzanting == 1)
                        {
                            pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.2f, Time.deltaTime * 3f));
                        }
                        else
                        {
                            pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0f);
                        }
                        pofangcaizhi1.SetActive(true);
                    }
                    else
                    {
                        pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0f);
                        pofangcaizhi1.SetActive(false);
                    }
                    if (gameObject.GetComponent<Animation>()["zhouyin_xueyong"].time > 0.3f && gameObject.GetComponent<Animation>()["zhouyin_xueyong"].time < 0.45f   && chufa == false)
                    {
                        chufa = true;
                        Vector3 vv = transform.rotation.eulerAngles;
                        // A random whole-degree yaw from 10 to 349 is added to the character's
                        // rotation, and all spawns in this burst share it.
                        vv += new Vector3(0, Random.Range(10,350), 0);
                        cc.eulerAngles = vv;
                        // When FlAttack.yunbig is false, one effect spawns; when it is true, five
                        // spawn, each marked big.
                        if (!gameObject.GetComponent<FlAttack>().yunbig)
                        {
                            // The position takes x and z from the target and y from the character,
                            // so the effect sits on the character's ground height under the
                            // target. Each spawned object must carry a Fllianhua component,
                            // because its target is set right away.
                            GameObject obj = Instantiate(fangli_yun, new Vector3(gameObject.GetComponent<FlCaozuo>().target.position.x, gameObject.transform.position.y, gameObject.GetComponent<FlCaozuo>().target.position.z), cc);
                            obj.GetComponent<Fllianhua>().target = gameObject.GetComponent<FlCaozuo>().target.gameObject;
                        }
                        else
                        {
                            GameObject obj = Instantiate(fangli_yun, new Vector3(gameObject.GetComponent<FlCaozuo>().target.position.x, gameObject.transform.position.y, gameObject.GetComponent<FlCaozuo>().target.position.z), cc);
                            obj.GetComponent<Fllianhua>().target = gameObject.GetComponent<FlCaozuo>().target.gameObject;
                            obj.GetComponent<Fllianhua>().big = true;
                            // The ring offsets are 3 units along the world z and x axes, not along
                            // the character's facing. For example, a target at x 10, z 5 gets
                            // effects at z 8 and z 2, then at x 13 and x 7.
                            GameObject obj2 = Instantiate(fangli_yun, new Vector3(gameObject.GetComponent<FlCaozuo>().target.position.x, gameObject.transform.position.y, gameObject.GetComponent<FlCaozuo>().target.position.z+3f), cc);
                            obj2.GetComponent<Fllianhua>().target = gameObject.GetComponent<FlCaozuo>().target.gameObject;
                            obj2.GetComponent<Fllianhua>().big = true;
                            GameObject obj3 = Instantiate(fangli_yun, new Vector3(gameObject.GetComponent<FlCaozuo>().target.position.x, gameObject.transform.position.y, gameObject.GetComponent<FlCaozuo>().target.position.z-3f), cc);
                            obj3.GetComponent<Fllianhua>().target = gameObject.GetComponent<FlCaozuo>().target.gameObject;
                            obj3.GetComponent<Fllianhua>().big = true;
                            GameObject obj4 = Instantiate(fangli_yun, new Vector3(gameObject.GetComponent<FlCaozuo>().target.position.x+3f, gameObject.transform.position.y, gameObject.GetComponent<FlCaozuo>().target.position.z), cc);
                            obj4.GetComponent<Fllianhua>().target = gameObject.GetComponent<FlCaozuo>().target.gameObject;
                            obj4.GetComponent<Fllianhua>().big = true;
                            GameObject obj5 = Instantiate(fangli_yun, new Vector3(gameObject.GetComponent<FlCaozuo>().target.position.x-3f, gameObject.transform.position.y, gameObject.GetComponent<FlCaozuo>().target.position.z), cc);
                            obj5.GetComponent<Fllianhua>().target = gameObject.GetComponent<FlCaozuo>().target.gameObject;
                            obj5.GetComponent<Fllianhua>().big = true;
                        }
                    }
                    else if (gameObject.GetComponent<Animation>()["zhouyin_xueyong"].time < 0.3f || gameObject.GetComponent<Animation>()["zhouyin_xueyong"].time > 0.45f)
                    {
                        chufa = false;
                    }
                    break;
                // Projectile state on the zhouyin_gaosu clip. The overlay stays while clip time is
                // below 4.4, and the single spawn window runs from 0.4 to 0.55.
                case FlAttack.Hero_Attack.yuancheng:
                    if (gameObject.GetComponent<Animation>()["zhouyin_gaosu"].time < 4.4f)
                    {
                        if (zhuangtai.shijianzanting == 1)
                        {
                            pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.2f, Time.deltaTime * 3f));
                        }
                        else
                        {
                            pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0f);
                        }
                        pofangcaizhi1.SetActive(true);
                    }
                    else
                    {
                        pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0f);
                        pofangcaizhi1.SetActive(false);
                    }
                    if (gameObject.GetComponent<Animation>()["zhouyin_gaosu"].time > 0.4f && gameObject.GetComponent<Animation>()["zhouyin_gaosu"].time < 0.55f && chufa == false)
                    {
                        chufa = true;
                        Vector3 vv = transform.rotation.eulerAngles;
                        vv += new Vector3(0, 0, 0);
                        cc.eulerAngles = vv;
                        // It spawns at the character's pivot with the character's rotation.
                        GameObject obj = Instantiate(fangli_yuancheng, transform.position, cc);
                        // The spawned object must carry a yinji_hua component. FlCaozuo's target
                        // is passed in as it is, whereas Fllianhua above receives the target's
                        // GameObject.
                        obj.GetComponent<yinji_hua>().target = gameObject.GetComponent<FlCaozuo>().target;
                    }
                    else if (gameObject.GetComponent<Animation>()["zhouyin_gaosu"].time < 0.4f || gameObject.GetComponent<Animation>()["zhouyin_gaosu"].time > 0.55f)
                    {
                        chufa = false;
                    }
                    break;
                // Ultimate on the zhouyindiehai1 clip. The overlay stays while clip time is below
                // 4.2. A first slash window runs from 0.35 to 0.5, a window from 0.6 to 0.75 only
                // sets the latch, and four later windows each spawn the ultimate prefab at a
                // different yaw.
                case FlAttack.Hero_Attack.dazhao1_2:
                    if (gameObject.GetComponent<Animation>()["zhouyindiehai1"].time < 4.2f)
                    {
                        if (zhuangtai.shijianzanting == 1)
                        {
                            pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.2f, Time.deltaTime * 3f));
                        }
                        else
                        {
                            pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0f);
                        }
                        pofangcaizhi1.SetActive(true);
                    }
                    else
                    {
                        pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0f);
                        pofangcaizhi1.SetActive(false);
                    }
                    // The first window spawns the heavier slash with a -3 degree pitch and a -70
                    // degree yaw, 1.2 up and 1 forward, without a camera shake.
                    if (gameObject.GetComponent<Animation>()["zhouyindiehai1"].time > 0.35f && gameObject.GetComponent<Animation>()["zhouyindiehai1"].time < 0.5f && chufa == false)
                    {
                        chufa = true;
                        Vector3 vv = transform.rotation.eulerAngles;
                        vv += new Vector3(-3, -70, 0);
                        cc.eulerAngles = vv;
                        GameObject obj = Instantiate(gongji1_5, transform.position + new Vector3(0, 1.2f, 0) + transform.forward * 1f, cc);

                    }
                    else if (gameObject.GetComponent<Animation>()["zhouyindiehai1"].time > 0.6f && gameObject.GetComponent<Animation>()["zhouyindiehai1"].time < 0.75f && chufa == false)
                    {
                        chufa = true;
                    }
                    else if (gameObject.GetComponent<Animation>()["zhouyindiehai1"].time > 1.65f && gameObject.GetComponent<Animation>()["zhouyindiehai1"].time < 1.85f && chufa == false ||
                             gameObject.GetComponent<Animation>()["zhouyindiehai1"].time > 2.65f && gameObject.GetComponent<Animation>()["zhouyindiehai1"].time < 2.85f && chufa == false ||
                            gameObject.GetComponent<Animation>()["zhouyindiehai1"].time > 3.65f && gameObject.GetComponent<Animation>()["zhouyindiehai1"].time < 3.85f && chufa == false ||
                             gameObject.GetComponent<Animation>()["zhouyindiehai1"].time > 4.15f && gameObject.GetComponent<Animation>()["zhouyindiehai1"].time < 4.35f && chufa == false)
                    {
                        chufa = true;
                        Vector3 vv = transform.rotation.eulerAngles;
                        // The yaw step is chosen from the current clip time. The four firing
                        // windows fall on the 0, 60, 120 and 150 degree steps; for example, a
                        // frame at 2.7 seconds adds 60 degrees and one at 4.2 adds 150.
                        if (gameObject.GetComponent<Animation>()["zhouyindiehai1"].time < 1.85f)
                        {
                            vv += new Vector3(0, 0, 0);
                        }
                        else if (gameObject.GetComponent<Animation>()["zhouyindiehai1"].time < 2.35f)
                        {
                            vv += new Vector3(0, 30, 0);
                        }
                        else if (gameObject.GetComponent<Animation>()["zhouyindiehai1"].time < 2.85f)
                        {
                            vv += new Vector3(0, 60, 0);
                        }
                        else if (gameObject.GetComponent<Animation>()["zhouyindiehai1"].time < 3.35f)
                        {
                            vv += new Vector3(0, 90, 0);
                        }
                        else if (gameObject.GetComponent<Animation>()["zhouyindiehai1"].time < 3.85f)
                        {
                            vv += new Vector3(0, 120, 0);
                        }
                        else if (gameObject.GetComponent<Animation>()["zhouyindiehai1"].time < 4.35f)
                        {
                            vv += new Vector3(0, 150, 0);
                        }
                        cc.eulerAngles = vv;
                        // The ultimate prefab spawns at the character's pivot, and each firing
                        // also shakes the camera.
                        GameObject dazhaonew2 = Instantiate(dazhaonew, transform.position + new Vector3(0, 0, 0), cc);
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3.3f, 3f);
                    }
                    else if (gameObject.GetComponent<Animation>()["zhouyindiehai1"].time < 0.35f ||
                            (gameObject.GetComponent<Animation>()["zhouyindiehai1"].time > 0.5f && gameObject.GetComponent<Animation>()["zhouyindiehai1"].time < 0.6f) ||
                             (gameObject.GetComponent<Animation>()["zhouyindiehai1"].time > 0.75f && gameObject.GetComponent<Animation>()["zhouyindiehai1"].time < 1.65f) ||
                            (gameObject.GetComponent<Animation>()["zhouyindiehai1"].time > 1.85f && gameObject.GetComponent<Animation>()["zhouyindiehai1"].time < 2.15f) ||
                            (gameObject.GetComponent<Animation>()["zhouyindiehai1"].time > 2.35f && gameObject.GetComponent<Animation>()["zhouyindiehai1"].time < 2.65f) ||
                            (gameObject.GetComponent<Animation>()["zhouyindiehai1"].time > 2.85f && gameObject.GetComponent<Animation>()["zhouyindiehai1"].time < 3.15f) ||
                            (gameObject.GetComponent<Animation>()["zhouyindiehai1"].time > 3.35f && gameObject.GetComponent<Animation>()["zhouyindiehai1"].time < 3.65f) ||
                            (gameObject.GetComponent<Animation>()["zhouyindiehai1"].time > 3.85f && gameObject.GetComponent<Animation>()["zhouyindiehai1"].time < 4.15f) ||
                             gameObject.GetComponent<Animation>()["zhouyindiehai1"].time > 4.35f)
                    {
                        chufa = false;
                    }
                    break;
            }
        }
    }
}
