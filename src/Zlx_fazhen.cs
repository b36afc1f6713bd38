/*
 * Runs a timed summoning sequence in which three GameObjects, fashi1 to fashi3, gather around this
 * object and boss is then activated at its centre. Update waits for the jiange cooldown, then uses
 * pd as a small state machine. In state 1 it pulls each fashi toward its pos marker and plays this
 * object's effects while zhaohuantime climbs through thresholds; state 2 tears the sequence down
 * and restarts the cooldown; state 3 waits until boss is inactive again. The ZlxAttack,
 * ZlxAnimation and ZlxCaozuo states on each fashi are both read and overwritten here, so they are
 * shared with those components.
 */
using UnityEngine;

public class Zlx_fazhen : MonoBehaviour {

	public GameObject fashi1;
	public GameObject fashi2;
	public GameObject fashi3;
	public GameObject pos1;
	public GameObject pos2;
	public GameObject pos3;
	public GameObject boss;

	/// <summary>
	/// Sequence state: 0 before any run, 1 summoning, 2 a one-frame teardown, 3 finished; it is set
	/// back to 1 whenever boss is inactive.
	/// </summary>
	int pd;
	public GameObject texiao_di1;
	public GameObject zhaohuantexiao1;
	public GameObject zhaohuantexiao2;
	public GameObject zhaohuantexiao3;
	/// <summary>
	/// Set once and never cleared, so target is turned toward this object only on the first
	/// summoning frame of this component's lifetime.
	/// </summary>
	bool lookpd;
	public GameObject target;
	/// <summary>
	/// Summoning clock; it starts at 0.2 and goes back to 0.2 on every abort and teardown.
	/// </summary>
	float zhaohuantime=0.2f;
	/// <summary>
	/// Cooldown clock; starting at 2 lets the first run begin after 6 seconds, while the reset to 0
	/// at teardown gives 8 seconds between runs.
	/// </summary>
	float jiange=2;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		jiange+=Time.deltaTime;
		// While the cooldown runs nothing else is evaluated, including the cleanup for destroyed
		// fashi in the else branch.
		if(jiange<8)
		{
			return;
		}
		if(fashi1&&fashi2&&fashi3)
		{
			// No summoning while all three still have more than 280 life, or while any of them has
			// xuruotime left; once one drops to 280 or below, the sequence can start.
			if((fashi1.GetComponent<ZlxHit>().life>280&&fashi2.GetComponent<ZlxHit>().life>280&&fashi3.GetComponent<ZlxHit>().life>280)||(fashi1.GetComponent<ZlxCaozuo>().xuruotime>0||fashi2.GetComponent<ZlxCaozuo>().xuruotime>0||fashi3.GetComponent<ZlxCaozuo>().xuruotime>0))
			{
				return;
			}
			// A QTE or either interaction state on fashi1's target aborts the run: effects switch
			// off and zhaohuantime rewinds, but pd is kept, so summoning restarts from the
			// beginning of its timeline afterwards.
			if(zhuangtai.QTEpd||fashi1.GetComponent<ZlxCaozuo>().target.GetComponent<PersonHit_nan1>().state==PersonHit_nan1.Hero_Hit.cikejiaohu||fashi1.GetComponent<ZlxCaozuo>().target.GetComponent<PersonHit_nan1>().state==PersonHit_nan1.Hero_Hit.shixuejiaohu)
			{
				zhaohuantime=0.2f;	
				if(gameObject.GetComponent<ParticleSystem>().isPlaying)
				{
					gameObject.GetComponent<ParticleSystem>().Stop();
				}
				if(texiao_di1.GetComponent<ParticleSystem>().isPlaying)
				{
					texiao_di1.GetComponent<ParticleSystem>().Stop();
				}
				zhaohuantexiao1.SetActive(false);
				
				if(zhaohuantexiao2.activeSelf)
				{
					zhaohuantexiao2.SetActive(false);
					
				}
				if(zhaohuantexiao3.activeSelf)
				{
					zhaohuantexiao3.SetActive(false);
				}
				return;
			}

			// An inactive boss, whether at first or after being deactivated, re-arms the sequence
			// from pd 0 or 3.
			if(!boss.activeSelf)
			{
				pd=1;
			}

			if(pd==1)
			{
				if(!lookpd)
				{
					lookpd=true;
					target.transform.LookAt(gameObject.transform.position);

				}
				// Until a fashi's attack state becomes fazhen, it is forced into fazhentiao, its
				// xuruotime and pomutime are cleared and it is steered toward its pos marker; the
				// eulerAngles line keeps only yaw so LookAt cannot tilt it.
				if(fashi1.GetComponent<ZlxAttack>().state!=ZlxAttack.Hero_Attack.fazhen)
				{
					fashi1.GetComponent<ZlxAnimation>().state=ZlxAnimation.Hero_State.attack;
					fashi1.GetComponent<ZlxAttack>().state=ZlxAttack.Hero_Attack.fazhentiao;
					fashi1.GetComponent<ZlxCaozuo>().xuruotime=0;
					fashi1.GetComponent<ZlxCaozuo>().pomutime=0;
					fashi1.transform.LookAt(pos1.transform.position);
					fashi1.transform.eulerAngles=new Vector3(0,fashi1.transform.eulerAngles.y,0);
					
					// Lerp with deltaTime*3 closes about 5% of the remaining gap per frame at 60
					// fps, an easing approach rather than a fixed speed.
					fashi1.transform.position=Vector3.Lerp(fashi1.transform.position,pos1.transform.position,Time.deltaTime*3);
				}
				else
				{
					fashi1.transform.LookAt(gameObject.transform.position);
					fashi1.transform.eulerAngles=new Vector3(0,fashi1.transform.eulerAngles.y,0);
					
					// Only fashi1 reaching fazhen starts the shared particles and sound; the
					// isPlaying checks keep them from restarting every frame.
					if(!gameObject.GetComponent<ParticleSystem>().isPlaying)
					{
						gameObject.GetComponent<ParticleSystem>().Play();
					}
					if(!texiao_di1.GetComponent<ParticleSystem>().isPlaying)
					{
						texiao_di1.GetComponent<ParticleSystem>().Play();
					}
					
					if(!gameObject.GetComponent<AudioSource>().isPlaying)
					{
						gameObject.GetComponent<AudioSource>().Play();
						gameObject.GetComponent<AudioSource>().time=1.6f;
					}
				}
				
				if(fashi2.GetComponent<ZlxAttack>().state!=ZlxAttack.Hero_Attack.fazhen)
				{
					fashi2.GetComponent<ZlxAnimation>().state=ZlxAnimation.Hero_State.attack;
					fashi2.GetComponent<ZlxAttack>().state=ZlxAttack.Hero_Attack.fazhentiao;
					fashi2.GetComponent<ZlxCaozuo>().xuruotime=0;
					fashi2.GetComponent<ZlxCaozuo>().pomutime=0;
					fashi2.transform.LookAt(pos2.transform.position);
					fashi2.transform.eulerAngles=new Vector3(0,fashi2.transform.eulerAngles.y,0); 
					fashi2.transform.position=Vector3.Lerp(fashi2.transform.position,pos2.transform.position,Time.deltaTime*3);
				}
				else
				{
					fashi2.transform.LookAt(gameObject.transform.position);
					fashi2.transform.eulerAngles=new Vector3(0,fashi2.transform.eulerAngles.y,0);
				}
				
				if(fashi3.GetComponent<ZlxAttack>().state!=ZlxAttack.Hero_Attack.fazhen)
				{
					fashi3.GetComponent<ZlxAnimation>().state=ZlxAnimation.Hero_State.attack;
					fashi3.GetComponent<ZlxAttack>().state=ZlxAttack.Hero_Attack.fazhentiao;
					fashi3.GetComponent<ZlxCaozuo>().xuruotime=0;
					fashi3.GetComponent<ZlxCaozuo>().pomutime=0;
					fashi3.transform.LookAt(pos3.transform.position);
					fashi3.transform.eulerAngles=new Vector3(0,fashi3.transform.eulerAngles.y,0);
					fashi3.transform.position=Vector3.Lerp(fashi3.transform.position,pos3.transform.position,Time.deltaTime*3);
				}
				else
				{
					fashi3.transform.LookAt(gameObject.transform.position);
					fashi3.transform.eulerAngles=new Vector3(0,fashi3.transform.eulerAngles.y,0);
				}
				// Thresholds on zhaohuantime: the first effect after 2.5, the other two after 3.2
				// (each played once when switched on), boss after 3.6, end after 4.5.
				if(zhaohuantime>2.5f)
				{
					zhaohuantexiao1.SetActive(true);
				}
				if(zhaohuantime>3.2f)
				{
					if(!zhaohuantexiao2.activeSelf)
					{
						zhaohuantexiao2.SetActive(true);
						zhaohuantexiao2.GetComponent<ParticleSystem>().Play();
					}
					if(!zhaohuantexiao3.activeSelf)
					{
						zhaohuantexiao3.SetActive(true);
						zhaohuantexiao3.GetComponent<ParticleSystem>().Play();
					}
				}
				
				
				// Below 2 the clock runs 1.3 times faster; with zhuangtai.shijianzanting at 1,
				// going from 0.2 to 2 takes about 1.38 s and from 2 to 4.5 another 2.5 s, so boss
				// appears near 3 s and the run ends near 3.9 s. A shijianzanting of 0 freezes the
				// clock.
				if(zhaohuantime<2)
				{
					zhaohuantime+=Time.deltaTime*1.3f*zhuangtai.shijianzanting;
				}
				else
				{
					zhaohuantime+=Time.deltaTime*zhuangtai.shijianzanting;
				}
				if(zhaohuantime>3.6f)
				{
					boss.SetActive(true);
					boss.transform.position=gameObject.transform.position+ new Vector3(0,0.05f,0);
					if(zhaohuantime>4.5f)
					{
						pd=2;
					}
				}
				// Any fashi in the hit state cuts the run short, even before boss is activated;
				// boss then stays inactive, so pd returns to 1 after the next cooldown.
				if(fashi1.GetComponent<ZlxAnimation>().state==ZlxAnimation.Hero_State.hit||fashi2.GetComponent<ZlxAnimation>().state==ZlxAnimation.Hero_State.hit||fashi3.GetComponent<ZlxAnimation>().state==ZlxAnimation.Hero_State.hit)
				{
					pd=2;
				}
			}

			if(pd==2)
			{
				// pd becomes 3 at once, so the teardown runs a single time and later frames skip
				// both blocks until boss goes inactive.
				pd=3;
				
				fashi1.GetComponent<ZlxAnimation>().state=ZlxAnimation.Hero_State.idle;
				fashi1.GetComponent<ZlxAttack>().state=ZlxAttack.Hero_Attack.attack1;
				
				fashi2.GetComponent<ZlxAnimation>().state=ZlxAnimation.Hero_State.idle;
				fashi2.GetComponent<ZlxAttack>().state=ZlxAttack.Hero_Attack.attack1;
				
				fashi3.GetComponent<ZlxAnimation>().state=ZlxAnimation.Hero_State.idle;
				fashi3.GetComponent<ZlxAttack>().state=ZlxAttack.Hero_Attack.attack1;
				
				zhaohuantime=0.2f;
				jiange=0;
				if(gameObject.GetComponent<ParticleSystem>().isPlaying)
				{
					gameObject.GetComponent<ParticleSystem>().Stop();
				}
				if(texiao_di1.GetComponent<ParticleSystem>().isPlaying)
				{
					texiao_di1.GetComponent<ParticleSystem>().Stop();
				}
				zhaohuantexiao1.SetActive(false);
				
				if(zhaohuantexiao2.activeSelf)
				{
					zhaohuantexiao2.SetActive(false);
					
				}
				if(zhaohuantexiao3.activeSelf)
				{
					zhaohuantexiao3.SetActive(false);
				}
				if(gameObject.GetComponent<AudioSource>().isPlaying)
				{
					gameObject.GetComponent<AudioSource>().Stop();
					gameObject.GetComponent<AudioSource>().time=1.6f;
				}
			}
		}
		else
		{
			// Reached when any fashi has been destroyed: a boss that was never shown is destroyed,
			// effects stop, and surviving fashi still in fazhen are released to idle and attack1.
			if(boss&&!boss.activeSelf)
			{
				Destroy(boss);
			}
			if(gameObject.GetComponent<ParticleSystem>().isPlaying)
			{
				gameObject.GetComponent<ParticleSystem>().Stop();
			}
			if(texiao_di1.GetComponent<ParticleSystem>().isPlaying)
			{
				texiao_di1.GetComponent<ParticleSystem>().Stop();
			}
			zhaohuantexiao1.SetActive(false);
			
			if(zhaohuantexiao2.activeSelf)
			{
				zhaohuantexiao2.SetActive(false);

			}
			if(zhaohuantexiao3.activeSelf)
			{
				zhaohuantexiao3.SetActive(false);
			}

			if(fashi1&&fashi1.GetComponent<ZlxAttack>().state==ZlxAttack.Hero_Attack.fazhen)
			{
				fashi1.GetComponent<ZlxAnimation>().state=ZlxAnimation.Hero_State.idle;
				fashi1.GetComponent<ZlxAttack>().state=ZlxAttack.Hero_Attack.attack1;
			}
			if(fashi2&&fashi2.GetComponent<ZlxAttack>().state==ZlxAttack.Hero_Attack.fazhen)
			{
				fashi2.GetComponent<ZlxAnimation>().state=ZlxAnimation.Hero_State.idle;
				fashi2.GetComponent<ZlxAttack>().state=ZlxAttack.Hero_Attack.attack1;
			}
			if(fashi3&&fashi3.GetComponent<ZlxAttack>().state==ZlxAttack.Hero_Attack.fazhen)
			{
				fashi3.GetComponent<ZlxAnimation>().state=ZlxAnimation.Hero_State.idle;
				fashi3.GetComponent<ZlxAttack>().state=ZlxAttack.Hero_Attack.attack1;
			}
		}
	}
}
