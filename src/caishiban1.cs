/*
 * Drives a sinking plate, dizhuan, and the door object men that it opens, with sound, dust and
 * camera shake. OnTriggerStay and OnTriggerExit record which of four named characters stand on the
 * plate and set cai, and Update picks one of three modes. yuanzhupd and chuansongtaipd react only
 * to this plate's own cai. The default mode opens the door when any caishiban listed in men's
 * mencc.dizhuan reports cai: the plate first sinks 0.2, then the door slides along local y (menpd)
 * or z (qiaopd), and on release it falls back with growing speed. Update does nothing while
 * maincc.gamenum is 2 or 4.
 */
using UnityEngine;
using UnityEngine.UI;

public class caishiban1 : MonoBehaviour
{
    /// <summary>
    /// Played while the door is rising, and stopped once it is fully open, while it closes, or when
    /// buguan holds it. Start stops it first.
    /// </summary>
    public GameObject chentulizi_kaimen;
    /// <summary>
    /// Prefab spawned at chentulizi_guanmentarget's position and rotation once per fall, when the
    /// closing door comes within 0.2 of its rest height.
    /// </summary>
    public GameObject chentulizi_guanmen;
    public GameObject chentulizi_guanmentarget;
    /// <summary>
    /// Latch that makes the landing dust, shake and sound fire only once per fall. It is cleared
    /// only when the door is back within 0.1 of meny.
    /// </summary>
    private bool guanmenchentupd = false;

    /// <summary>
    /// Whatever pose the plate and door have when Start runs becomes their rest position: y holds
    /// the plate's local height, and meny the door's.
    /// </summary>
    public GameObject dizhuan;
    public GameObject men;
    public float y;
    /// <summary>
    /// Rest coordinate of men on its moving axis: local y for menpd, local z for qiaopd. If neither
    /// flag is set it stays 0.
    /// </summary>
    private float meny;
    /// <summary>
    /// Rebuilt from scratch every frame, so the door closes in the first frame no plate reports
    /// cai.
    /// </summary>
    private bool kaiqipd = false;
    /// <summary>
    /// Opening travel measured from meny. With qiaopd and zhengfu other than 1, the limit is meny
    /// minus this value.
    /// </summary>
    public float mengaodu = 6;
    /// <summary>
    /// Scales the random opening step, which is deltaTime × (10 to 59) × kaimenspeed per frame. At
    /// 60 fps with 0.03 and a draw of 30 that is 0.015, so a 6-unit opening takes roughly 400
    /// frames.
    /// </summary>
    public float kaimenspeed = 0.03f;
    /// <summary>
    /// Each closing frame adds deltaTime × guanmenspeed to guanmenjiasudu. A value of 0 leaves a
    /// closing door where it is.
    /// </summary>
    public float guanmenspeed = 0.3f;
    /// <summary>
    /// menpd wins over qiaopd when choosing the door axis. yuanzhupd is checked before
    /// chuansongtaipd, and either one bypasses the door logic entirely.
    /// </summary>
    public bool menpd = true;
    public bool qiaopd = false;
    public bool yuanzhupd = false;
    public bool chuansongtaipd = false;
    /// <summary>
    /// Sign applied to the opening step and to the accumulated closing speed. For qiaopd, 1 opens
    /// toward +z and any other value takes the -z branches.
    /// </summary>
    public int zhengfu = 1;
    string cainame = string.Empty;


    public AudioClip caishiban_muisc;
    public AudioClip shimenxunhuan_muisc;
    public AudioClip shimenluodi_muisc;
    public GameObject shengcheng;
    public GameObject diaoluohei_yuanzhu;
    public GameObject xiaochu;

    /// <summary>
    /// When set, a menpd door is also pushed down by deltaTime × (10 to 55) × kaimenspeed × zhengfu
    /// on every frame of the opening branch, against a rise drawn from 10 to 59. The mean net climb
    /// is about 2 × deltaTime × kaimenspeed per frame, and once at the top the door is pushed below
    /// the limit and climbs again.
    /// </summary>
    public GameObject tengman;



    /// <summary>
    /// When true, releasing the plates never moves the door back; only the opening dust is stopped.
    /// </summary>
    public bool buguan;
    float bug_y;
    /// <summary>
    /// Closing speed that builds while the door falls. It is subtracted whole each frame rather
    /// than scaled by deltaTime.
    /// </summary>
    float guanmenjiasudu = 0;
    /// <summary>
    /// Set by OnTriggerStay and cleared only in Update. It drives the press sound and decides
    /// whether the plate rises back.
    /// </summary>
    public bool cai;
    /// <summary>
    /// Set only in qiaopd mode: true while the door sits at its opening limit, false while it is
    /// still moving there.
    /// </summary>
    public bool menkaile ;

