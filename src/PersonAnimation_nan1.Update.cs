/*
 * Runs once per frame for one character object and does three things in order. It fits the
 * CharacterController capsule and physics layer to the game mode and the PersonAttack_nan1 state,
 * then levels the body's pitch and roll. Then it branches on the GameObject's name. "fj_yadianna"
 * only dispatches its Hero_State method and falls; "fj_wanjia" and its clone copy outfit values
 * from Person_lianwang_wanjia, dispatch, toggle outfit objects and fall. Every other object runs
 * the long branch, which moves the controller, handles model swaps, costumes, transformation
 * models and leg IK, reads stick input and raycasts forward. Values are read from and written to
 * zhuangtai and maincc during the frame, so the order of these blocks matters.
 */
using InControl;
using UnityEngine;
using ralretix;

public partial class PersonAnimation_nan1 : MonoBehaviour
{
	/// <summary>
	/// Capsule sizing comes first, so the Move calls later in this same frame use the radius,
	/// height and center chosen here.
	/// </summary>
	private void Update()
	{
		// Only in the scene named "_GameClient_Game_pk" does the layer follow grounding: 12 on the
		// ground, 13 in the air. isGrounded reports the result of the most recent Move, so this
		// reads last frame's contact.
		if (zhuangtai.cjname == "_GameClient_Game_pk")
		{
			if (controller.isGrounded)
			{
				base.gameObject.layer = 12;
			}
			else
			{
				base.gameObject.layer = 13;
			}
		}
		// This branch and the one for gamenum 2 without guagou share the same rules for the listed
		// attack states, for falling, and for the default radius. Only this branch gives xiahua
		// its own radius and switches off caozuo_nan1ai on "fj". For any other gamenum neither
		// branch runs, and only the blocks below set the capsule.
		if (maincc.gamenum == 1 || (maincc.gamenum == 2 && maincc.guagou))
		{
			// The 0.2 radius applies only while this object's own state is attack and the attack
			// component is in xiahua. Every other case falls through to the checks below.
			if (state == Hero_State.attack && base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.xiahua)
			{
				base.gameObject.GetComponent<CharacterController>().radius = 0.2f;
			}
			else if (base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.shangtizi || base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.xiatizi || base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.tizidaiji1 || base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.tizidaiji2 || base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.shangtizi_loop || base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.shangtizi_loop2 || base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.shangtizi_over || base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.xiatizi_over || base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.xiatizi_loop || base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.xiatizi_loop2)
			{
				base.gameObject.GetComponent<CharacterController>().radius = 0.001f;
			}
			else if (xialuotime > 5f)
			{
				// jumpdaijibug latches the lift, so it happens once per stretch where xialuotime
				// stays above 5. It becomes possible again only after a frame in the else branch
				// clears the flag.
				if (!jumpdaijibug)
				{
					jumpdaijibug = true;
					base.gameObject.transform.position += new Vector3(0f, 1.58f, 0f);
				}
			}
			else
			{
				// Clearing the latch here lets a later stretch of xialuotime above 5 raise the
				// object again.
				jumpdaijibug = false;
				// An fjwuqi value of 4 selects the 0.88-scaled capsule; see the height and center
				// block below for the matching numbers.
				if (zhuangtai.fjwuqi != 4)
				{
					base.gameObject.GetComponent<CharacterController>().radius = 0.32f;
				}
				else
				{
					base.gameObject.GetComponent<CharacterController>().radius = 0.2816f;
				}
			}
			// caozuo_nan1ai on the object named "fj" is switched off every frame in these modes,
			// so enabling it elsewhere does not last past the next Update.
			if (base.gameObject.name == "fj")
			{
				base.gameObject.GetComponent<caozuo_nan1ai>().enabled = false;
			}
		}
		else if (maincc.gamenum == 2 && !maincc.guagou)
		{
			// Same ten states as the first branch, listed in a different order. In this mode
			// xiahua gets no separate radius.
			if (base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.shangtizi || base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.xiatizi || base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.tizidaiji1 || base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.tizidaiji2 || base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.shangtizi_loop || base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.shangtizi_loop2 || base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.shangtizi_over || base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.xiatizi_loop || base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.xiatizi_loop2 || base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.xiatizi_over)
			{
				base.gameObject.GetComponent<CharacterController>().radius = 0.001f;
			}
			else if (xialuotime > 5f)
			{
				if (!jumpdaijibug)
				{
					jumpdaijibug = true;
					// Same one-time 1.58 lift as in the first branch, guarded by the same
					// jumpdaijibug latch.
					base.gameObject.transform.position += new Vector3(0f, 1.58f, 0f);
				}
			}
			else
			{
				jumpdaijibug = false;
				if (zhuangtai.fjwuqi != 4)
				{
					base.gameObject.GetComponent<CharacterController>().radius = 0.32f;
				}
				else
				{
					base.gameObject.GetComponent<CharacterController>().radius = 0.2816f;
				}
			}
		}
		// These overrides run after the mode branches; if both qibosspd and biandagoupd are set,
		// 0.7 is assigned last. Whichever radius is assigned here, the next block reassigns it
		// whenever biangoupd is false and state is not attack.
		if (qibosspd)
		{
			base.gameObject.GetComponent<CharacterController>().radius = 0.9f;
		}
		if (biandagoupd)
		{
			base.gameObject.GetComponent<CharacterController>().radius = 0.7f;
		}
		// biangoupd selects the small capsule: height 0.518, center raised 0.3, radius 0.158. This
		// branch sets all three, so it replaces any radius chosen above, the 0.9 or 0.7 overrides
		// included.
		if (biangoupd)
		{
			base.gameObject.GetComponent<CharacterController>().height = 0.518f;
			base.gameObject.GetComponent<CharacterController>().center = new Vector3(0f, 0.3f, 0f);
			base.gameObject.GetComponent<CharacterController>().radius = 0.158f;
		}
		else if (zhuangtai.fjwuqi != 4)
		{
			// Outside attack the radius is always put back to the default. During attack the value
			// picked above survives, for example 0.2 for xiahua or 0.001 for the listed attack
			// states.
			if (state != Hero_State.attack)
			{
				base.gameObject.GetComponent<CharacterController>().radius = 0.32f;
			}
			// Height and center are rewritten every frame, whatever the state, so no other code
			// can keep a different height for this capsule past this line.
			base.gameObject.GetComponent<CharacterController>().height = 1.8f;
			base.gameObject.GetComponent<CharacterController>().center = new Vector3(0f, 0.97f, 0f);
		}
		else
		{
			// For fjwuqi 4 all three values are the default ones scaled by 0.88: 0.32 × 0.88 =
			// 0.2816 radius, 1.8 × 0.88 = 1.584 height, and 0.97 × 0.88 = 0.8536 center.
			if (state != Hero_State.attack)
			{
				base.gameObject.GetComponent<CharacterController>().radius = 0.2816f;
			}
			base.gameObject.GetComponent<CharacterController>().height = 1.584f;
			base.gameObject.GetComponent<CharacterController>().center = new Vector3(0f, 0.8536f, 0f);
		}
		// While running and zoulu is false, the body keeps its yaw, drops its pitch, and rolls
		// about Z by qingxiez.
		if (state == Hero_State.run && !zoulu)
		{
			base.gameObject.transform.localEulerAngles = new Vector3(0f, base.gameObject.transform.localEulerAngles.y, qingxiez);
		}
		else
		{
			// Whenever the run-roll case does not apply, qingxiez is zeroed, so the roll returns
			// to 0 at once and does not ease back.
			qingxiez = 0f;
			if (state == Hero_State.attack)
			{
				// For these six attack states the pitch (X) is kept and only the roll is cleared.
				// Every other attack state, and every non-run state below, zeroes both pitch and
				// roll and keeps the yaw.
				if (base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongyuancheng_feibiao || base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongyuancheng_feibiao_fangli || base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongyuancheng1 || base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongyuancheng1_fangli || base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhongjie1 || base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhongjie1_fangli)
				{
					base.gameObject.transform.localEulerAngles = new Vector3(base.gameObject.transform.localEulerAngles.x, base.gameObject.transform.localEulerAngles.y, 0f);
				}
				else
				{
					base.gameObject.transform.localEulerAngles = new Vector3(0f, base.gameObject.transform.localEulerAngles.y, 0f);
				}
			}
			else
			{
				base.gameObject.transform.localEulerAngles = new Vector3(0f, base.gameObject.transform.localEulerAngles.y, 0f);
			}
		}
		// With zhonglei 2, an idle timer runs. After more than 10 seconds of continuous idle the
		// state becomes xiuxiandaiji and the timer restarts. At 60 fps that is about 601 idle
		// frames; any frame outside idle resets the count.
		if (base.gameObject.GetComponent<caozuo_nan1>().zhonglei == 2)
		{
			if (state == Hero_State.idle)
			{
				idletime += Time.deltaTime;
				if (idletime > 10f)
				{
					idletime = 0f;
					state = Hero_State.xiuxiandaiji;
				}
			}
			else
			{
				idletime = 0f;
			}
			// For objects other than "fj_yadianna", zhuangtai.shipin19 and shipin19_2 choose
			// whether meimeiobj or meimeiobj1 is active. The chosen one is handed to
			// PersonEffect_nan1.shunyinew.
			if (base.gameObject.name != "fj_yadianna")
			{
				// shipin19 takes precedence over shipin19_2. Each swap fires only while the other
				// object is currently active, so it happens once per change rather than every
				// frame. With both flags 0, nothing changes.
				if (zhuangtai.shipin19 == 1)
				{
					if (meimeiobj1.activeSelf)
					{
						meimeiobj.SetActive(true);
						meimeiobj1.SetActive(false);
						base.gameObject.GetComponent<PersonEffect_nan1>().shunyinew = meimeiobj;
					}
				}
				else if (zhuangtai.shipin19_2 == 1 && meimeiobj.activeSelf)
				{
					meimeiobj1.SetActive(true);
					meimeiobj.SetActive(false);
					base.gameObject.GetComponent<PersonEffect_nan1>().shunyinew = meimeiobj1;
				}
			}
		}
		// "fj_yadianna" gets its own dispatch and fall step and then returns. It skips the *_cc
		// copies and everything in the long branch below.
		if (base.gameObject.name == "fj_yadianna")
		{
			// Each listed Hero_State calls its method. States not listed here, such as attack or
			// hit, get no call in this branch.
			if (state == Hero_State.idle)
			{
				idle();
			}
			else if (state == Hero_State.xiuxiandaiji)
			{
				xiuxiandaiji();
			}
			else if (state == Hero_State.xuanyun)
			{
				xuanyun();
			}
			else if (state == Hero_State.dingshen)
			{
				dingshen();
			}
			else if (state == Hero_State.run)
			{
				run();
			}
			else if (state == Hero_State.chongfeng)
			{
				chongfeng();
			}
			else if (state == Hero_State.runguodu)
			{
				runguodu();
			}
			else if (state == Hero_State.runguodu1)
			{
				runguodu1();
			}
			else if (state == Hero_State.xiapiluodi)
			{
				xiapiluodi();
			}
			else if (state == Hero_State.die)
			{
				die();
			}
			else if (state == Hero_State.jumpqitiao)
			{
				jump1();
			}
			else if (state == Hero_State.jumpdaiji)
			{
				jump2();
			}
			else if (state == Hero_State.jumpluodi)
			{
				jump3();
			}
			// moveDirection is replaced after the state method ran, so any moveDirection that
			// method set is overwritten. Only this vertical value reaches Move.
			moveDirection = new Vector3(0f, 0f - Time.deltaTime * 15.8f, 0f);
			// deltaTime is applied twice, once in moveDirection and once here. At 60 fps with ysbs
			// 1: y = -15.8 / 60 ≈ -0.263, then × 1/60 ≈ -0.0044 units per frame.
			controller.Move(moveDirection * Time.deltaTime * zhuangtai.ysbs);
			// The return also skips the model swap, costume, IK and raycast code further down for
			// this object.
			return;
		}
		else if (base.gameObject.name == "fj_wanjia" || base.gameObject.name == "fj_wanjia(Clone)")
		{
			// Each copy fetches Person_lianwang_wanjia again. If the component is missing,
			// GetComponent returns null and these lines throw.
			wuqicc = base.gameObject.GetComponent<Person_lianwang_wanjia>().wanjiawuqi;
			shipin13_cc = base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin13;
			shipin18_cc = base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin18;
			shipin14_1_cc = base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin14_1;
			shipin14_2_cc = base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin14_2;
			shipin14_3_cc = base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin14_3;
			shipin15_1_cc = base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin15_1;
			shipin15_2_cc = base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin15_2;
			shipin15_3_cc = base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin15_3;
			shipin16_1_cc = base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin16_1;
			shipin16_2_cc = base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin16_2;
			shipin16_3_cc = base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin16_3;
			shipin16_4_cc = base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin16_4;
			shipin17_1_cc = base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin17_1;
			shipin17_2_cc = base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin17_2;
			shipin17_3_cc = base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin17_3;
			shipin17_4_cc = base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin17_4;
			shipin22_1_cc = base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin22_1;
			shipin22_2_cc = base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin22_2;
			shipin22_3_cc = base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin22_3;
			shipin22_4_cc = base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin22_4;
			shipin22_5_cc = base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin22_5;
			shipin22_6_cc = base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin22_6;
			shipin22_7_cc = base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin22_7;
			shipin22_8_cc = base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin22_8;
			shipin24_1_cc = base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin24_1;
			shipin24_2_cc = base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin24_2;
			shipin24_3_cc = base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin24_3;
			shipin25_cc = base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin25;
			shipin26_cc = base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin26;
			shipin28_1_cc = base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin28_1;
			shipin28_2_cc = base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin28_2;
			shipin28_3_cc = base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin28_3;
			shipin27_1_cc = base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin27_1;
			shipin27_2_cc = base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin27_2;
			shipin30_1_cc = base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin30_1;
			shipin30_2_cc = base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin30_2;
			shipin30_3_cc = base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin30_3;
			shipin30_4_cc = base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin30_4;
			shipin30_5_cc = base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin30_5;
			shipin30_6_cc = base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin30_6;
			shipin31_1_cc = base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin31_1;
			shipin31_2_cc = base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin31_2;
			shipin31_3_cc = base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin31_3;
			shipin31_4_cc = base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin31_4;
			shipin31_5_cc = base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin31_5;
			shipin32_1_cc = base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin32_1;
			shipin32_2_cc = base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin32_2;
			shipin32_3_cc = base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin32_3;
			shipin32_4_cc = base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin32_4;
			shipin32_5_cc = base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin32_5;
			shipin32_6_cc = base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin32_6;
		}
		else
		{
			// For the local character, wuqicc takes zhuangtai.fjwuqi. The model-swap block below
			// may change fjwuqi and set wuqicc again in this same frame.
			wuqicc = zhuangtai.fjwuqi;
			shipin13_cc = zhuangtai.shipin13;
			shipin18_cc = zhuangtai.shipin18;
			shipin14_1_cc = zhuangtai.shipin14_1;
			shipin14_2_cc = zhuangtai.shipin14_2;
			shipin14_3_cc = zhuangtai.shipin14_3;
			shipin15_1_cc = zhuangtai.shipin15_1;
			shipin15_2_cc = zhuangtai.shipin15_2;
			shipin15_3_cc = zhuangtai.shipin15_3;
			shipin16_1_cc = zhuangtai.shipin16_1;
			shipin16_2_cc = zhuangtai.shipin16_2;
			shipin16_3_cc = zhuangtai.shipin16_3;
			shipin16_4_cc = zhuangtai.shipin16_4;
			shipin17_1_cc = zhuangtai.shipin17_1;
			shipin17_2_cc = zhuangtai.shipin17_2;
			shipin17_3_cc = zhuangtai.shipin17_3;
			shipin17_4_cc = zhuangtai.shipin17_4;
			shipin22_1_cc = zhuangtai.shipin22_1;
			shipin22_2_cc = zhuangtai.shipin22_2;
			shipin22_3_cc = zhuangtai.shipin22_3;
			shipin22_4_cc = zhuangtai.shipin22_4;
			shipin22_5_cc = zhuangtai.shipin22_5;
			shipin22_6_cc = zhuangtai.shipin22_6;
			shipin22_7_cc = zhuangtai.shipin22_7;
			shipin22_8_cc = zhuangtai.shipin22_8;
			shipin24_1_cc = zhuangtai.shipin24_1;
			shipin24_2_cc = zhuangtai.shipin24_2;
			shipin24_3_cc = zhuangtai.shipin24_3;
			shipin25_cc = zhuangtai.shipin25;
			shipin26_cc = zhuangtai.shipin26;
			shipin28_1_cc = zhuangtai.shipin28_1;
			shipin28_2_cc = zhuangtai.shipin28_2;
			shipin28_3_cc = zhuangtai.shipin28_3;
			shipin27_1_cc = zhuangtai.shipin27_1;
			shipin27_2_cc = zhuangtai.shipin27_2;
			shipin30_1_cc = zhuangtai.shipin30_1;
			shipin30_2_cc = zhuangtai.shipin30_2;
			shipin30_3_cc = zhuangtai.shipin30_3;
			shipin30_4_cc = zhuangtai.shipin30_4;
			shipin30_5_cc = zhuangtai.shipin30_5;
			shipin30_6_cc = zhuangtai.shipin30_6;
			shipin31_1_cc = zhuangtai.shipin31_1;
			shipin31_2_cc = zhuangtai.shipin31_2;
			shipin31_3_cc = zhuangtai.shipin31_3;
			shipin31_4_cc = zhuangtai.shipin31_4;
			shipin31_5_cc = zhuangtai.shipin31_5;
			shipin32_1_cc = zhuangtai.shipin32_1;
			shipin32_2_cc = zhuangtai.shipin32_2;
			shipin32_3_cc = zhuangtai.shipin32_3;
			shipin32_4_cc = zhuangtai.shipin32_4;
			shipin32_5_cc = zhuangtai.shipin32_5;
			shipin32_6_cc = zhuangtai.shipin32_6;
		}
		// This second name test runs the network player's dispatch. xiuxiandaiji, chongfeng and
		// runguodu1 have no call here, unlike the "fj_yadianna" dispatch.
		if (base.gameObject.name == "fj_wanjia" || base.gameObject.name == "fj_wanjia(Clone)")
		{
			if (state == Hero_State.idle)
			{
				idle();
			}
			else if (state == Hero_State.xuanyun)
			{
				xuanyun();
			}
			else if (state == Hero_State.dingshen)
			{
				dingshen();
			}
			else if (state == Hero_State.run)
			{
				run();
			}
			else if (state == Hero_State.runguodu)
			{
				runguodu();
			}
			else if (state == Hero_State.xiapiluodi)
			{
				xiapiluodi();
			}
			else if (state == Hero_State.die)
			{
				die();
			}
			else if (state == Hero_State.jumpqitiao)
			{
				jump1();
			}
			else if (state == Hero_State.jumpdaiji)
			{
				jump2();
			}
			else if (state == Hero_State.jumpluodi)
			{
				jump3();
			}
			// When every listed shipin value is 0, the equipment slots decide the outfit and scale
			// is 1.17. Otherwise a shipin costume is chosen and scale is 1.14. This test also
			// reads shipin17, shipin23 and shipin27, which have no *_cc copy above.
			if (base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin13 == 0 && base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin18 == 0 && base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin25 == 0 && base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin26 == 0 && base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin14_1 == 0 && base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin14_2 == 0 && base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin14_3 == 0 && base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin15_1 == 0 && base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin15_2 == 0 && base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin15_3 == 0 && base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin16_1 == 0 && base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin16_2 == 0 && base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin16_3 == 0 && base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin16_4 == 0 && base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin17_1 == 0 && base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin17_2 == 0 && base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin17_3 == 0 && base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin17_4 == 0 && base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin17 == 0 && base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin23 == 0 && base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin27 == 0 && base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin22_1 == 0 && base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin22_2 == 0 && base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin22_3 == 0 && base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin22_4 == 0 && base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin22_5 == 0 && base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin22_6 == 0 && base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin22_7 == 0 && base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin22_8 == 0 && base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin24_1 == 0 && base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin24_2 == 0 && base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin24_3 == 0 && base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin28_1 == 0 && base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin28_2 == 0 && base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin28_3 == 0 && base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin30_1 == 0 && base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin30_2 == 0 && base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin30_3 == 0 && base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin30_4 == 0 && base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin30_5 == 0 && base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin30_6 == 0 && base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin31_1 == 0 && base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin31_2 == 0 && base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin31_3 == 0 && base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin31_4 == 0 && base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin31_5 == 0 && base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin32_1 == 0 && base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin32_2 == 0 && base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin32_3 == 0 && base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin32_4 == 0 && base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin32_5 == 0 && base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin32_6 == 0 && base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin27_1 == 0 && base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin27_2 == 0)
			{
				// Each equipment id is divided by 100 with integer division, and the quotient
				// picks a set. For example zhuangbei_maozi 2000215 / 100 = 20002 turns fjyexing
				// on. One matching slot is enough. The (bool) tests skip references that are
				// unassigned or destroyed.
				if (base.gameObject.GetComponent<Person_lianwang_wanjia>().zhuangbei_maozi / 100 == 20002 || base.gameObject.GetComponent<Person_lianwang_wanjia>().zhuangbei_fuzhuang / 100 == 30002 || base.gameObject.GetComponent<Person_lianwang_wanjia>().zhuangbei_shoutao / 100 == 40002 || base.gameObject.GetComponent<Person_lianwang_wanjia>().zhuangbei_xiezi / 100 == 50002)
				{
					if ((bool)fjyexing)
					{
						fjyexing.SetActive(value: true);
					}
				}
				else if ((bool)fjyexing)
				{
					fjyexing.SetActive(value: false);
				}
				// Same rule for the 20003/30003/40003/50003 quotients, which control fjziming.
				// Each set is tested on its own, so slots from different sets can show several set
				// objects at once.
				if (base.gameObject.GetComponent<Person_lianwang_wanjia>().zhuangbei_maozi / 100 == 20003 || base.gameObject.GetComponent<Person_lianwang_wanjia>().zhuangbei_fuzhuang / 100 == 30003 || base.gameObject.GetComponent<Person_lianwang_wanjia>().zhuangbei_shoutao / 100 == 40003 || base.gameObject.GetComponent<Person_lianwang_wanjia>().zhuangbei_xiezi / 100 == 50003)
				{
					if ((bool)fjziming)
					{
						fjziming.SetActive(value: true);
					}
				}
				else if ((bool)fjziming)
				{
					fjziming.SetActive(value: false);
				}
				// This set tests only maozi, fuzhuang and xiezi. A shoutao quotient of 40004
				// therefore does not turn fjwumian on.
				if (base.gameObject.GetComponent<Person_lianwang_wanjia>().zhuangbei_maozi / 100 == 20004 || base.gameObject.GetComponent<Person_lianwang_wanjia>().zhuangbei_fuzhuang / 100 == 30004 || base.gameObject.GetComponent<Person_lianwang_wanjia>().zhuangbei_xiezi / 100 == 50004)
				{
					if ((bool)fjwumian)
					{
						fjwumian.SetActive(value: true);
					}
				}
				else if ((bool)fjwumian)
				{
					fjwumian.SetActive(value: false);
				}
				if (base.gameObject.GetComponent<Person_lianwang_wanjia>().zhuangbei_maozi / 100 == 20005 || base.gameObject.GetComponent<Person_lianwang_wanjia>().zhuangbei_fuzhuang / 100 == 30005 || base.gameObject.GetComponent<Person_lianwang_wanjia>().zhuangbei_shoutao / 100 == 40005 || base.gameObject.GetComponent<Person_lianwang_wanjia>().zhuangbei_xiezi / 100 == 50005)
				{
					if ((bool)fjwuxiayi)
					{
						fjwuxiayi.SetActive(value: true);
					}
				}
				else if ((bool)fjwuxiayi)
				{
					fjwuxiayi.SetActive(value: false);
				}
				if (base.gameObject.GetComponent<Person_lianwang_wanjia>().zhuangbei_maozi / 100 == 20006 || base.gameObject.GetComponent<Person_lianwang_wanjia>().zhuangbei_fuzhuang / 100 == 30006 || base.gameObject.GetComponent<Person_lianwang_wanjia>().zhuangbei_shoutao / 100 == 40006 || base.gameObject.GetComponent<Person_lianwang_wanjia>().zhuangbei_xiezi / 100 == 50006)
				{
					if ((bool)fjyouhuan)
					{
						fjyouhuan.SetActive(value: true);
					}
				}
				else if ((bool)fjyouhuan)
				{
					fjyouhuan.SetActive(value: false);
				}
				// Quotients ending in 7 and in 8 both map to the same fjjunzhuang object, so eight
				// different slot values can enable it.
				if (base.gameObject.GetComponent<Person_lianwang_wanjia>().zhuangbei_maozi / 100 == 20007 || base.gameObject.GetComponent<Person_lianwang_wanjia>().zhuangbei_fuzhuang / 100 == 30007 || base.gameObject.GetComponent<Person_lianwang_wanjia>().zhuangbei_shoutao / 100 == 40007 || base.gameObject.GetComponent<Person_lianwang_wanjia>().zhuangbei_xiezi / 100 == 50007 || base.gameObject.GetComponent<Person_lianwang_wanjia>().zhuangbei_maozi / 100 == 20008 || base.gameObject.GetComponent<Person_lianwang_wanjia>().zhuangbei_fuzhuang / 100 == 30008 || base.gameObject.GetComponent<Person_lianwang_wanjia>().zhuangbei_shoutao / 100 == 40008 || base.gameObject.GetComponent<Person_lianwang_wanjia>().zhuangbei_xiezi / 100 == 50008)
				{
					if ((bool)fjjunzhuang)
					{
						fjjunzhuang.SetActive(value: true);
					}
				}
				else if ((bool)fjjunzhuang)
				{
					fjjunzhuang.SetActive(value: false);
				}
				// With no shipin active, all shipin costume objects are switched off, so only
				// equipment-set objects remain visible.
				if ((bool)fjmeimei)
				{
					fjmeimei.SetActive(value: false);
				}
				if ((bool)fjmeimei_dudou)
				{
					fjmeimei_dudou.SetActive(value: false);
				}
				if ((bool)fjmeimei_js)
				{
					fjmeimei_js.SetActive(value: false);
				}
				if ((bool)fjmeimei_maomi)
				{
					fjmeimei_maomi.SetActive(value: false);
				}
				if ((bool)fjdaozhang)
				{
					fjdaozhang.SetActive(value: false);
				}
				if ((bool)fjfanghufu)
				{
					fjfanghufu.SetActive(value: false);
				}
				if ((bool)fjnvjisi)
				{
					fjnvjisi.SetActive(value: false);
				}
				if ((bool)fjxiaoli)
				{
					fjxiaoli.SetActive(value: false);
				}
				if ((bool)fjxiaolidudou)
				{
					fjxiaolidudou.SetActive(value: false);
				}
				if ((bool)fjjinjia)
				{
					fjjinjia.SetActive(value: false);
				}
				base.gameObject.transform.localScale = new Vector3(1.17f, 1.17f, 1.17f);
			}
			else
			{
				// Scale drops to 1.14 while any shipin value is set, and all equipment-set objects
				// are hidden before one costume is chosen.
				base.gameObject.transform.localScale = new Vector3(1.14f, 1.14f, 1.14f);
				if ((bool)fjyexing)
				{
					fjyexing.SetActive(value: false);
				}
				if ((bool)fjziming)
				{
					fjziming.SetActive(value: false);
				}
				if ((bool)fjwumian)
				{
					fjwumian.SetActive(value: false);
				}
				if ((bool)fjwuxiayi)
				{
					fjwuxiayi.SetActive(value: false);
				}
				if ((bool)fjyouhuan)
				{
					fjyouhuan.SetActive(value: false);
				}
				if ((bool)fjjunzhuang)
				{
					fjjunzhuang.SetActive(value: false);
				}
				// The chain picks one costume by priority: shipin16_* shows fjmeimei_maomi, then
				// 15_* fjmeimei_js, 14_* fjmeimei_dudou, 13 fjmeimei, 17 fjdaozhang, 18 fjnvjisi.
				// Lower entries are ignored once one matches. If the only nonzero value is, say,
				// shipin25, no branch runs and these objects keep their previous active state.
				if (base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin16_1 == 1 || base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin16_2 == 1 || base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin16_3 == 1 || base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin16_4 == 1)
				{
					if ((bool)fjmeimei_maomi)
					{
						fjmeimei_maomi.SetActive(value: true);
					}
					if ((bool)fjmeimei)
					{
						fjmeimei.SetActive(value: false);
					}
					if ((bool)fjmeimei_dudou)
					{
						fjmeimei_dudou.SetActive(value: false);
					}
					if ((bool)fjmeimei_js)
					{
						fjmeimei_js.SetActive(value: false);
					}
					if ((bool)fjdaozhang)
					{
						fjdaozhang.SetActive(value: false);
					}
					if ((bool)fjfanghufu)
					{
						fjfanghufu.SetActive(value: false);
					}
					if ((bool)fjnvjisi)
					{
						fjnvjisi.SetActive(value: false);
					}
					if ((bool)fjjinjia)
					{
						fjjinjia.SetActive(value: false);
					}
				}
				else if (base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin15_1 == 1 || base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin15_2 == 1 || base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin15_3 == 1)
				{
					if ((bool)fjmeimei_js)
					{
						fjmeimei_js.SetActive(value: true);
					}
					if ((bool)fjmeimei)
					{
						fjmeimei.SetActive(value: false);
					}
					if ((bool)fjmeimei_dudou)
					{
						fjmeimei_dudou.SetActive(value: false);
					}
					if ((bool)fjmeimei_maomi)
					{
						fjmeimei_maomi.SetActive(value: false);
					}
					if ((bool)fjdaozhang)
					{
						fjdaozhang.SetActive(value: false);
					}
					if ((bool)fjfanghufu)
					{
						fjfanghufu.SetActive(value: false);
					}
					if ((bool)fjnvjisi)
					{
						fjnvjisi.SetActive(value: false);
					}
					if ((bool)fjjinjia)
					{
						fjjinjia.SetActive(value: false);
					}
				}
				else if (base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin14_1 == 1 || base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin14_2 == 1 || base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin14_3 == 1)
				{
					if ((bool)fjmeimei_dudou)
					{
						fjmeimei_dudou.SetActive(value: true);
					}
					if ((bool)fjmeimei)
					{
						fjmeimei.SetActive(value: false);
					}
					if ((bool)fjmeimei_js)
					{
						fjmeimei_js.SetActive(value: false);
					}
					if ((bool)fjmeimei_maomi)
					{
						fjmeimei_maomi.SetActive(value: false);
					}
					if ((bool)fjdaozhang)
					{
						fjdaozhang.SetActive(value: false);
					}
					if ((bool)fjfanghufu)
					{
						fjfanghufu.SetActive(value: false);
					}
					if ((bool)fjnvjisi)
					{
						fjnvjisi.SetActive(value: false);
					}
					if ((bool)fjjinjia)
					{
						fjjinjia.SetActive(value: false);
					}
				}
				else if (base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin13 == 1)
				{
					if ((bool)fjmeimei)
					{
						fjmeimei.SetActive(value: true);
					}
					if ((bool)fjmeimei_dudou)
					{
						fjmeimei_dudou.SetActive(value: false);
					}
					if ((bool)fjmeimei_js)
					{
						fjmeimei_js.SetActive(value: false);
					}
					if ((bool)fjmeimei_maomi)
					{
						fjmeimei_maomi.SetActive(value: false);
					}
					if ((bool)fjdaozhang)
					{
						fjdaozhang.SetActive(value: false);
					}
					if ((bool)fjfanghufu)
					{
						fjfanghufu.SetActive(value: false);
					}
					if ((bool)fjnvjisi)
					{
						fjnvjisi.SetActive(value: false);
					}
					if ((bool)fjjinjia)
					{
						fjjinjia.SetActive(value: false);
					}
				}
				else if (base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin17 == 1)
				{
					if ((bool)fjdaozhang)
					{
						fjdaozhang.SetActive(value: true);
					}
					if ((bool)fjfanghufu)
					{
						fjfanghufu.SetActive(value: false);
					}
					if ((bool)fjmeimei)
					{
						fjmeimei.SetActive(value: false);
					}
					if ((bool)fjmeimei_dudou)
					{
						fjmeimei_dudou.SetActive(value: false);
					}
					if ((bool)fjmeimei_js)
					{
						fjmeimei_js.SetActive(value: false);
					}
					if ((bool)fjmeimei_maomi)
					{
						fjmeimei_maomi.SetActive(value: false);
					}
					if ((bool)fjnvjisi)
					{
						fjnvjisi.SetActive(value: false);
					}
					if ((bool)fjjinjia)
					{
						fjjinjia.SetActive(value: false);
					}
				}
				else if (base.gameObject.GetComponent<Person_lianwang_wanjia>().shipin18 == 1)
				{
					if ((bool)fjnvjisi)
					{
						fjnvjisi.SetActive(value: true);
					}
					if ((bool)fjmeimei)
					{
						fjmeimei.SetActive(value: false);
					}
					if ((bool)fjmeimei_dudou)
					{
						fjmeimei_dudou.SetActive(value: false);
					}
					if ((bool)fjmeimei_js)
					{
						fjmeimei_js.SetActive(value: false);
					}
					if ((bool)fjmeimei_maomi)
					{
						fjmeimei_maomi.SetActive(value: false);
					}
					if ((bool)fjdaozhang)
					{
						fjdaozhang.SetActive(value: false);
					}
					if ((bool)fjfanghufu)
					{
						fjfanghufu.SetActive(value: false);
					}
					if ((bool)fjjinjia)
					{
						fjjinjia.SetActive(value: false);
					}
				}
			}
			// The network player falls more slowly: -5.8 × deltaTime, then × deltaTime × ysbs. At
			// 60 fps with ysbs 1 that is 5.8 / 3600 ≈ 0.0016 units down per frame.
			moveDirection = new Vector3(0f, 0f - Time.deltaTime * 5.8f, 0f);
			controller.Move(moveDirection * Time.deltaTime * zhuangtai.ysbs);
		}
		else
		{
			// meimeibugtime only ever grows here. The swap check below needs it above 1.18, so no
			// swap happens until that much time has been counted.
			meimeibugtime += Time.deltaTime;
			// A model swap needs all of these at once: wupindiaoluo_time above -0.18, not a
			// network game, neither of the two named scenes, no qibosspd, biangoupd or
			// biandagoupd, and the object named "fj".
			if (zhuangtai.wupindiaoluo_time > -0.18f && !NetMgr.isNetGame && zhuangtai.cjname != "sence_xinshoujiaoxue" && zhuangtai.cjname != "sence_zhulindaroubo" && meimeibugtime > 1.18f && !qibosspd && !biangoupd && !biandagoupd && base.gameObject.name == "fj")
			{
				// Swap toward fjwuqi 4: when shipin19 or shipin19_2 is set and the weapon is not
				// 4, the character changes to fangli_model, or stays in place if fangli_model is
				// not set.
				if (zhuangtai.fjwuqi != 4)
				{
					if (zhuangtai.shipin19 == 1 || zhuangtai.shipin19_2 == 1)
					{
						if ((bool)base.gameObject.GetComponent<PersonAttack_nan1>().fangli_model)
						{
							// fangli_model is first placed at this object's position and rotation.
							// fjwuqi_old saves the weapon and fjwuqi becomes 4. The camera's
							// person is retargeted, this object is deactivated, and the other
							// object is activated in idle. If fangli_model is already active,
							// nothing happens this frame.
							if (!base.gameObject.GetComponent<PersonAttack_nan1>().fangli_model.activeSelf)
							{
								base.gameObject.GetComponent<PersonAttack_nan1>().fangli_model.transform.position = base.gameObject.transform.position;
								base.gameObject.GetComponent<PersonAttack_nan1>().fangli_model.transform.eulerAngles = base.gameObject.transform.eulerAngles;
								zhuangtai.meimeipd = true;
								zhuangtai.fjwuqi_old = zhuangtai.fjwuqi;
								zhuangtai.fjwuqi = 4;
								target_xunlu.GetComponent<MouseLookcc>().person = base.gameObject.GetComponent<PersonAttack_nan1>().fangli_model;
								base.gameObject.SetActive(value: false);
								state = Hero_State.idle;
								base.gameObject.GetComponent<PersonAttack_nan1>().fangli_model.GetComponent<PersonAnimation_nan1>().state = Hero_State.idle;
								base.gameObject.GetComponent<PersonAttack_nan1>().fangli_model.SetActive(value: true);
								// The return ends this frame's work for the object that was just
								// deactivated, so none of the code below runs for it.
								return;
							}
						}
						else
						{
							// Without a fangli_model, only the shared values change and this
							// object stays in control. wuqicc is refreshed here because the copy
							// above took the old fjwuqi.
							zhuangtai.meimeipd = true;
							zhuangtai.fjwuqi_old = zhuangtai.fjwuqi;
							zhuangtai.fjwuqi = 4;
							wuqicc = zhuangtai.fjwuqi;
						}
					}
				}
				else if (zhuangtai.shipin19 == 0 && zhuangtai.shipin19_2 == 0)
				{
					if ((bool)base.gameObject.GetComponent<PersonAttack_nan1>().fangjin_model)
					{
						if (!base.gameObject.GetComponent<PersonAttack_nan1>().fangjin_model.activeSelf)
						{
							base.gameObject.GetComponent<PersonAttack_nan1>().fangjin_model.transform.position = base.gameObject.transform.position;
							base.gameObject.GetComponent<PersonAttack_nan1>().fangjin_model.transform.eulerAngles = base.gameObject.transform.eulerAngles;
							zhuangtai.meimeipd = false;
							zhuangtai.fjwuqi = zhuangtai.fjwuqi_old;
							target_xunlu.GetComponent<MouseLookcc>().person = base.gameObject.GetComponent<PersonAttack_nan1>().fangjin_model;
							base.gameObject.SetActive(value: false);
							state = Hero_State.idle;
							base.gameObject.GetComponent<PersonAttack_nan1>().fangjin_model.GetComponent<PersonAnimation_nan1>().state = Hero_State.idle;
							base.gameObject.GetComponent<PersonAttack_nan1>().fangjin_model.SetActive(value: true);
							return;
						}
					}
					else
					{
						// Without a fangjin_model, the weapon is restored in place and wuqicc
						// follows it, mirroring the fangli case above.
						zhuangtai.meimeipd = false;
						zhuangtai.fjwuqi = zhuangtai.fjwuqi_old;
						wuqicc = zhuangtai.fjwuqi;
					}
				}
			}
			// pengzhuangbug latches the first time fjyouhuan exists. Every CapsuleCollider found
			// under it becomes a trigger once. GetComponentsInChildren without arguments returns
			// only active objects, so colliders inactive at that moment are not changed by this
			// step.
			if (!pengzhuangbug && (bool)fjyouhuan)
			{
				pengzhuangbug = true;
				CapsuleCollider[] componentsInChildren = fjyouhuan.GetComponentsInChildren<CapsuleCollider>();
				CapsuleCollider[] array = componentsInChildren;
				foreach (CapsuleCollider capsuleCollider in array)
				{
					if (!capsuleCollider.GetComponent<CapsuleCollider>().isTrigger)
					{
						capsuleCollider.GetComponent<CapsuleCollider>().isTrigger = true;
					}
				}
			}
			// While zhuangtai.biangou or biandagou is set, gouobj and dagouobj are pinned to zero
			// local position and rotation every frame. These flags still hold last frame's values,
			// because this object writes them further down.
			if (zhuangtai.biangou)
			{
				gouobj.transform.localPosition = new Vector3(0f, 0f, 0f);
				gouobj.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
			}
			if (zhuangtai.biandagou)
			{
				dagouobj.transform.localPosition = new Vector3(0f, 0f, 0f);
				dagouobj.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
			}
			// The zhouyin_bianshen attack ends once zhuangtai.biangoutime passes 1. State goes to
			// idle and the attack state to attack0.
			if (zhuangtai.biangoutime > 1f && state == Hero_State.attack && base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhouyin_bianshen)
			{
				state = Hero_State.idle;
				base.gameObject.GetComponent<PersonAttack_nan1>().state = PersonAttack_nan1.Hero_Attack.attack0;
			}
			// runtime1 restarts at 0 while idle, and during jiting once "paoting" is past 0.58 s,
			// and during jiting_fangli once "duoshan" is past 0.8 s. AnimationState.time is in
			// seconds. In every other frame runtime1 accumulates deltaTime.
			if (state == Hero_State.idle || (state == Hero_State.attack && base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.jiting && base.gameObject.GetComponent<Animation>()["paoting"].time > 0.58f) || (state == Hero_State.attack && base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.jiting_fangli && base.gameObject.GetComponent<Animation>()["duoshan"].time > 0.8f))
			{
				runtime1 = 0f;
			}
			else
			{
				runtime1 += Time.deltaTime;
			}
			string text = string.Empty;
			if (base.gameObject.GetComponent<jianpancc>().jj.Length >= 2)
			{
				text = base.gameObject.GetComponent<jianpancc>().jj.Substring(base.gameObject.GetComponent<jianpancc>().jj.Length - 2, 2);
			}
			// Only zhonglei 1 sets chongfengpd. In run, or in jiting attack, either the
			// JoyStickMapping left trigger held or the InControl left-stick click this frame sets
			// it. It then stays true until the state leaves those two. For other zhonglei values
			// it keeps its last value.
			if (base.gameObject.GetComponent<caozuo_nan1>().zhonglei == 1)
			{
				if (state == Hero_State.run || (state == Hero_State.attack && base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.jiting))
				{
					if (((bool)JoyStickMapping.Instance && JoyStickMapping.Instance.LeftTrigger_IsPressed) || InputManager.ActiveDevice.LeftStickButton.WasPressed)
					{
						chongfengpd = true;
					}
				}
				else
				{
					chongfengpd = false;
				}
			}
			// lefttrigertime ramps up by deltaTime while sprinting in run and down otherwise,
			// clamped to [-1, 1]. Starting from -1, it takes 2 seconds of continuous sprint to
			// reach 1.
			if (chongfengpd && state == Hero_State.run)
			{
				jipaopd = true;
				lefttrigertime += Time.deltaTime;
				if (lefttrigertime > 1f)
				{
					lefttrigertime = 1f;
				}
			}
			else
			{
				jipaopd = false;
				lefttrigertime -= Time.deltaTime;
				if (lefttrigertime < -1f)
				{
					lefttrigertime = -1f;
				}
			}
			// On the first sprint frame, jipaochufa latches and each sprint clip's time is set
			// from its run clip as (t + 0.33) × 0.7. For example, beiwuqipao at 0.5 s gives
			// jipao_kongshou 0.83 × 0.7 = 0.581 s.
			if (jipaopd && state == Hero_State.run)
			{
				if (!jipaochufa)
				{
					jipaochufa = true;
					base.gameObject.GetComponent<Animation>()["jipao_kongshou"].time = (base.gameObject.GetComponent<Animation>()["beiwuqipao"].time + 0.33f) * 0.7f;
					base.gameObject.GetComponent<Animation>()["jipao_najian"].time = (base.gameObject.GetComponent<Animation>()["najianpao"].time + 0.33f) * 0.7f;
				}
			}
			else
			{
				jipaochufa = false;
			}
			if (state == Hero_State.attack)
			{
				qingxiez = 0f;
			}
			// Only non-network objects publish their transformation flags to zhuangtai. Code after
			// this line sees this frame's values, while the gouobj pinning above saw the previous
			// frame's.
			if (base.gameObject.name != "fj_wanjia(Clone)" && base.gameObject.name != "fj_wanjia")
			{
				zhuangtai.qiboss = qibosspd;
				zhuangtai.biangou = biangoupd;
				zhuangtai.biandagou = biandagoupd;
				zhuangtai.bianshixue = bianshixuepd;
			}
			// For weapons other than 4, costume objects stay active but move to local y -5 while
			// any transformation flag is set. They return to the local origin otherwise.
			if (zhuangtai.fjwuqi != 4)
			{
				if (qibosspd || biangoupd || biandagoupd)
				{
					if ((bool)fjmeimei)
					{
						fjmeimei.transform.localPosition = new Vector3(0f, -5f, 0f);
					}
					if ((bool)fjmeimei_dudou)
					{
						fjmeimei_dudou.transform.localPosition = new Vector3(0f, -5f, 0f);
					}
					if ((bool)fjmeimei_js)
					{
						fjmeimei_js.transform.localPosition = new Vector3(0f, -5f, 0f);
					}
					if ((bool)fjmeimei_maomi)
					{
						fjmeimei_maomi.transform.localPosition = new Vector3(0f, -5f, 0f);
					}
					if ((bool)fjdaozhang)
					{
						fjdaozhang.transform.localPosition = new Vector3(0f, -5f, 0f);
					}
					if ((bool)fjfanghufu)
					{
						fjfanghufu.transform.localPosition = new Vector3(0f, -5f, 0f);
					}
					if ((bool)fjnvjisi)
					{
						fjnvjisi.transform.localPosition = new Vector3(0f, -5f, 0f);
					}
					if ((bool)fjdudou)
					{
						fjdudou.transform.localPosition = new Vector3(0f, -5f, 0f);
					}
					if ((bool)fjmeimei_qipao)
					{
						fjmeimei_qipao.transform.localPosition = new Vector3(0f, -5f, 0f);
					}
					if ((bool)fjmeimei_hushi)
					{
						fjmeimei_hushi.transform.localPosition = new Vector3(0f, -5f, 0f);
					}
					if ((bool)fjxiaoli)
					{
						fjxiaoli.transform.localPosition = new Vector3(0f, -5f, 0f);
					}
					if ((bool)fjxiaolidudou)
					{
						fjxiaolidudou.transform.localPosition = new Vector3(0f, -5f, 0f);
					}
					if ((bool)fjjinjia)
					{
						fjjinjia.transform.localPosition = new Vector3(0f, -5f, 0f);
					}
					if ((bool)fjmeimei_shuipao)
					{
						fjmeimei_shuipao.transform.localPosition = new Vector3(0f, -5f, 0f);
					}
					if ((bool)fjmeimei_nvjunzhuang)
					{
						fjmeimei_nvjunzhuang.transform.localPosition = new Vector3(0f, -5f, 0f);
					}
					if ((bool)fjnvjisinew)
					{
						fjnvjisinew.transform.localPosition = new Vector3(0f, -5f, 0f);
					}
					if ((bool)fjnvjisileisi)
					{
						fjnvjisileisi.transform.localPosition = new Vector3(0f, -5f, 0f);
					}
					if ((bool)fjnvjisiqipao)
					{
						fjnvjisiqipao.transform.localPosition = new Vector3(0f, -5f, 0f);
					}
				}
				else
				{
					if ((bool)fjmeimei)
					{
						fjmeimei.transform.localPosition = new Vector3(0f, 0f, 0f);
					}
					if ((bool)fjmeimei_dudou)
					{
						fjmeimei_dudou.transform.localPosition = new Vector3(0f, 0f, 0f);
					}
					if ((bool)fjmeimei_js)
					{
						fjmeimei_js.transform.localPosition = new Vector3(0f, 0f, 0f);
					}
					if ((bool)fjmeimei_maomi)
					{
						fjmeimei_maomi.transform.localPosition = new Vector3(0f, 0f, 0f);
					}
					if ((bool)fjdaozhang)
					{
						fjdaozhang.transform.localPosition = new Vector3(0f, 0f, 0f);
					}
					if ((bool)fjfanghufu)
					{
						fjfanghufu.transform.localPosition = new Vector3(0f, 0f, 0f);
					}
					if ((bool)fjnvjisi)
					{
						fjnvjisi.transform.localPosition = new Vector3(0f, 0f, 0f);
					}
					if ((bool)fjdudou)
					{
						fjdudou.transform.localPosition = new Vector3(0f, 0f, 0f);
					}
					if ((bool)fjmeimei_qipao)
					{
						fjmeimei_qipao.transform.localPosition = new Vector3(0f, 0f, 0f);
					}
					if ((bool)fjmeimei_hushi)
					{
						fjmeimei_hushi.transform.localPosition = new Vector3(0f, 0f, 0f);
					}
					if ((bool)fjxiaoli)
					{
						fjxiaoli.transform.localPosition = new Vector3(0f, 0f, 0f);
					}
					if ((bool)fjxiaolidudou)
					{
						fjxiaolidudou.transform.localPosition = new Vector3(0f, 0f, 0f);
					}
					if ((bool)fjjinjia)
					{
						fjjinjia.transform.localPosition = new Vector3(0f, 0f, 0f);
					}
					if ((bool)fjmeimei_shuipao)
					{
						fjmeimei_shuipao.transform.localPosition = new Vector3(0f, 0f, 0f);
					}
					if ((bool)fjmeimei_nvjunzhuang)
					{
						fjmeimei_nvjunzhuang.transform.localPosition = new Vector3(0f, 0f, 0f);
					}
					if ((bool)fjnvjisinew)
					{
						fjnvjisinew.transform.localPosition = new Vector3(0f, 0f, 0f);
					}
					if ((bool)fjnvjisileisi)
					{
						fjnvjisileisi.transform.localPosition = new Vector3(0f, 0f, 0f);
					}
					if ((bool)fjnvjisiqipao)
					{
						fjnvjisiqipao.transform.localPosition = new Vector3(0f, 0f, 0f);
					}
				}
				// The whole show/hide block depends on qiboss being assigned. Without qiboss, none
				// of the transformation or outfit objects below is toggled, and gouobj is not
				// null-checked here.
				if ((bool)qiboss)
				{
					// No transformation active: the transformation models are turned off and
					// fjshamate back on. The outfit is then rebuilt from zhuangtai by the same
					// equipment and shipin rules as for the network player.
					if (!qibosspd && !biangoupd && !biandagoupd)
					{
						if (qiboss.activeSelf)
						{
							qiboss.SetActive(value: false);
						}
						if ((bool)qifj && qifj.activeSelf)
						{
							qifj.SetActive(value: false);
						}
						if (gouobj.activeSelf)
						{
							gouobj.SetActive(value: false);
						}
						if ((bool)dagouobj && dagouobj.activeSelf)
						{
							dagouobj.SetActive(value: false);
						}
						fjshamate.SetActive(value: true);
						// Same all-zero shipin test as for the network player, but read from
						// zhuangtai. A zero result leads to equipment-set objects and scale 1.17;
						// any nonzero value leads to a shipin costume and scale 1.14.
						if (zhuangtai.shipin13 == 0 && zhuangtai.shipin18 == 0 && zhuangtai.shipin25 == 0 && zhuangtai.shipin26 == 0 && zhuangtai.shipin14_1 == 0 && zhuangtai.shipin14_2 == 0 && zhuangtai.shipin14_3 == 0 && zhuangtai.shipin15_1 == 0 && zhuangtai.shipin15_2 == 0 && zhuangtai.shipin15_3 == 0 && zhuangtai.shipin16_1 == 0 && zhuangtai.shipin16_2 == 0 && zhuangtai.shipin16_3 == 0 && zhuangtai.shipin16_4 == 0 && zhuangtai.shipin17_1 == 0 && zhuangtai.shipin17_2 == 0 && zhuangtai.shipin17_3 == 0 && zhuangtai.shipin17_4 == 0 && zhuangtai.shipin17 == 0 && zhuangtai.shipin23 == 0 && zhuangtai.shipin27 == 0 && zhuangtai.shipin22_1 == 0 && zhuangtai.shipin22_2 == 0 && zhuangtai.shipin22_3 == 0 && zhuangtai.shipin22_4 == 0 && zhuangtai.shipin22_5 == 0 && zhuangtai.shipin22_6 == 0 && zhuangtai.shipin22_7 == 0 && zhuangtai.shipin22_8 == 0 && zhuangtai.shipin24_1 == 0 && zhuangtai.shipin24_2 == 0 && zhuangtai.shipin24_3 == 0 && zhuangtai.shipin28_1 == 0 && zhuangtai.shipin28_2 == 0 && zhuangtai.shipin28_3 == 0 && zhuangtai.shipin30_1 == 0 && zhuangtai.shipin30_2 == 0 && zhuangtai.shipin30_3 == 0 && zhuangtai.shipin30_4 == 0 && zhuangtai.shipin30_5 == 0 && zhuangtai.shipin30_6 == 0 && zhuangtai.shipin31_1 == 0 && zhuangtai.shipin31_2 == 0 && zhuangtai.shipin31_3 == 0 && zhuangtai.shipin31_4 == 0 && zhuangtai.shipin31_5 == 0 && zhuangtai.shipin32_1 == 0 && zhuangtai.shipin32_2 == 0 && zhuangtai.shipin32_3 == 0 && zhuangtai.shipin32_4 == 0 && zhuangtai.shipin32_5 == 0 && zhuangtai.shipin32_6 == 0 && zhuangtai.shipin27_1 == 0 && zhuangtai.shipin27_2 == 0)
						{
							// Same integer-division rule: for example zhuangbei_xiezi 5000209 /
							// 100 = 50002 enables fjyexing. Other slots can enable other set
							// objects in the same frame.
							if (zhuangtai.zhuangbei_maozi / 100 == 20002 || zhuangtai.zhuangbei_fuzhuang / 100 == 30002 || zhuangtai.zhuangbei_shoutao / 100 == 40002 || zhuangtai.zhuangbei_xiezi / 100 == 50002)
							{
								if ((bool)fjyexing)
								{
									fjyexing.SetActive(value: true);
								}
							}
							else if ((bool)fjyexing)
							{
								fjyexing.SetActive(value: false);
							}
							if (zhuangtai.zhuangbei_maozi / 100 == 20003 || zhuangtai.zhuangbei_fuzhuang / 100 == 30003 || zhuangtai.zhuangbei_shoutao / 100 == 40003 || zhuangtai.zhuangbei_xiezi / 100 == 50003)
							{
								if ((bool)fjziming)
								{
									fjziming.SetActive(value: true);
								}
							}
							else if ((bool)fjziming)
							{
								fjziming.SetActive(value: false);
							}
							if (zhuangtai.zhuangbei_maozi / 100 == 20004 || zhuangtai.zhuangbei_fuzhuang / 100 == 30004 || zhuangtai.zhuangbei_xiezi / 100 == 50004)
							{
								if ((bool)fjwumian)
								{
									fjwumian.SetActive(value: true);
								}
							}
							else if ((bool)fjwumian)
							{
								fjwumian.SetActive(value: false);
							}
							if (zhuangtai.zhuangbei_maozi / 100 == 20005 || zhuangtai.zhuangbei_fuzhuang / 100 == 30005 || zhuangtai.zhuangbei_shoutao / 100 == 40005 || zhuangtai.zhuangbei_xiezi / 100 == 50005)
							{
								if ((bool)fjwuxiayi)
								{
									fjwuxiayi.SetActive(value: true);
								}
							}
							else if ((bool)fjwuxiayi)
							{
								fjwuxiayi.SetActive(value: false);
							}
							if (zhuangtai.zhuangbei_maozi / 100 == 20006 || zhuangtai.zhuangbei_fuzhuang / 100 == 30006 || zhuangtai.zhuangbei_shoutao / 100 == 40006 || zhuangtai.zhuangbei_xiezi / 100 == 50006)
							{
								if ((bool)fjyouhuan)
								{
									fjyouhuan.SetActive(value: true);
								}
							}
							else if ((bool)fjyouhuan)
							{
								fjyouhuan.SetActive(value: false);
							}
							if (zhuangtai.zhuangbei_maozi / 100 == 20007 || zhuangtai.zhuangbei_fuzhuang / 100 == 30007 || zhuangtai.zhuangbei_shoutao / 100 == 40007 || zhuangtai.zhuangbei_xiezi / 100 == 50007 || zhuangtai.zhuangbei_maozi / 100 == 20008 || zhuangtai.zhuangbei_fuzhuang / 100 == 30008 || zhuangtai.zhuangbei_shoutao / 100 == 40008 || zhuangtai.zhuangbei_xiezi / 100 == 50008)
							{
								if ((bool)fjjunzhuang)
								{
									fjjunzhuang.SetActive(value: true);
								}
							}
							else if ((bool)fjjunzhuang)
							{
								fjjunzhuang.SetActive(value: false);
							}
							if ((bool)fjmeimei)
							{
								fjmeimei.SetActive(value: false);
							}
							if ((bool)fjmeimei_dudou)
							{
								fjmeimei_dudou.SetActive(value: false);
							}
							if ((bool)fjmeimei_js)
							{
								fjmeimei_js.SetActive(value: false);
							}
							if ((bool)fjmeimei_maomi)
							{
								fjmeimei_maomi.SetActive(value: false);
							}
							if ((bool)fjdaozhang)
							{
								fjdaozhang.SetActive(value: false);
							}
							if ((bool)fjfanghufu)
							{
								fjfanghufu.SetActive(value: false);
							}
							if ((bool)fjnvjisi)
							{
								fjnvjisi.SetActive(value: false);
							}
							if ((bool)fjjinjia)
							{
								fjjinjia.SetActive(value: false);
							}
							base.gameObject.transform.localScale = new Vector3(1.17f, 1.17f, 1.17f);
						}
						else
						{
							base.gameObject.transform.localScale = new Vector3(1.14f, 1.14f, 1.14f);
							if ((bool)fjyexing)
							{
								fjyexing.SetActive(value: false);
							}
							if ((bool)fjziming)
							{
								fjziming.SetActive(value: false);
							}
							if ((bool)fjwumian)
							{
								fjwumian.SetActive(value: false);
							}
							if ((bool)fjwuxiayi)
							{
								fjwuxiayi.SetActive(value: false);
							}
							if ((bool)fjyouhuan)
							{
								fjyouhuan.SetActive(value: false);
							}
							if ((bool)fjjunzhuang)
							{
								fjjunzhuang.SetActive(value: false);
							}
							// Costume priority matches the network-player chain: 16_*, then 15_*,
							// 14_*, 13, 17 and 18, each showing one object and hiding the rest of
							// the group it touches.
							if (zhuangtai.shipin16_1 == 1 || zhuangtai.shipin16_2 == 1 || zhuangtai.shipin16_3 == 1 || zhuangtai.shipin16_4 == 1)
							{
								if ((bool)fjmeimei_maomi)
								{
									fjmeimei_maomi.SetActive(value: true);
								}
								if ((bool)fjmeimei)
								{
									fjmeimei.SetActive(value: false);
								}
								if ((bool)fjmeimei_dudou)
								{
									fjmeimei_dudou.SetActive(value: false);
								}
								if ((bool)fjmeimei_js)
								{
									fjmeimei_js.SetActive(value: false);
								}
								if ((bool)fjdaozhang)
								{
									fjdaozhang.SetActive(value: false);
								}
								if ((bool)fjfanghufu)
								{
									fjfanghufu.SetActive(value: false);
								}
								if ((bool)fjnvjisi)
								{
									fjnvjisi.SetActive(value: false);
								}
								if ((bool)fjjinjia)
								{
									fjjinjia.SetActive(value: false);
								}
							}
							else if (zhuangtai.shipin15_1 == 1 || zhuangtai.shipin15_2 == 1 || zhuangtai.shipin15_3 == 1)
							{
								if ((bool)fjmeimei_js)
								{
									fjmeimei_js.SetActive(value: true);
								}
								if ((bool)fjmeimei)
								{
									fjmeimei.SetActive(value: false);
								}
								if ((bool)fjmeimei_dudou)
								{
									fjmeimei_dudou.SetActive(value: false);
								}
								if ((bool)fjmeimei_maomi)
								{
									fjmeimei_maomi.SetActive(value: false);
								}
								if ((bool)fjdaozhang)
								{
									fjdaozhang.SetActive(value: false);
								}
								if ((bool)fjfanghufu)
								{
									fjfanghufu.SetActive(value: false);
								}
								if ((bool)fjnvjisi)
								{
									fjnvjisi.SetActive(value: false);
								}
								if ((bool)fjjinjia)
								{
									fjjinjia.SetActive(value: false);
								}
							}
							else if (zhuangtai.shipin14_1 == 1 || zhuangtai.shipin14_2 == 1 || zhuangtai.shipin14_3 == 1)
							{
								if ((bool)fjmeimei_dudou)
								{
									fjmeimei_dudou.SetActive(value: true);
								}
								if ((bool)fjmeimei)
								{
									fjmeimei.SetActive(value: false);
								}
								if ((bool)fjmeimei_js)
								{
									fjmeimei_js.SetActive(value: false);
								}
								if ((bool)fjmeimei_maomi)
								{
									fjmeimei_maomi.SetActive(value: false);
								}
								if ((bool)fjdaozhang)
								{
									fjdaozhang.SetActive(value: false);
								}
								if ((bool)fjfanghufu)
								{
									fjfanghufu.SetActive(value: false);
								}
								if ((bool)fjnvjisi)
								{
									fjnvjisi.SetActive(value: false);
								}
								if ((bool)fjjinjia)
								{
									fjjinjia.SetActive(value: false);
								}
							}
							else if (zhuangtai.shipin13 == 1)
							{
								if ((bool)fjmeimei)
								{
									fjmeimei.SetActive(value: true);
								}
								if ((bool)fjmeimei_dudou)
								{
									fjmeimei_dudou.SetActive(value: false);
								}
								if ((bool)fjmeimei_js)
								{
									fjmeimei_js.SetActive(value: false);
								}
								if ((bool)fjmeimei_maomi)
								{
									fjmeimei_maomi.SetActive(value: false);
								}
								if ((bool)fjdaozhang)
								{
									fjdaozhang.SetActive(value: false);
								}
								if ((bool)fjfanghufu)
								{
									fjfanghufu.SetActive(value: false);
								}
								if ((bool)fjnvjisi)
								{
									fjnvjisi.SetActive(value: false);
								}
								if ((bool)fjjinjia)
								{
									fjjinjia.SetActive(value: false);
								}
							}
							else if (zhuangtai.shipin17 == 1)
							{
								if ((bool)fjdaozhang)
								{
									fjdaozhang.SetActive(value: true);
								}
								if ((bool)fjfanghufu)
								{
									fjfanghufu.SetActive(value: false);
								}
								if ((bool)fjmeimei)
								{
									fjmeimei.SetActive(value: false);
								}
								if ((bool)fjmeimei_dudou)
								{
									fjmeimei_dudou.SetActive(value: false);
								}
								if ((bool)fjmeimei_js)
								{
									fjmeimei_js.SetActive(value: false);
								}
								if ((bool)fjmeimei_maomi)
								{
									fjmeimei_maomi.SetActive(value: false);
								}
								if ((bool)fjnvjisi)
								{
									fjnvjisi.SetActive(value: false);
								}
								if ((bool)fjjinjia)
								{
									fjjinjia.SetActive(value: false);
								}
							}
							else if (zhuangtai.shipin18 == 1)
							{
								if ((bool)fjnvjisi)
								{
									fjnvjisi.SetActive(value: true);
								}
								if ((bool)fjmeimei)
								{
									fjmeimei.SetActive(value: false);
								}
								if ((bool)fjmeimei_dudou)
								{
									fjmeimei_dudou.SetActive(value: false);
								}
								if ((bool)fjmeimei_js)
								{
									fjmeimei_js.SetActive(value: false);
								}
								if ((bool)fjmeimei_maomi)
								{
									fjmeimei_maomi.SetActive(value: false);
								}
								if ((bool)fjdaozhang)
								{
									fjdaozhang.SetActive(value: false);
								}
							}
						}
					}
					else
					{
						// With a transformation active, only one model is brought up. qibosspd
						// wins over biangoupd, which wins over biandagoupd. gouobj or dagouobj
						// gets target reassigned every frame that it is chosen.
						if (qibosspd)
						{
							if (!qiboss.activeSelf)
							{
								qiboss.SetActive(value: true);
							}
							if ((bool)qifj)
							{
								// qifj and qibossliuxue follow bianshixuepd: they are shown while
								// it is false and hidden while it is true. Neither is touched when
								// qifj is unassigned.
								if (!bianshixuepd)
								{
									if (!qifj.activeSelf)
									{
										qifj.SetActive(value: true);
									}
									qibossliuxue.SetActive(value: true);
								}
								else
								{
									qifj.SetActive(value: false);
									qibossliuxue.SetActive(value: false);
								}
							}
						}
						else if (biangoupd)
						{
							gouobj.SetActive(value: true);
							gouobj.GetComponent<GouAnimation>().target = target;
						}
						else if (biandagoupd)
						{
							dagouobj.SetActive(value: true);
							dagouobj.GetComponent<BGouAnimation>().target = target;
						}
						// fjshamate's active state guards the hiding: outfit and costume objects
						// are hidden only on the frame fjshamate is first turned off, not on every
						// transformed frame.
						if (fjshamate.activeSelf)
						{
							fjshamate.SetActive(value: false);
							if ((bool)fjyexing)
							{
								fjyexing.SetActive(value: false);
							}
							if ((bool)fjziming)
							{
								fjziming.SetActive(value: false);
							}
							if ((bool)fjwumian)
							{
								fjwumian.SetActive(value: false);
							}
							if ((bool)fjwuxiayi)
							{
								fjwuxiayi.SetActive(value: false);
							}
							if ((bool)fjyouhuan)
							{
								fjyouhuan.SetActive(value: false);
							}
							if ((bool)fjjunzhuang)
							{
								fjjunzhuang.SetActive(value: false);
							}
							if ((bool)fjmeimei)
							{
								fjmeimei.SetActive(value: false);
							}
							if ((bool)fjmeimei_dudou)
							{
								fjmeimei_dudou.SetActive(value: false);
							}
							if ((bool)fjmeimei_js)
							{
								fjmeimei_js.SetActive(value: false);
							}
							if ((bool)fjmeimei_maomi)
							{
								fjmeimei_maomi.SetActive(value: false);
							}
							if ((bool)fjdaozhang)
							{
								fjdaozhang.SetActive(value: false);
							}
							if ((bool)fjnvjisi)
							{
								fjnvjisi.SetActive(value: false);
							}
						}
					}
				}
			}
			else
			{
				// With weapon 4, only meimeiobj and meimeiobj1 move: to local y -5 while
				// transformed, to the origin otherwise. No equipment or shipin logic runs on this
				// path.
				if (qibosspd || biangoupd || biandagoupd)
				{
					if ((bool)meimeiobj)
					{
						meimeiobj.transform.localPosition = new Vector3(0f, -5f, 0f);
					}
					if ((bool)meimeiobj1)
					{
						meimeiobj1.transform.localPosition = new Vector3(0f, -5f, 0f);
					}
				}
				else
				{
					if ((bool)meimeiobj)
					{
						meimeiobj.transform.localPosition = new Vector3(0f, 0f, 0f);
					}
					if ((bool)meimeiobj1)
					{
						meimeiobj1.transform.localPosition = new Vector3(0f, 0f, 0f);
					}
				}
				// Same transformation handling as the other weapon path, without the outfit
				// rebuild. fjshamate is null-checked here before each use.
				if ((bool)qiboss)
				{
					if (!qibosspd && !biangoupd && !biandagoupd)
					{
						if (qiboss.activeSelf)
						{
							qiboss.SetActive(value: false);
						}
						if ((bool)qifj && qifj.activeSelf)
						{
							qifj.SetActive(value: false);
						}
						if (gouobj.activeSelf)
						{
							gouobj.SetActive(value: false);
						}
						if ((bool)dagouobj && dagouobj.activeSelf)
						{
							dagouobj.SetActive(value: false);
						}
						if ((bool)fjshamate)
						{
							fjshamate.SetActive(value: true);
						}
					}
					else
					{
						if (qibosspd)
						{
							if (!qiboss.activeSelf)
							{
								qiboss.SetActive(value: true);
							}
							if ((bool)qifj)
							{
								if (!bianshixuepd)
								{
									if (!qifj.activeSelf)
									{
										qifj.SetActive(value: true);
									}
									qibossliuxue.SetActive(value: true);
								}
								else
								{
									qifj.SetActive(value: false);
									qibossliuxue.SetActive(value: false);
								}
							}
						}
						else if (biangoupd)
						{
							gouobj.SetActive(value: true);
							gouobj.GetComponent<GouAnimation>().target = target;
						}
						else if (biandagoupd)
						{
							dagouobj.SetActive(value: true);
							dagouobj.GetComponent<BGouAnimation>().target = target;
						}
						if ((bool)fjshamate && fjshamate.activeSelf)
						{
							fjshamate.SetActive(value: false);
						}
					}
				}
			}
			// This runs after all outfit logic, so a live WorkshopHelp.ArrWeapon[0] turns fjmeimei
			// off even if the shipin13 branch switched it on earlier this frame.
			if ((bool)WorkshopHelp.ArrWeapon[0] && (bool)fjmeimei)
			{
				fjmeimei.SetActive(value: false);
			}
			// kaishiluodi falls by deltaTime every frame, with no lower limit.
			kaishiluodi -= Time.deltaTime;
			// "fj" with both caozuo_nan1 and caozuo_nan1ai disabled is forced to idle each frame.
			// The exceptions are state hit and the miss or dazhao1_1 attack states.
			if (!base.gameObject.GetComponent<caozuo_nan1>().enabled && !base.gameObject.GetComponent<caozuo_nan1ai>().enabled && base.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss && state != Hero_State.hit && base.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.dazhao1_1 && base.gameObject.name == "fj")
			{
				state = Hero_State.idle;
			}
			// Outside gamenum 4, the first frame caozuo_nan1 is enabled finds huanrentime still 0
			// and raises the object 0.4 units. huanrentime is then held at 1 until a disabled
			// frame resets it. It is only ever 0 or 1 here, so the exact compare works.
			if (maincc.gamenum != 4)
			{
				if (base.gameObject.GetComponent<caozuo_nan1>().enabled)
				{
					if (huanrentime == 0f)
					{
						base.gameObject.transform.position += new Vector3(0f, 0.4f, 0f);
					}
					huanrentime = 1f;
				}
				else
				{
					huanrentime = 0f;
				}
			}
			if (base.gameObject.name != "fj")
			{
				// Other objects move by moveDirection plus bossweiyi, both scaled by deltaTime,
				// times ysbs, fjjiansu and shijianzanting_shadan. Any factor of 0 stops motion.
				// For example (0,0,6) at deltaTime 0.02 with all factors 1 gives 0.12 units.
				if ((bool)controller && base.gameObject.name != "fj_wanjia" && base.gameObject.name != "fj_wanjia(Clone)")
				{
					controller.Move((moveDirection * Time.deltaTime + bossweiyi * Time.deltaTime) * zhuangtai.ysbs * zhuangtai.fjjiansu * zhuangtai.shijianzanting_shadan);
				}
			}
			else if (maincc.gamenum != 1 || base.gameObject.GetComponent<caozuo_nan1>().enabled)
			{
				// "fj" moves only when gamenum is not 1 or its player controller is enabled. It
				// also skips Move while hit in the bgoujiaohu state. The formula is the same as
				// for other objects.
				if ((bool)controller && (state != Hero_State.hit || base.gameObject.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.bgoujiaohu))
				{
					controller.Move((moveDirection * Time.deltaTime + bossweiyi * Time.deltaTime) * zhuangtai.ysbs * zhuangtai.fjjiansu * zhuangtai.shijianzanting_shadan);
				}
				// MouseLookcc.zhuanxiang is true only while moveDirection has a nonzero z and the
				// state is not hit. It is recomputed on every frame this branch runs.
				if (moveDirection.z != 0f && state != Hero_State.hit)
				{
					MouseLookcc.zhuanxiang = true;
				}
				else
				{
					MouseLookcc.zhuanxiang = false;
				}
			}
			// If the object has a CursorHit, it is enabled exactly when caozuo_nan1 is enabled.
			if (base.gameObject.GetComponent<CursorHit>() != null)
			{
				base.gameObject.GetComponent<CursorHit>().enabled = base.gameObject.GetComponent<caozuo_nan1>().enabled;
			}
			// bossweiyi is cleared after the Move above has used it. A value set while the player
			// controller is disabled therefore moves the object for one frame at most.
			if (!base.gameObject.GetComponent<caozuo_nan1>().enabled)
			{
				bossweiyi = Vector3.zero;
			}
			// Leg IK for "fj" under a parent named "zhujue" turns on after 0.05 s of idle. The
			// limits then ramp: distance grows 10.2/s up to 0.45, which takes about 0.044 s from
			// 0, and foot angle grows 180/s up to 35°, about 0.19 s.
			if (base.gameObject.name == "fj")
			{
				if (state == Hero_State.idle && base.gameObject.transform.parent.gameObject.name == "zhujue")
				{
					legpd += Time.deltaTime;
					if (legpd > 0.05f)
					{
						base.gameObject.GetComponent<LegAnimator>().useIK = true;
						// Each limit is tested before it is increased, so it can end one frame's
						// step above its cap. For example 0.44 + 0.17 ≈ 0.61 at 60 fps.
						if (base.gameObject.GetComponent<LegAnimator>().maxIKAdjustmentDistance < 0.45f)
						{
							base.gameObject.GetComponent<LegAnimator>().maxIKAdjustmentDistance += Time.deltaTime * 10.2f;
						}
						if (base.gameObject.GetComponent<LegAnimator>().maxFootRotationAngle < 35f)
						{
							base.gameObject.GetComponent<LegAnimator>().maxFootRotationAngle += Time.deltaTime * 180f;
						}
					}
				}
				else
				{
					// Any frame outside idle, or under a different parent, turns IK off and resets
					// both limits to 0, so the ramp starts over on the next idle.
					legpd = 0f;
					base.gameObject.GetComponent<LegAnimator>().useIK = false;
					base.gameObject.GetComponent<LegAnimator>().maxIKAdjustmentDistance = 0f;
					base.gameObject.GetComponent<LegAnimator>().maxFootRotationAngle = 0f;
				}
			}
			// When target_guai is named "ls", "nvdaoshi" or "xiashi", caozuo_nan1ai.pkboss is the
			// inverse of caozuo_nan1.enabled. Other targets leave pkboss unchanged.
			if ((bool)target_guai && (target_guai.name == "ls" || target_guai.name == "nvdaoshi" || target_guai.name == "xiashi"))
			{
				if (base.gameObject.GetComponent<caozuo_nan1>().enabled)
				{
					base.gameObject.GetComponent<caozuo_nan1ai>().pkboss = false;
				}
				else
				{
					base.gameObject.GetComponent<caozuo_nan1ai>().pkboss = true;
				}
			}
			// Comparing squared distance against 10000 means the target is dropped once it is more
			// than 100 units away, without taking a square root.
			if ((bool)target_guai && Vector3.SqrMagnitude(base.gameObject.transform.position - target_guai.position) > 10000f)
			{
				target_guai = null;
			}
			// Only the yaw of target_xunlu is used, so camera pitch does not tilt the movement
			// plane. With yaw 90°, forward becomes world +X and right becomes world -Z.
			screenMovementSpace = Quaternion.Euler(0f, target_xunlu.transform.eulerAngles.y, 0f);
			screenMovementForward = screenMovementSpace * Vector3.forward;
			screenMovementRight = screenMovementSpace * Vector3.right;
			// Stick x scales the right axis and stick y the forward axis. Without a
			// JoyStickMapping instance both are 0 and movementDirection is the zero vector.
			movementDirection = ((bool)JoyStickMapping.Instance ? JoyStickMapping.Instance.LeftJoy_XY.x : 0f) * screenMovementRight + ((bool)JoyStickMapping.Instance ? JoyStickMapping.Instance.LeftJoy_XY.y : 0f) * screenMovementForward;
			float num = AngleAroundAxis(Vector3.forward, movementDirection, Vector3.up);
			// With input, the Y component is num × turningSmoothing, and X and Z copy the current
			// Euler angles. Without input, Y is 0.
			angularVelocity = ((!(movementDirection == Vector3.zero)) ? new Vector3(base.transform.eulerAngles.x, (Vector3.up * num * turningSmoothing).y, base.transform.eulerAngles.z) : new Vector3(base.transform.eulerAngles.x, 0f, base.transform.eulerAngles.z));
			Vector3 direction = base.transform.TransformDirection(Vector3.forward);
			// The ray starts 1.18 above the pivot and points along forward + (0, 1.18, 0). With
			// unit forward that is about 49.7° above horizontal (atan 1.18). Its length is 1.18.
			if (Physics.Raycast(base.transform.position + new Vector3(0f, 1.18f, 0f), direction + new Vector3(0f, 1.18f, 0f), out hit, 1.18f))
			{
				// A hit on layer 9, 10 or 0 sets zhuangqiangle at once and restarts its timer. A
				// hit on any other layer clears it only after more than 0.38 s of such hits. No
				// hit at all clears it at once.
				if (hit.collider.gameObject.layer == 9 || hit.collider.gameObject.layer == 10 || hit.collider.gameObject.layer == 0)
				{
					zhuangqiangle = true;
					zhuangqiangtimecc = 0f;
				}
				else
				{
					zhuangqiangtimecc += Time.deltaTime;
					if (zhuangqiangtimecc > 0.38f)
					{
						zhuangqiangle = false;
					}
				}
			}
			else
			{
				zhuangqiangle = false;
			}
		}
	}
}
