/*
 * Plays attack sounds in step with the character's attack animations. Each frame, while
 * PersonAnimation reports attack, it picks a clip by the PersonAttack type. The clip fires once
 * when that animation's time enters a window. The chufa latch blocks replays inside the window and
 * clears once time passes the window's end. Being hit stops the sound.
 */
using UnityEngine;

/// <summary>
/// 在状态为attack的时候播放打击声音音频
/// </summary>
public class Personmuisc : MonoBehaviour {
    /// <summary>
    /// ren supplies the PersonAnimation, PersonAttack and Animation components read each frame.
    /// </summary>
    public GameObject ren;
    /// <summary>
    /// One latch is shared by all three attack cases, and it is also cleared on hit.
    /// </summary>
    bool chufa;//只检测一次
    public AudioClip dmshangtiao1;
    public AudioClip dmhuali2;
    public AudioClip dmyuancheng;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        //当人物处于正常攻击状态
        if (ren.GetComponent<PersonAnimation>().state== PersonAnimation.Hero_State.attack) {

            //保证音频能和人物动作一致的播放速度
            gameObject.GetComponent<AudioSource>().pitch = Time.timeScale;

            //根据当前攻击类型播放对应音频
            switch (ren.GetComponent<PersonAttack>().state) {

                case (PersonAttack.Hero_Attack.dmshangtiao1):
                    // The window runs from 0.1 to 0.3 seconds. A frame at 0.2 starts the clip, and
                    // later frames at 0.25 are blocked by chufa. Past 0.3 the latch clears for the
                    // next swing.
                    if (ren.GetComponent<Animation>()["dimianshangtiao_1"].time > 1f / 10f && ren.GetComponent<Animation>()["dimianshangtiao_1"].time < 3f / 10f && !chufa)//只检测一次
                    {
                        chufa = true;

                        gameObject.GetComponent<AudioSource>().clip =dmshangtiao1;
                        // Any clip still playing is stopped so the new clip starts from its
                        // beginning.
                        if (gameObject.GetComponent<AudioSource>().isPlaying)
                        {
                            gameObject.GetComponent<AudioSource>().Stop();
                        }
                        gameObject.GetComponent<AudioSource>().Play();

                    }
                    else if(ren.GetComponent<Animation>()["dimianshangtiao_1"].time >3f / 10f){
                        chufa = false;
                    }
                  break;



                case (PersonAttack.Hero_Attack.dmhuali2):
                    // This skill uses a wider window, 0.4 to 1.5 seconds.
                    if (ren.GetComponent<Animation>()["dimianhualijineng_2"].time > 4f / 10f && ren.GetComponent<Animation>()["dimianhualijineng_2"].time < 15f / 10f && !chufa)//只检测一次
                    {
                        chufa = true;

                        gameObject.GetComponent<AudioSource>().clip = dmhuali2;
                        if (gameObject.GetComponent<AudioSource>().isPlaying)
                        {
                            gameObject.GetComponent<AudioSource>().Stop();
                        }
                        gameObject.GetComponent<AudioSource>().Play();

                    }
                    else if (ren.GetComponent<Animation>()["dimianhualijineng_2"].time > 1.5f)
                    {
                        chufa = false;
                    }
                    break;



                case (PersonAttack.Hero_Attack.dmyuancheng_yuandi):
                    if (ren.GetComponent<Animation>()["dimianyuancheng"].time > 1f / 10f && ren.GetComponent<Animation>()["dimianyuancheng"].time < 3f / 10f && !chufa)//只检测一次
                    {
                        chufa = true;

                        gameObject.GetComponent<AudioSource>().clip = dmyuancheng;
                        if (gameObject.GetComponent<AudioSource>().isPlaying)
                        {
                            gameObject.GetComponent<AudioSource>().Stop();
                        }
                        gameObject.GetComponent<AudioSource>().Play();

                    }
                    else if (ren.GetComponent<Animation>()["dimianyuancheng"].time > 3f / 10f)
                    {
                        chufa = false;
                    }
                    break;

            }  
        }else if (ren.GetComponent<PersonAnimation>().state == PersonAnimation.Hero_State.hit){
            // Being hit cuts off the attack sound and resets the latch, so the next attack can
            // play.
            gameObject.GetComponent<AudioSource>().Stop();
            chufa = false;
        }
    }
}
