/*
 * Turns a trigger volume into a pressure plate: while an object named fj, lh, welnetro or qy stays
 * inside, cai is set and Update sinks dizhuan 0.2 below its start height, with sounds. In the
 * default mode, once the plate is fully down, men slides open along local y (menpd) or local z
 * (qiaopd) up to mengaodu. When no plate in the door's mencc.dizhuan list is pressed, men slides
 * back with growing speed and ends with one landing effect. The yuanzhupd and chuansongtaipd modes
 * only move the plate and play its sounds. The trigger callbacks write cai and four per-name
 * flags, and Update clears cai once all four are false.
 */
using UnityEngine;

public class caishiban : MonoBehaviour
{
    //上下开门模式为false 向侧边打开为true
    public bool menpd = true;
    /// <summary>
    /// Rest height of dizhuan in world space, overwritten in Start; the plate sinks until it is 0.2
    /// below this and rises back to it, so an Inspector value is never used.
    /// </summary>
    public float y;
    /// <summary>
    /// Closed position of the door on its sliding axis: local y when menpd is true, otherwise local
    /// z when qiaopd is true; with both false it stays 0 and no door branch moves men.
    /// </summary>
    float meny;
    /// <summary>
    /// Recomputed every Update: false at the start of the frame, then true if this plate, or in the
    /// default mode any plate linked to the door, is pressed.
    /// </summary>
    bool kaiqipd;
    //门的高度
    public float mengaodu = 6;

    //门打开和闭合的速度
    public float kaimenspeed = 0.03f;

    public float guanmenspeed = 0.3f;
    //开门特效
    public GameObject chentulizi_kaimen;
    public GameObject chentulizi_guanmen;

    /// <summary>
    /// Direction factor. Opening steps are multiplied by it; for qiaopd, 1 opens toward meny +
    /// mengaodu and any other value toward meny - mengaodu; when closing it multiplies only the
    /// accelerating term.
    /// </summary>
    public int zhengfu = 1;

    public GameObject chentulizi_guanmentarget;

    /// <summary>
    /// Latch so the landing dust, shake and sound fire once per closing; cleared when the menpd
    /// door is at or below meny + 0.1.
    /// </summary>
    bool guanmenchentupd;
    //是否侧门
    public bool qiaopd;
    //是源柱
    public bool yuanzhupd;

    //是传送台上的门
    public bool chuansongtaipd;

    //播放声音
    public AudioClip caishiban_muisc;
    public AudioClip shimenxunhuan_muisc;
    /// <summary>
    /// Clip played once as the menpd door comes within 0.2 of closed; while it is the current clip,
    /// the closing code does not swap the movement clip back in.
    /// </summary>
    public AudioClip shimenluodi_muisc;

    //关门时是否不出声音
    public bool guanmenbuchuyin;

    //门
    public GameObject men;

    //底柱体
    public GameObject dizhuan;

    //门生成组
    public GameObject shengcheng;
    //门销毁
    public GameObject xiaochu;
    /// <summary>
    /// When assigned, every opening frame of a menpd door also subtracts a step drawn from 10..55,
    /// so the net motion is the difference of two random steps and can be negative; at the open
    /// limit only the subtraction runs.
    /// </summary>
    public GameObject tengman;

    string cainame = string.Empty;
    //门是否关闭
    public bool buguan;

    float bug_y;
    /// <summary>
    /// Closing speed that grows each closing frame and is added to the per-frame step without
    /// deltaTime; reset to 0 on each frame the plate is fully down and pressed.
    /// </summary>
    float guanmenjiasudu;
    /// <summary>
    /// True while a listed object is on the plate. OnTriggerStay sets it, Update clears it when all
    /// four name flags are false, and in the default mode every plate in the door's mencc.dizhuan
    /// array reads it.
    /// </summary>
    public bool cai;
    public bool menkaile;

    int cainum;

    public bool fjpd, lhpd, qypd, ynypd;

