/*
 * Runs a timed sequence on timecc, counted from spawn. zhua and zhualizi appear between 1 and 1.8
 * s with a sound, and zhua's all_anims clip is slowed while caozuo_nan1.dingshentime is positive.
 * fj's zhengtuo attack nearby can break it early. When the clip nears its end, or timecc passes 9,
 * the three particle emitters stop, and the object destroys itself after 11 s.
 */
using UnityEngine;

public class SJ_zhua : MonoBehaviour {
    private float timecc;
    public GameObject lizi1;
    public GameObject lizi2;
    public GameObject lizi3;

    public GameObject zhua;
    public GameObject zhualizi;

    public GameObject fj;

    public GameObject broke;
	// Use this for initialization
	void Start () {

    }
	
	// Update is called once per frame
	void Update () {
        timecc += Time.deltaTime;
        if (timecc > 1 && timecc < 1.8f)
        {
            zhua.SetActive(true);
            zhualizi.SetActive(true);

            // The isPlaying guard keeps the sound from restarting on every frame of the window.
            // The sound starts 0.5 s into the clip.
            if (!gameObject.GetComponent<AudioSource>().isPlaying)
            {
                gameObject.GetComponent<AudioSource>().Play();
                gameObject.GetComponent<AudioSource>().time = 0.5f;
            }
        }

        if (zhua.GetComponent<Animation>()["all_anims"].time > 0.66f && zhua.GetComponent<Animation>()["all_anims"].time < 1.3f)
        {
            if(caozuo_nan1.dingshentime>0)
            {
                zhua.GetComponent<Animation>()["all_anims"].speed = 0.1f;
            }
            else
            {
                zhua.GetComponent<Animation>()["all_anims"].speed = 1.2f;
            }


            if (fj.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && fj.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhengtuo && fj.GetComponent<Animation>()["zhengtuo"].time > 0.56f)
            {
                caozuo_nan1.dingshentime = 0;
                // A SqrMagnitude under 9 means within 3 units. Jumping timecc to 9 stops the
                // particles and schedules destruction 2 s later, and the timecc check keeps the
                // break from repeating.
                if (timecc < 9.0f && Vector3.SqrMagnitude(this.gameObject.transform.position - fj.transform.position) < 9)
                {
                        GameObject c = GameObject.Instantiate(broke, gameObject.transform.position, gameObject.transform.rotation);
                        zhua.SetActive(false);
                        timecc = 9.0f;
                }
            }
        }
        else
        {
            zhua.GetComponent<Animation>()["all_anims"].speed = 0.8f;
        }

        if ((zhua.GetComponent<Animation>()["all_anims"].time > zhua.GetComponent<Animation>()["all_anims"].length - 0.1f))
        {
            zhua.SetActive(false);

            lizi1.GetComponent<ParticleEmitter>().emit = false;
            lizi2.GetComponent<ParticleEmitter>().emit = false;
            lizi3.GetComponent<ParticleEmitter>().emit = false;

            // 3.24 is 1.8 squared, so dingshentime is cleared only when fj is within 1.8 units.
            if(Vector3.SqrMagnitude(this.gameObject.transform.position - fj.transform.position) < 3.24f)
            {
                caozuo_nan1.dingshentime = 0;
            }
        }

        if (timecc > 9)
        {
            lizi1.GetComponent<ParticleEmitter>().emit = false;
            lizi2.GetComponent<ParticleEmitter>().emit = false;
            lizi3.GetComponent<ParticleEmitter>().emit = false;
        }

        if (timecc > 11)
        {
            Destroy(gameObject);
        }
	}

}
