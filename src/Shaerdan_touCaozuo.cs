/*
 * Runs a boss's movement and attack choice each physics step, and each frame picks which head
 * target takes cursor hits. Start reads the target from Shaerdan_touAnimation and raises cc by
 * difficulty. FixedUpdate adds to attacktime while the boss is not attacking. Once attacktime
 * passes cc+2 seconds, it may set both the Shaerdan_touAnimation state and the Shaerdan_touAttack
 * state, or else it picks a movement state by distance. Update reads the attack state to enable
 * exactly one CursorHit when a target name matches. The static Shaerdan_touHit.life and shouji are
 * shared with the hit logic.
 */
using UnityEngine;

public class Shaerdan_touCaozuo : MonoBehaviour {

	public GameObject targetlook;
	public Transform target;
	public bool julijin;
	public GameObject nan1head;
	public GameObject nan2head;
	public GameObject nv1head;
	public GameObject nv2head;
	private float paihuaitime = 3;
	private float paihuaizitai;
	public float cc;

    /// <summary>
    /// Static, so every instance shares the value written by the most recent Start.
    /// </summary>
    public static float targety = 0;
    void Start()
	{
		target = GetComponent<Shaerdan_touAnimation>().target;
        targety = GetComponent<Shaerdan_touAnimation>().target.transform.position.y;


        // With cc at 0, hard 1 gives an attack threshold (cc+2) of 4 seconds and hard 2 gives 3.
        // Any other value leaves cc unchanged.
        if (zhuangtai.hard == 1) {
			cc += 2;
		}
		else if(zhuangtai.hard == 2){
			cc += 1;
		}
	}
	private float attacktime;
	public float attack1time;
	public float idletime;
	private int sj;
	public float kaichangtime;