    /// <summary>
    /// Per-name counters: the first OnTriggerStay for a name toggles its CharacterController off
    /// and on and sets the counter to 1. Only later stays set the flag. They are never reset, so
    /// the toggle happens once per name for this component's life.
    /// </summary>
    int numbug1, numbug2, numbug3, numbug4;
    // Use this for initialization
    void Start()
    {
        y = dizhuan.transform.position.y;



        if (menpd == true)
        {

            meny = men.transform.localPosition.y;

        }
        else if (qiaopd == true)
        {
            meny = men.transform.localPosition.z;
        }
        chentulizi_kaimen.GetComponent<ParticleSystem>().Stop();


    }

    // Update is called once per frame
    void Update()
    {
        // In these game states nothing below runs, so the plate and door stay frozen where they
        // are and cai is not cleared.
        if (maincc.gamenum == 2 || maincc.gamenum == 4)
        {
            return;
        }

        // A first contact takes two physics callbacks: the first stay sets cai but not the flag,
        // so unless another flag is already true this check clears cai again until the next stay
        // sets the flag.
        if (fjpd == false && lhpd == false && qypd == false && ynypd == false)
        {
            cai = false;
        }

        kaiqipd = false;
        //判断打开的操作


        if (yuanzhupd == true)
        {

            if (cai == true)
            {
                kaiqipd = true;
            }
            if (kaiqipd == true)
            {

                // Sinking at 0.15 units per second, the 0.2 travel takes about 1.33 s; the rise at
                // 0.2 per second takes about 1 s.
                if (dizhuan.transform.position.y > y - 0.2f)
                {

                    dizhuan.transform.Translate(new Vector3(0, -Time.deltaTime * 0.15f, 0));
                    if (cai == true)
                    {
                        gameObject.GetComponent<AudioSource>().clip = caishiban_muisc;
                        // Pitch, volume and Play are applied only when the source is idle, so a
                        // clip that is already playing is not restarted each frame.
                        if (gameObject.GetComponent<AudioSource>().isPlaying == false)
                        {
                            gameObject.GetComponent<AudioSource>().pitch = 0.9f;
                            gameObject.GetComponent<AudioSource>().volume = 0.7f;
                            gameObject.GetComponent<AudioSource>().Play();

                        }


                    }

                }
                else
                {
                    gameObject.GetComponent<AudioSource>().clip = shimenxunhuan_muisc;
                    if (gameObject.GetComponent<AudioSource>().isPlaying == false)
                    {
                        gameObject.GetComponent<AudioSource>().pitch = 1.1f;
                        gameObject.GetComponent<AudioSource>().volume = 0.5f;
                        gameObject.GetComponent<AudioSource>().Play();


                    }
                    // AnimationRotate1 on the door is enabled only once the plate is fully down;
                    // releasing the plate disables it again.
                    men.GetComponent<AnimationRotate1>().enabled = true;

                }
            }
            else
            {
                if (dizhuan.transform.position.y < y)
                {
                    dizhuan.transform.Translate(new Vector3(0, Time.deltaTime * 0.2f, 0));

                }


                gameObject.GetComponent<AudioSource>().Stop();
                men.GetComponent<AnimationRotate1>().enabled = false;






            }

            // Returning here skips the reset at the end of Update, which would otherwise add a
            // second 0.2-per-second rise on every released frame.
            return;

        }
        else if (chuansongtaipd == true)
        {

            if (cai == true)
            {
                kaiqipd = true;
            }
            if (kaiqipd == true)
            {

                if (dizhuan.transform.position.y > y - 0.2f)
                {

                    dizhuan.transform.Translate(new Vector3(0, -Time.deltaTime * 0.15f, 0));
                    if (cai == true)
                    {
                        gameObject.GetComponent<AudioSource>().clip = caishiban_muisc;
                        if (gameObject.GetComponent<AudioSource>().isPlaying == false)
                        {
                            gameObject.GetComponent<AudioSource>().pitch = 0.9f;
                            gameObject.GetComponent<AudioSource>().volume = 0.7f;
                            gameObject.GetComponent<AudioSource>().Play();

                        }


                    }

                }
                else
                {
                    gameObject.GetComponent<AudioSource>().clip = shimenxunhuan_muisc;
                    if (gameObject.GetComponent<AudioSource>().isPlaying == false)
                    {
                        gameObject.GetComponent<AudioSource>().pitch = 1.1f;
                        gameObject.GetComponent<AudioSource>().volume = 0.5f;
                        gameObject.GetComponent<AudioSource>().Play();


                    }


                }
            }
            else
            {
                if (dizhuan.transform.position.y < y)
                {
                    dizhuan.transform.Translate(new Vector3(0, Time.deltaTime * 0.2f, 0));

                }


                gameObject.GetComponent<AudioSource>().Stop();





            }

            return;

        }
        else
        {
            // Any plate listed on the door can open it. Each array entry must carry a caishiban
            // component, or GetComponent returns null and the cai read throws.
            for (int i = 0; i < men.GetComponent<mencc>().dizhuan.Length; i++)
            {
                if (men.GetComponent<mencc>().dizhuan[i].GetComponent<caishiban>().cai == true)
                {
                    kaiqipd = true;
                }
            }



            if (kaiqipd == true)
            {
                // While this plate is still sinking, the door branches below do not run, so a
                // closing door halts in place.
                if (dizhuan.transform.position.y > y - 0.2f)
                {

                    // When only another linked plate is pressed, this plate's cai is false and the
                    // reset at the end also runs. The 0.15 sink and 0.2 rise net to +0.05 per
                    // second, so the plate hovers at y. The door is then moved only by the
                    // instance whose plate is down.
                    dizhuan.transform.Translate(new Vector3(0, -Time.deltaTime * 0.15f, 0));
                    if (cai == true)
                    {
                        gameObject.GetComponent<AudioSource>().clip = caishiban_muisc;
                        if (gameObject.GetComponent<AudioSource>().isPlaying == false)
                        {
                            gameObject.GetComponent<AudioSource>().pitch = 0.9f;
                            gameObject.GetComponent<AudioSource>().volume = 0.7f;
                            gameObject.GetComponent<AudioSource>().Play();

                        }


                    }

                }
                else
                {
                    if (shengcheng != null)
                    {
                        shengcheng.SetActive(true);
                    }

                    if (gameObject.GetComponent<AudioSource>().clip == caishiban_muisc)
                    {
                        gameObject.GetComponent<AudioSource>().Stop();
                    }

                    if (menpd == true)
                    {
                        if (men.transform.localPosition.y < meny + mengaodu)
                        {
                            // Random.Range with integers excludes the upper bound, giving 10..59.
                            // At 0.02 s per frame with kaimenspeed 0.03, the step is 0.006 to
                            // 0.0354, about 0.021 on average, so a mengaodu of 6 takes roughly 290
                            // frames.
                            men.transform.localPosition = men.transform.localPosition + new Vector3(0, Time.deltaTime * Random.Range(10, 60) * kaimenspeed * zhengfu, 0);
                            chentulizi_kaimen.GetComponent<ParticleSystem>().Play();
                            gameObject.GetComponent<AudioSource>().clip = shimenxunhuan_muisc;
                            if (gameObject.GetComponent<AudioSource>().isPlaying == false)
                            {
                                gameObject.GetComponent<AudioSource>().pitch = 1.1f;
                                gameObject.GetComponent<AudioSource>().volume = 0.5f;
                                gameObject.GetComponent<AudioSource>().Play();


                            }


                        }
                        else
                        {

                            chentulizi_kaimen.GetComponent<ParticleSystem>().Stop();
                            gameObject.GetComponent<AudioSource>().Stop();
                            
                            // Destroyed when the door first reaches its limit; afterwards Unity's
                            // null comparison treats the destroyed object as null, so this runs
                            // once.
                            if (xiaochu != null)
                            {
                                Destroy(xiaochu);
                            }

                        }
                        if (tengman != null)
                        {
                            men.transform.localPosition = men.transform.localPosition - new Vector3(0, Time.deltaTime * Random.Range(10, 56) * kaimenspeed * zhengfu, 0);

                        }


                    }
                    else if (qiaopd == true)
                    {

                        // With zhengfu 1 the door moves +z until meny + mengaodu; any other value
                        // moves it by the signed step until z falls to meny - mengaodu.
                        if (zhengfu == 1)
                        {
                            if (men.transform.localPosition.z < meny + mengaodu)
                            {
                                men.transform.localPosition = men.transform.localPosition + new Vector3(0, 0, Time.deltaTime * Random.Range(10, 60) * kaimenspeed * zhengfu);
                                menkaile = false;
                                chentulizi_kaimen.GetComponent<ParticleSystem>().Play();
                                gameObject.GetComponent<AudioSource>().clip = shimenxunhuan_muisc;
                                if (gameObject.GetComponent<AudioSource>().isPlaying == false)
                                {
                                    gameObject.GetComponent<AudioSource>().pitch = 1.1f;
                                    gameObject.GetComponent<AudioSource>().volume = 0.5f;
                                    gameObject.GetComponent<AudioSource>().Play();


                                }
                            }
                            else
                            {
                                menkaile = true;

                                chentulizi_kaimen.GetComponent<ParticleSystem>().Stop();
                                gameObject.GetComponent<AudioSource>().Stop();

                            }
                        }
                        else
                        {

                            if (men.transform.localPosition.z > meny - mengaodu)
                            {
                                men.transform.localPosition = men.transform.localPosition + new Vector3(0, 0, Time.deltaTime * Random.Range(10, 60) * kaimenspeed * zhengfu);
                                menkaile = false;
                                chentulizi_kaimen.GetComponent<ParticleSystem>().Play();
                                gameObject.GetComponent<AudioSource>().clip = shimenxunhuan_muisc;
                                if (gameObject.GetComponent<AudioSource>().isPlaying == false)
                                {
                                    gameObject.GetComponent<AudioSource>().pitch = 1.1f;
                                    gameObject.GetComponent<AudioSource>().volume = 0.5f;
                                    gameObject.GetComponent<AudioSource>().Play();


                                }
                            }
                            else
                            {
                                menkaile = true;

                                chentulizi_kaimen.GetComponent<ParticleSystem>().Stop();
                                gameObject.GetComponent<AudioSource>().Stop();

                            }


                        }



                    }

                    // Clearing the accumulated speed here makes a closing that follows a full
                    // opening start without acceleration.
                    guanmenjiasudu = 0;

                }
            }
            else
            {
                // With buguan set, the door is never closed and stays wherever opening left it;
                // only the dust is stopped.
                if (buguan == false)
                {
                    if (menpd == true)
                    {
                        if (men.transform.localPosition.y > meny + 0.1f)
                        {
                            guanmenjiasudu += Time.deltaTime * guanmenspeed;
                            if (guanmenspeed != 0)
                            {
                                // Random.Range(10, 10) returns 10, so the fixed part is deltaTime
                                // * 0.1. Example with zhengfu 1, 0.02 s frames and guanmenspeed
                                // 0.3: after 50 frames guanmenjiasudu is 0.3, so the door drops
                                // about 0.302 per frame. Nothing clamps it, so it can pass below
                                // meny.
                                men.transform.localPosition = men.transform.localPosition + new Vector3(0, -Time.deltaTime * Random.Range(10, 10) * 0.01f - guanmenjiasudu * zhengfu, 0);
                            }


                            chentulizi_kaimen.GetComponent<ParticleSystem>().Stop();
                            // guanmenbuchuyin skips the landing dust and camera shake inside this
                            // block as well as the sounds.
                            if (guanmenbuchuyin == false)
                            {
                                if (gameObject.GetComponent<AudioSource>().clip != shimenluodi_muisc)
                                {
                                    gameObject.GetComponent<AudioSource>().clip = shimenxunhuan_muisc;
                                    if (gameObject.GetComponent<AudioSource>().isPlaying == false)
                                    {
                                        gameObject.GetComponent<AudioSource>().pitch = 1.1f;
                                        gameObject.GetComponent<AudioSource>().volume = 0.5f;
                                        gameObject.GetComponent<AudioSource>().Play();

                                    }
                                }


                                // Within 0.2 of closed, the landing effects fire once: dust is
                                // spawned at chentulizi_guanmentarget, Shake is called on the main
                                // camera's CameraShake, and the landing clip is set. Camera.main
                                // must exist and carry that component.
                                if (men.transform.localPosition.y < meny + 0.2f)
                                {
                                    if (guanmenchentupd == false)
                                    {
                                        guanmenchentupd = true;
                                        Instantiate(chentulizi_guanmen, chentulizi_guanmentarget.transform.position, chentulizi_guanmentarget.transform.rotation);
                                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3.5f, 8);
                                        gameObject.GetComponent<AudioSource>().clip = shimenluodi_muisc;
                                        if (gameObject.GetComponent<AudioSource>().isPlaying == false)
                                        {
                                            gameObject.GetComponent<AudioSource>().pitch = 0.85f;
                                            gameObject.GetComponent<AudioSource>().volume = 0.7f;
                                            gameObject.GetComponent<AudioSource>().Play();





                                        }
                                    }
                                }
                            }



                        }
                        else
                        {
                            guanmenchentupd = false;
                        }

                    }
                    else if (qiaopd == true)
                    {

                        // Side doors close with the same accelerating step but spawn no dust, call
                        // no shake, set no landing clip and ignore guanmenbuchuyin.
                        if (zhengfu == 1)
                        {
                            if (men.transform.localPosition.z > meny + 0.1f)
                            {
                                guanmenjiasudu += Time.deltaTime * guanmenspeed;
                                if (guanmenspeed != 0)
                                {
                                    men.transform.localPosition = men.transform.localPosition + new Vector3(0, 0, -Time.deltaTime * Random.Range(10, 10) * 0.01f - guanmenjiasudu * zhengfu);
                                }

                                chentulizi_kaimen.GetComponent<ParticleSystem>().Stop();
                                if (gameObject.GetComponent<AudioSource>().clip != shimenluodi_muisc)
                                {
                                    gameObject.GetComponent<AudioSource>().clip = shimenxunhuan_muisc;
                                    if (gameObject.GetComponent<AudioSource>().isPlaying == false)
                                    {
                                        gameObject.GetComponent<AudioSource>().pitch = 1.1f;
                                        gameObject.GetComponent<AudioSource>().volume = 0.5f;
                                        gameObject.GetComponent<AudioSource>().Play();

                                    }
                                }
                            }
                            else
                            {

                                gameObject.GetComponent<AudioSource>().Stop();

                            }
                        }
                        else
                        {

                            if (men.transform.localPosition.z < meny - 0.1f)
                            {
                                guanmenjiasudu += Time.deltaTime * guanmenspeed;
                                if (guanmenspeed != 0)
                                {
                                    // For other zhengfu values the door closes toward +z: with
                                    // zhengfu -1 the step is deltaTime * 0.1 + guanmenjiasudu,
                                    // both positive.
                                    men.transform.localPosition = men.transform.localPosition + new Vector3(0, 0, Time.deltaTime * Random.Range(10, 10) * 0.01f - guanmenjiasudu * zhengfu);
                                }


                                chentulizi_kaimen.GetComponent<ParticleSystem>().Stop();
                                if (gameObject.GetComponent<AudioSource>().clip != shimenluodi_muisc)
                                {
                                    gameObject.GetComponent<AudioSource>().clip = shimenxunhuan_muisc;
                                    if (gameObject.GetComponent<AudioSource>().isPlaying == false)
                                    {
                                        gameObject.GetComponent<AudioSource>().pitch = 1.1f;
                                        gameObject.GetComponent<AudioSource>().volume = 0.5f;
                                        gameObject.GetComponent<AudioSource>().Play();

                                    }
                                }
                            }
                            else
                            {

                                gameObject.GetComponent<AudioSource>().Stop();
                            }

                        }



                    }
                }
                else {
                    chentulizi_kaimen.GetComponent<ParticleSystem>().Stop();
                }
            }
        }


