/*
 * Runs an ambush trigger for cike. Before fj enters, cike is held idle. Once fj enters, cike's
 * controller wakes, its patrol stops and Update plays a voice line, runs cike at its target, then
 * forces attack2. The volume deactivates itself when cike is hit or the attack has run past 2
 * seconds.
 */
using UnityEngine;

public class Tufumaifu : MonoBehaviour {
	/// <summary>
	/// Set once fj enters; Update branches on it between holding cike idle and the timed sequence.
	/// </summary>
	private bool pdcc;
    public GameObject fj;
    private GameObject fj_obj;
    private GameObject fl_obj;

	public int anshazhonglei=1;
	public GameObject cike;
	private float timecc;
	private float timecaozuo;

	public AudioClip peiyin;

    private void Start()
    {
		
		if (fj==null)
        {
            fj = GameObject.Find("fj");
        }

        // With fangli_model, fj is fj_obj and that model is fl_obj; otherwise, with fangjin_model,
        // fj is fl_obj and that model is fj_obj. Update swaps fj between the pair by weapon.
        if (fj.GetComponent<PersonAttack_nan1>().fangli_model)
        {
            fj_obj = fj;
            fl_obj = fj.GetComponent<PersonAttack_nan1>().fangli_model;

        }
        else if (fj.GetComponent<PersonAttack_nan1>().fangjin_model)
        {

            fl_obj = fj;
            fj_obj = fj.GetComponent<PersonAttack_nan1>().fangjin_model;
        }

        if (peiyin==null)
        {
            peiyin = Resources.Load("xinyinxiao/gaojilingxu1") as AudioClip;
        }

        if (gameObject.GetComponent<AudioSource>())
        {
		

        }
        else
        {
            gameObject.AddComponent<AudioSource>();

        }
            // The source starts stopped, muted and fully 2D with the clip loaded, so nothing
            // sounds until Update unmutes it.
            gameObject.GetComponent<AudioSource>().volume=0;

            gameObject.GetComponent<AudioSource>().Stop();

            gameObject.GetComponent<AudioSource>().clip = peiyin;

            gameObject.GetComponent<AudioSource>().spatialBlend = 0;


    }
    // Update is called once per frame

    


    void Update()
    {
		if (cike)
        {

            if (zhuangtai.fjwuqi == 4)
            {
                if (fj != fl_obj)
                {
                    fj = fl_obj;
                }
            }
            else
            {
                if (fj != fj_obj)
                {
                    fj = fj_obj;
                }
            }



            if (cike.GetComponent<TufuAnimation>().state == TufuAnimation.Hero_State.hit)
        {
            cike.GetComponent<TufuCaozuo>().enabled=true;
                gameObject.SetActive(false);
                return;
		}
	
		if (pdcc)
        {
			timecc+=Time.deltaTime;

                float juli = Vector3.SqrMagnitude(cike.transform.position - cike.GetComponent<TufuCaozuo>().target.position);
                if (anshazhonglei==1){
    


                        // Unmutes the voice only in the 0.1 to 1 s window after triggering.
                        // Play is started here, in that window.
                        if (gameObject.GetComponent<AudioSource>().isPlaying == false && timecc > 0.1f && timecc < 1f)
                        {
                            gameObject.GetComponent<AudioSource>().volume=1;
                            gameObject.GetComponent<AudioSource>().Play();
                        }



                    // 9*9 compares squared distances: a 10-unit gap (100 > 81) within the first 2
                    // seconds keeps cike running, and after 2 seconds it attacks at any distance.
                    if (juli>9*9 && timecc<2)
                    {
                        cike.GetComponent<TufuAnimation>().state = TufuAnimation.Hero_State.runqiankuai;
                    }
                    else
                    {
                        if (cike.GetComponent<TufuAttack>().state == TufuAttack.Hero_Attack.attack2 && timecc > 2)
                        {
                            gameObject.SetActive(false);
                            return;

                        }

                        cike.GetComponent<TufuAnimation>().state = TufuAnimation.Hero_State.attack;
                        cike.GetComponent<TufuAttack>().state = TufuAttack.Hero_Attack.attack2;


                        // An earlier gongji02 time is jumped forward to 1.35 seconds, skipping its
                        // opening.
                        if (cike.GetComponent<Animation>()["gongji02"].time < 1.35f)
                        {
                            cike.GetComponent<Animation>()["gongji02"].time = 1.35f;


                        }
                    }
                  



                }


			}
		else
		{
			cike.GetComponent<TufuAnimation>().state=TufuAnimation.Hero_State.idle;
		
		}
	}

    }
	/// <summary>
	/// With cike missing, any contact turns the volume off; otherwise only an object named fj
	/// starts the sequence.
	/// </summary>
	private void OnTriggerEnter(Collider other) {


        if (cike)
        {
            if (other.gameObject.name == "fj")
            {
				pdcc=true;
				cike.GetComponent<TufuCaozuo>().enabled=true;
				cike.GetComponent<TufuAnimation>().enabled=true;
				cike.GetComponent<TufuCaozuo>().xunluo=false;
				cike.GetComponent<Tufuxunluo>().enabled=false;
			}
        
        }
        else
        {
            gameObject.SetActive(false);
        }
			
		}
}