    int cainum = 0;

    /// <summary>
    /// Per-character presence flags: fjpd for fj, lhpd for lh, qypd for qy and ynypd for welnetro.
    /// Each is set in OnTriggerStay only after that character's first contact, and cleared in
    /// OnTriggerExit.
    /// </summary>
    public bool fjpd;
    public bool lhpd;
    public bool qypd;
    public bool ynypd;
    void Start()
    {
        y = dizhuan.transform.localPosition.y;
        if (menpd)
        {
            meny = men.transform.localPosition.y;

        }
        else if (qiaopd)
        {
            meny = men.transform.localPosition.z;

        }
        chentulizi_kaimen.GetComponent<ParticleSystem>().Stop();
      


    }


    void Update()
    {
        // While maincc.gamenum is 2 or 4, nothing moves or plays and no state changes, including
        // the plate's return.
        if (maincc.gamenum == 2|| maincc.gamenum == 4)
        {
            return;
        }
        // This is the only place cai is cleared. After OnTriggerExit it therefore stays true until
        // this check finds no character flag set.
        if (!fjpd&&!lhpd&&!qypd&&!ynypd)
    {
            cai = false;

        }
    
        kaiqipd = false;
        #region   按钮
        // yuanzhupd mode: the plate sinks 0.2 at 0.15 per second, about 1.3 s. After that the loop
        // sound plays and men's AnimationRotate1 is enabled. On release the plate rises at 0.2 per
        // second, the sound stops and that component is disabled.
        if(yuanzhupd)
        {
            if (cai)
            {
                kaiqipd = true;
            }
            if (kaiqipd)
            {


                if (dizhuan.transform.localPosition.y > y - 0.2f)
                {


                    dizhuan.transform.Translate(new Vector3(0, -Time.deltaTime * 0.15f, 0), Space.Self);
                    if (cai)
                    {

                        this.gameObject.GetComponent<AudioSource>().clip = caishiban_muisc;
                        if (!this.gameObject.GetComponent<AudioSource>().isPlaying)
                        {
                            this.gameObject.GetComponent<AudioSource>().pitch = 0.9f;
                            this.gameObject.GetComponent<AudioSource>().volume = 0.7f;
                            this.gameObject.GetComponent<AudioSource>().Play();
                        }
                    }




                }


                else
                {


                    this.gameObject.GetComponent<AudioSource>().clip = shimenxunhuan_muisc;
                    if (!this.gameObject.GetComponent<AudioSource>().isPlaying)
                    {
                        this.gameObject.GetComponent<AudioSource>().pitch = 1.1f;
                        this.gameObject.GetComponent<AudioSource>().volume = 0.5f;
                        this.gameObject.GetComponent<AudioSource>().Play();
                    }
                    men.GetComponent<AnimationRotate1>().enabled = true;

                }
            }
            else
            {

                if (dizhuan.transform.localPosition.y < y)
                {
                    dizhuan.transform.Translate(new Vector3(0, Time.deltaTime * 0.2f, 0), Space.Self);
                }
                this.gameObject.GetComponent<AudioSource>().Stop();
                men.GetComponent<AnimationRotate1>().enabled = false;
            }
            // Returning here skips the shared door logic and the plate return at the end of
            // Update.
            return;
        }

        //传送台处理
        if(chuansongtaipd)
        {
            // chuansongtaipd mode: the plate sinks only 0.005 at 0.015 per second, about 0.33 s,
            // by moving localPosition directly. shengcheng is then activated; on release the plate
            // rises at 0.02 per second. The door is never touched in this mode.
            if (cai)
            {
                kaiqipd = true;
            }
            if (kaiqipd)
            {


                if (dizhuan.transform.localPosition.y > y - 0.005f)
                {


                    dizhuan.transform.localPosition -= new Vector3(0, Time.deltaTime * 0.015f, 0);
                    if (cai)
                    {

                        this.gameObject.GetComponent<AudioSource>().clip = caishiban_muisc;
                        if (!this.gameObject.GetComponent<AudioSource>().isPlaying)
                        {
                            this.gameObject.GetComponent<AudioSource>().pitch = 0.9f;
                            this.gameObject.GetComponent<AudioSource>().volume = 0.7f;
                            this.gameObject.GetComponent<AudioSource>().Play();
                        }
                    }

                    if(diaoluohei_yuanzhu)
                    {
                        diaoluohei_yuanzhu.SetActive(false);
                    }


                }


                else
                {


                    this.gameObject.GetComponent<AudioSource>().clip = shimenxunhuan_muisc;
                    if (!this.gameObject.GetComponent<AudioSource>().isPlaying)
                    {
                        this.gameObject.GetComponent<AudioSource>().pitch = 1.1f;
                        this.gameObject.GetComponent<AudioSource>().volume = 0.1f;
                        this.gameObject.GetComponent<AudioSource>().Play();
                    }
                    if(shengcheng!=null)
                    {
                        shengcheng.SetActive(true);
                    }
               

                }
            }
            else
            {

                if (dizhuan.transform.localPosition.y < y)
                {
                    dizhuan.transform.localPosition += new Vector3(0, Time.deltaTime * 0.02f, 0);
                }


                this.gameObject.GetComponent<AudioSource>().Stop();

            }
            return;
        }





        // Default mode: the door opens if any object in men's mencc.dizhuan has a caishiban
        // component with cai set. Each listed object needs that component, or reading cai throws.
        for (int cc = 0; cc < men.GetComponent<mencc>().dizhuan.Length; cc++)
        {
            if (men.GetComponent<mencc>().dizhuan[cc].GetComponent<caishiban>().cai)
            {
                kaiqipd = true;

            }

        }



        if (kaiqipd)
        {

            // The plate sinks whether or not this plate is the pressed one. The press sound plays
            // only if it is.
            if (dizhuan.transform.localPosition.y > y - 0.2f)
            {
                
                
                dizhuan.transform.Translate(new Vector3(0, -Time.deltaTime*0.15f, 0),Space.Self);
                if (cai)
                {

                    this.gameObject.GetComponent<AudioSource>().clip = caishiban_muisc;
                    if(!this.gameObject.GetComponent<AudioSource>().isPlaying)
                    {
                        this.gameObject.GetComponent<AudioSource>().pitch = 0.9f;
                        this.gameObject.GetComponent<AudioSource>().volume = 0.7f;
                        this.gameObject.GetComponent<AudioSource>().Play();
                    }
                }

                
               

            }


            else
            {
                // Reached once the plate is fully down. shengcheng is shown, and the press clip,
                // if still current, is stopped so the door loop can take over.
                if (shengcheng != null)
                {
                    shengcheng.SetActive(true);
                }
                if (this.gameObject.GetComponent<AudioSource>().clip == caishiban_muisc)
                {
                    this.gameObject.GetComponent<AudioSource>().Stop();
                }


                // menpd: the door rises along local y until it is mengaodu above meny, with dust
                // and the loop sound. Once there, both stop and xiaochu is destroyed.
                if (menpd)
                {

                    if (men.transform.localPosition.y < meny + mengaodu)
                    {
                        men.transform.localPosition += new Vector3(0, Time.deltaTime * Random.Range(10, 60) * kaimenspeed * zhengfu, 0);
                        chentulizi_kaimen.GetComponent<ParticleSystem>().Play();
                        this.gameObject.GetComponent<AudioSource>().clip = shimenxunhuan_muisc;
                        if (!this.gameObject.GetComponent<AudioSource>().isPlaying)
                        {
                            this.gameObject.GetComponent<AudioSource>().pitch = 1.1f;
                            this.gameObject.GetComponent<AudioSource>().volume = 0.5f;
                            this.gameObject.GetComponent<AudioSource>().Play();
                        }

                    }



                    else
                    {
                        chentulizi_kaimen.GetComponent<ParticleSystem>().Stop();

                        this.gameObject.GetComponent<AudioSource>().Stop();
                        if (xiaochu != null)
                        {
                            Destroy(xiaochu);

                        }
                    }
                    


                    if (tengman != null)
                    {
                        men.transform.localPosition -= new Vector3(0, Time.deltaTime * Random.Range(10, 56) * kaimenspeed * zhengfu, 0);

                    }




                }
                else if (qiaopd)
                {

                    // qiaopd with zhengfu 1 slides up to meny + mengaodu. Otherwise the step's
                    // sign follows zhengfu and the limit is meny - mengaodu; for example, zhengfu
                    // -1, meny 2 and mengaodu 6 stop at z = -4.
                    if (zhengfu == 1)
                    {
                        if (men.transform.localPosition.z < meny + mengaodu)
                        {
                         
                            men.transform.localPosition += new Vector3(0, 0, Time.deltaTime * Random.Range(10, 60) * kaimenspeed * zhengfu);
                            menkaile = false;
                            chentulizi_kaimen.GetComponent<ParticleSystem>().Play();
                            this.gameObject.GetComponent<AudioSource>().clip = shimenxunhuan_muisc;
                            if (!this.gameObject.GetComponent<AudioSource>().isPlaying)
                            {
                                this.gameObject.GetComponent<AudioSource>().pitch = 1.1f;
                                this.gameObject.GetComponent<AudioSource>().volume = 0.5f;
                                this.gameObject.GetComponent<AudioSource>().Play();
                            }


                        }

                        else
                        {
                            menkaile = true;
                            chentulizi_kaimen.GetComponent<ParticleSystem>().Stop();

                            this.gameObject.GetComponent<AudioSource>().Stop();

                        }
                    }
                    else
                    {
                        if (men.transform.localPosition.z > meny - mengaodu)
                        {
                            
                            men.transform.localPosition += new Vector3(0, 0, Time.deltaTime * Random.Range(10, 60) * kaimenspeed * zhengfu);
                            menkaile = false;
                            chentulizi_kaimen.GetComponent<ParticleSystem>().Play();
                            this.gameObject.GetComponent<AudioSource>().clip = shimenxunhuan_muisc;
                            if (!this.gameObject.GetComponent<AudioSource>().isPlaying)
                            {
                                this.gameObject.GetComponent<AudioSource>().pitch = 1.1f;
                                this.gameObject.GetComponent<AudioSource>().volume = 0.5f;
                                this.gameObject.GetComponent<AudioSource>().Play();
                            }


                        }

                        else
                        {
                            menkaile = true;
                            chentulizi_kaimen.GetComponent<ParticleSystem>().Stop();

                            this.gameObject.GetComponent<AudioSource>().Stop();

                        }
                    }



                }
                // Clearing the accumulated speed here makes every fall start from rest.
                guanmenjiasudu = 0;
            }
        }





        else
        {
            if (!buguan)
            {
                if (menpd)
                {
                    // While the door is more than 0.1 above meny, it drops each frame by deltaTime
                    // × 0.1 plus guanmenjiasudu × zhengfu; Random.Range(10, 10) yields 10. At 60
                    // fps with guanmenspeed 0.3 and zhengfu 1, guanmenjiasudu is 0.3 after one
                    // second, so the door falls about 0.30 per frame.
                    if (men.transform.localPosition.y > meny + 0.1f)
                    {
                        guanmenjiasudu += Time.deltaTime * guanmenspeed;
                        if (guanmenspeed != 0)
                        {
                            men.transform.localPosition += new Vector3(0, -Time.deltaTime * Random.Range(10, 10) * 0.01f - guanmenjiasudu * zhengfu, 0);
                        }
                        chentulizi_kaimen.GetComponent<ParticleSystem>().Stop();
                        // Once the landing clip is set, the loop clip is no longer forced back, so
                        // the landing sound is not replaced during the rest of the fall.
                        if (this.gameObject.GetComponent<AudioSource>().clip != shimenluodi_muisc)
                        {
                            this.gameObject.GetComponent<AudioSource>().clip = shimenxunhuan_muisc;
                            if (!this.gameObject.GetComponent<AudioSource>().isPlaying)
                            {
                                this.gameObject.GetComponent<AudioSource>().pitch = 1.1f;
                                this.gameObject.GetComponent<AudioSource>().volume = 0.5f;
                                this.gameObject.GetComponent<AudioSource>().Play();
                            }



                        }


                        // Fires once per fall below meny + 0.2. It spawns chentulizi_guanmen,
                        // calls Shake on the main camera's CameraShake, and switches to the
                        // landing clip, which starts only if the source is idle.
                        if (men.transform.localPosition.y < meny + 0.2f && guanmenchentupd == false)
                        {
                            guanmenchentupd = true;
                            GameObject _guanchenttou_ = Instantiate(chentulizi_guanmen, chentulizi_guanmentarget.transform.position, chentulizi_guanmentarget.transform.rotation);
                            Camera.main.GetComponent<CameraShake>().Shake(this.gameObject,3.5f,8);
                            this.gameObject.GetComponent<AudioSource>().clip = shimenluodi_muisc;
                            if (!this.gameObject.GetComponent<AudioSource>().isPlaying)
                            {
                                this.gameObject.GetComponent<AudioSource>().pitch = 0.85f;
                                this.gameObject.GetComponent<AudioSource>().volume = 0.7f;
                                this.gameObject.GetComponent<AudioSource>().Play();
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
                    // qiaopd closing moves along z the same way, with no landing effects. With
                    // zhengfu 1 the door moves toward -z until it is within 0.1 above meny. With
                    // zhengfu -1 the accumulated term's sign flips, and it moves toward +z until
                    // it is within 0.1 below meny.
                    if (zhengfu == 1)
                    {
                        if (men.transform.localPosition.z > meny + 0.1f)
                        {
                            guanmenjiasudu += Time.deltaTime * guanmenspeed;
                            if (guanmenspeed != 0)
                            {
                                men.transform.localPosition += new Vector3(0, 0, -Time.deltaTime * Random.Range(10, 10) * 0.01f - guanmenjiasudu * zhengfu);
                            }

                            chentulizi_kaimen.GetComponent<ParticleSystem>().Stop();
                            if (this.gameObject.GetComponent<AudioSource>().clip != shimenluodi_muisc)
                            {
                                this.gameObject.GetComponent<AudioSource>().clip = shimenxunhuan_muisc;
                                if (!this.gameObject.GetComponent<AudioSource>().isPlaying)
                                {
                                    this.gameObject.GetComponent<AudioSource>().pitch = 1.1f;
                                    this.gameObject.GetComponent<AudioSource>().volume = 0.5f;
                                    this.gameObject.GetComponent<AudioSource>().Play();
                                }



                            }

                        }
                        else
                        {
                            this.gameObject.GetComponent<AudioSource>().Stop();
                        }
                    }

                    else
                    {
                        if (men.transform.localPosition.z < meny - 0.1f)
                        {
                            guanmenjiasudu += Time.deltaTime * guanmenspeed;
                            if (guanmenspeed != 0)
                            {
                                men.transform.localPosition += new Vector3(0, 0, Time.deltaTime * Random.Range(10, 10) * 0.01f - guanmenjiasudu * zhengfu);
                            }
                            chentulizi_kaimen.GetComponent<ParticleSystem>().Stop();
                            if (this.gameObject.GetComponent<AudioSource>().clip != shimenluodi_muisc)
                            {
                                this.gameObject.GetComponent<AudioSource>().clip = shimenxunhuan_muisc;
                                if (!this.gameObject.GetComponent<AudioSource>().isPlaying)
                                {
                                    this.gameObject.GetComponent<AudioSource>().pitch = 1.1f;
                                    this.gameObject.GetComponent<AudioSource>().volume = 0.5f;
                                    this.gameObject.GetComponent<AudioSource>().Play();
                                }



                            }

                        }
                        else
                        { this.gameObject.GetComponent<AudioSource>().Stop(); }
                    }
                }
            }
             
          else
            {
                // With buguan the door stays wherever it stopped.
                chentulizi_kaimen.GetComponent<ParticleSystem>().Stop();
            }
          
        }
        #endregion




        // Only the default mode reaches this, since the other modes return earlier. An unpressed
        // plate is lifted back toward y at 0.2 per second, even in a frame where the sinking step
        // above moved it because another plate holds the door open.
        if (!cai)
        {
            if (dizhuan.transform.localPosition.y < y)
            {
                dizhuan.transform.Translate(new Vector3(0, Time.deltaTime * 0.2f, 0), Space.Self);
            }
        }

    }




    /// <summary>
    /// Runs each physics step while a collider stays inside. cai is set at once, but a character's
    /// own flag is set only from its second stay onward. The first stay instead disables and
    /// re-enables its CharacterController and marks the matching numbug field, so Update can still
    /// clear cai right after a first contact if no other flag is set.
    /// </summary>
    private void OnTriggerStay(Collider other)
    {
        // Only objects named exactly fj, lh, welnetro or qy count as characters standing on the plate.
        if (other.gameObject.name == "fj" || other.gameObject.name == "lh" || other.gameObject.name == "welnetro" || other.gameObject.name == "qy")
        {
            cai = true;

            if (other.gameObject.name == "fj")
            {
                if (numbug1 == 0)
                {
                    // The toggle happens once per character for the life of this component,
                    // because the numbug fields are only ever set to 1.
                    other.gameObject.GetComponent<CharacterController>().enabled = false;
                    other.gameObject.GetComponent<CharacterController>().enabled = true;
                    numbug1 = 1;


                }

         else
                    fjpd = true;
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
                    lhpd = true;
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
                    ynypd = true;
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
                    qypd = true;
            }



        }

    }

    /// <summary>
    /// Clears the leaving character's flag and stops this plate's sound. cai is left for Update, so
    /// the plate stays pressed while another character is still flagged.
    /// </summary>
    private void OnTriggerExit(Collider other)
    {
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
            this.gameObject.GetComponent<AudioSource>().Stop();

           
        }

    }
    /// <summary>
    /// Once-only markers for fj, lh, welnetro and qy, in that order. Each is 0 until that name's
    /// first OnTriggerStay.
    /// </summary>
    int numbug1 = 0;
    int numbug2 = 0;
    int numbug3 = 0;
    int numbug4 = 0;
}