        //底柱复位的操作
        if (cai == false)
        {
            // Default-mode reset, since the other modes return earlier: with cai false the plate
            // rises at 0.2 per second back to y, overshooting by at most one step.
            if (dizhuan.transform.position.y < y)
            {
                dizhuan.transform.Translate(new Vector3(0, Time.deltaTime * 0.2f, 0));

            }

        }
    }


    //修改的开门cb
    private void OnTriggerStay(Collider other)
    {

        // Only objects whose GameObject.name matches exactly count, so a renamed object or one
        // carrying the "(Clone)" suffix from Instantiate is ignored.
        if (other.gameObject.name == "fj" || other.gameObject.name == "lh" || other.gameObject.name == "welnetro" || other.gameObject.name == "qy")
        {
            cai = true;


            if (other.gameObject.name == "fj")
            {
                if (numbug1 == 0)
                {
                    // The controller toggle happens on this name's first stay only, and the flag
                    // is set from the second stay on. The object must carry a CharacterController.
                    other.gameObject.GetComponent<CharacterController>().enabled = false;
                    other.gameObject.GetComponent<CharacterController>().enabled = true;
                    numbug1 = 1;
                }
                else
                {
                    fjpd = true;
                }
            }

            if (other.gameObject.name == "lh")
            {
                if (numbug2 == 0)
                {
                    other.gameObject.GetComponent<CharacterController>().enabled = false;
                    other.gameObject.GetComponent<CharacterController>().enabled = true;
                    numbug2 = 1;
                }
                else
                {
                    lhpd = true;
                }
            }
            if (other.gameObject.name == "welnetro")
            {
                if (numbug3 == 0)
                {
                    other.gameObject.GetComponent<CharacterController>().enabled = false;
                    other.gameObject.GetComponent<CharacterController>().enabled = true;
                    numbug3 = 1;
                }
                else
                {
                    ynypd = true;
                }
            }
            if (other.gameObject.name == "qy")
            {
                if (numbug4 == 0)
                {
                    other.gameObject.GetComponent<CharacterController>().enabled = false;
                    other.gameObject.GetComponent<CharacterController>().enabled = true;
                    numbug4 = 1;
                }
                else
                {
                    qypd = true;
                }
            }
            //CharacterControllerbug
        }
    }


    /// <summary>
    /// 离开的逻辑处理
    /// </summary>
    /// <param name="other"></param>
    private void OnTriggerExit(Collider other)
    {
        // Leaving clears only that name's flag and stops the sound; cai stays true until Update
        // finds all four flags false.
        if (other.gameObject.name == "fj" || other.gameObject.name == "lh" || other.gameObject.name == "welnetro" || other.gameObject.name == "qy")
        {


            if (other.gameObject.name == "fj")
            {
                fjpd = false;
            }

            if (other.gameObject.name == "lh")
            {
                lhpd = false;
            }
            if (other.gameObject.name == "welnetro")
            {
                ynypd = false;
            }
            if (other.gameObject.name == "qy")
            {
                qypd = false;
            }

            gameObject.GetComponent<AudioSource>().Stop();


        }
    }
}