	public static bool kaichangpd;
	public GameObject xiangji;
	public GameObject beijingyinyue;
	public AudioClip bossmuisc;
	public bool xuegongpd;
	public GameObject hit_zuoshou;
	public GameObject hit_youshou;
	public GameObject jiguangtarget;
	private float timelook;
	public GameObject qte;
	public GameObject zhuxiangji;
	void Update ()
    {
        // timelook only grows, so targetlook faces this boss during roughly the first second of
        // updates and then stops.
        timelook += Time.deltaTime;
        if (timelook < 1) {
				targetlook.transform.LookAt(gameObject.transform);
		}

        // Eases julicc toward 10 by a fraction deltaTime*0.5 of the gap each frame. From 20 with a
        // deltaTime of 0.02, it moves 1% of the way, to 19.9.
        zhuxiangji.GetComponent<xiangjipz>().julicc = Mathf.Lerp(zhuxiangji.GetComponent<xiangjipz>().julicc,10,Time.deltaTime*0.5f);


        // Outside the jiguang attack, only the head matching the target's name is clickable. An
        // unrecognised name leaves the heads as they were, but jiguangtarget still turns off.
        if (gameObject.GetComponent<Shaerdan_touAttack>().state != Shaerdan_touAttack.Hero_Attack.jiguang) {
			jiguangtarget.GetComponent<CursorHit>().enabled = false;
			if(target.gameObject.name == "fj")
			{
				nan1head.GetComponent<CursorHit>().enabled = true;
				nan2head.GetComponent<CursorHit>().enabled = false;
				nv2head.GetComponent<CursorHit>().enabled = false;
				nv1head.GetComponent<CursorHit>().enabled = false;

			}
			else if(target.gameObject.name == "lh")
			{
				nan2head.GetComponent<CursorHit>().enabled = true;
				nan1head.GetComponent<CursorHit>().enabled = false;
				nv2head.GetComponent<CursorHit>().enabled = false;
				nv1head.GetComponent<CursorHit>().enabled = false;
			}
			else if(target.gameObject.name == "qy")
			{
				nan2head.GetComponent<CursorHit>().enabled = false;
				nan1head.GetComponent<CursorHit>().enabled = false;
				nv2head.GetComponent<CursorHit>().enabled = true;
				nv1head.GetComponent<CursorHit>().enabled = false;
			}
			else if(target.gameObject.name == "welnetro")
			{
				nan2head.GetComponent<CursorHit>().enabled = false;
				nan1head.GetComponent<CursorHit>().enabled = false;
				nv2head.GetComponent<CursorHit>().enabled = false;
				nv1head.GetComponent<CursorHit>().enabled = true;
			}
		}
		else
		{
			nan2head.GetComponent<CursorHit>().enabled = false;
			nan1head.GetComponent<CursorHit>().enabled = false;
			nv2head.GetComponent<CursorHit>().enabled = false;
			nv1head.GetComponent<CursorHit>().enabled = false;
			jiguangtarget.GetComponent<CursorHit>().enabled = true;
		}

	}
    private float qtestart;
	private void FixedUpdate()
	{

		// Measured before attack selection and used only by the movement bands below.
		float juli = Vector3.Distance (target.position, gameObject.transform.position);
		if (GetComponent<Shaerdan_touAnimation> ().state != Shaerdan_touAnimation.Hero_State.attack) {
			// The timer runs only while not attacking and is reset to 0 when an attack is picked.
			attacktime += Time.deltaTime * 1;

			if(attacktime >  (cc+2))
			{
				// sj below 300 picks jiguang when life is above 450; otherwise sj below 700 picks
				// attack1 when life is below 550 and above 0. Between 450 and 550 both can fire, and with sj
				// 700 or more nothing fires and the timer keeps running.
				sj = Random.Range (0, 1000);
				if (sj < 300) {
					if (Shaerdan_touHit.life > 450) {
						GetComponent<Shaerdan_touAnimation> ().state = Shaerdan_touAnimation.Hero_State.attack;
						GetComponent<Shaerdan_touAttack> ().state = Shaerdan_touAttack.Hero_Attack.jiguang;
						attacktime = 0;
						return;
					}
				}
				if (sj < 700) {
					if (Shaerdan_touHit.life < 550 && Shaerdan_touHit.life > 0) {
						GetComponent<Shaerdan_touAnimation> ().state = Shaerdan_touAnimation.Hero_State.attack;
						GetComponent<Shaerdan_touAttack> ().state = Shaerdan_touAttack.Hero_Attack.attack1;
						attacktime = 0;
						return;
					}
				}
				}
			

		}
		// Death is checked after attack selection, which only picks an attack while life is
		// above 0.
		if (Shaerdan_touHit.life <= 0) {
			// A dead boss stops head tracking and skips all movement logic.
			GetComponent<HeadLookController> ().enabled = false;

			return;
		}
		// While in the hit state nothing else runs. Any other state clears the shared shouji flag
		// each step.
		if (GetComponent<Shaerdan_touAnimation>().state == Shaerdan_touAnimation.Hero_State.hit)
		{
			return;
		}
		else
		{
			Shaerdan_touHit.shouji = false;
		}
		
		if (GetComponent<Shaerdan_touAnimation>().state == Shaerdan_touAnimation.Hero_State.attack)
		{
			return;
		}
		// A positive idletime counts down and holds the boss in idle until it is used up.
		if(idletime > 0)
		{
			idletime -= Time.deltaTime;
			GetComponent<Shaerdan_touAnimation> ().state = Shaerdan_touAnimation.Hero_State.idle;
			return;
		}
		// Bands: above 16 runs in, 9 to 16 wanders, 6 to 9 idles, and closer backs off. A distance
		// of exactly 16 or exactly 9 also falls through to runhou.
		if (juli > 16)
		{
			GetComponent<Shaerdan_touAnimation>().state = Shaerdan_touAnimation.Hero_State.runqian;
		}
		else if (juli < 16 &&juli > 9)
		{
			paihuaitime += Time.deltaTime;

			// paihuaitime starts at 3 and is compared against a fresh threshold of 2.5 to 3.4 each
			// step. On each re-roll it picks paihuaizitai from 1.6 to 3.0. Until the first roll,
			// paihuaizitai is 0, which selects runyou.
			if (paihuaitime > (Random.Range (25, 35) * 0.1f)) {
				paihuaitime = 0;
				paihuaizitai = Random.Range (16, 31) * 0.1f;
			}

			if (paihuaizitai < 1.9f) {
				GetComponent<Shaerdan_touAnimation> ().state = Shaerdan_touAnimation.Hero_State.runyou;
			} else if (paihuaizitai < 2.2f) {
				GetComponent<Shaerdan_touAnimation> ().state = Shaerdan_touAnimation.Hero_State.runzuo;
			} else if (paihuaizitai < 2.6f) {
				GetComponent<Shaerdan_touAnimation> ().state = Shaerdan_touAnimation.Hero_State.runqian;

			} else {
				GetComponent<Shaerdan_touAnimation> ().state = Shaerdan_touAnimation.Hero_State.idle;
			}
		}
		else if (juli < 9 && juli > 6)
		{
			GetComponent<Shaerdan_touAnimation>().state = Shaerdan_touAnimation.Hero_State.idle;
		}
		else
		{
			GetComponent<Shaerdan_touAnimation>().state = Shaerdan_touAnimation.Hero_State.runhou;
		}
    }
}
