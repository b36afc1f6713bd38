/*
 * Runs two prompted finisher sequences against guai. When guai's ShixueHit life falls below 50 and
 * zhuangtai.fjwuqi is not 4, guai is held at life 1 in the xuruo state. While fj stands near it, a
 * right-trigger press locks fj, raises zhuangtai.QTEpd, moves qishixue to the posdian point
 * nearest fj and activates it. Once fj's qibosspd is set and every xiaoguai entry is gone, a
 * second prompt starts xiashixue the same way, and this object deactivates.
 */
using System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using ralretix;

public class Shixue_qi : MonoBehaviour
{
	public GameObject fj;

	public GameObject guai;

	public GameObject qteanniu;

	/// <summary>
	/// 1 while this script holds a prompt flag up on xuetiao_zhujue, so the flag is cleared once
	/// when the condition ends rather than every frame.
	/// </summary>
	private int uipd;

	public GameObject qishixue;

	public GameObject xiashixue;

	public GameObject[] xiaoguai;

	private float timeccshiwan;

	public GameObject[] shuaguai;

	/// <summary>
	/// Set once guai is held in the weak state; the first prompt depends on it.
	/// </summary>
	private bool qipd;

	/// <summary>
	/// Latches once no xiaoguai entry remains, so the second prompt stays available afterwards.
	/// </summary>
	private bool xiapd;

	public GameObject qteanniu_xia;

	/// <summary>
	/// The nearest-point search reads indices 0 through 7, so at least eight entries are needed.
	/// </summary>
	public GameObject[] posdian;

	private void Start()
	{
	}

	private void Update()
	{
		// While any sequence has QTEpd set, the whole update is skipped, including the life
		// checks.
		if (zhuangtai.QTEpd)
		{
			return;
		}
		if (guai.GetComponent<ShixueHit>().life < 50f && zhuangtai.fjwuqi != 4)
		{
			// Holds life at 1 instead of letting guai die. The very large xuruotime keeps the
			// xuruotime > 0 check below true. Because life stays under 50, these values are
			// reapplied every frame the update runs.
			guai.GetComponent<ShixueHit>().life = 1f;
			guai.GetComponent<ShixueAnimation>().state = ShixueAnimation.Hero_State.xuruo;
			guai.GetComponent<ShixueCaozuo>().xuruotime = 9.9E+07f;
			qipd = true;
		}
		// With fjwuqi equal to 4, this controller removes itself and leaves guai as it is.
		if (guai.GetComponent<ShixueHit>().life < 50f && zhuangtai.fjwuqi == 4)
		{
			base.enabled = false;
			base.gameObject.SetActive(value: false);
			UnityEngine.Object.Destroy(base.gameObject);
			return;
		}
		if (guai.GetComponent<ShixueCaozuo>().xuruotime > 0f && qipd)
		{
			// Squared distance avoids a square root; 18.49 is 4.3 squared, so the prompt shows
			// within about 4.3 units.
			float sqrDistance = Vector3.SqrMagnitude(fj.transform.position - guai.transform.position);
			if (sqrDistance < 18.490002f)
			{
				xuetiao_zhujue.jiaohuui = true;
				uipd = 1;
				// The press counts only while fj is grounded and not in its hit state; with no
				// JoyStickMapping instance there is no press.
				if ((JoyStickMapping.Instance != null && JoyStickMapping.Instance.RightTrigger_WasPressed) && fj.GetComponent<PersonAnimation_nan1>().state != PersonAnimation_nan1.Hero_State.hit && fj.GetComponent<CharacterController>().isGrounded && !zhuangtai.QTEpd)
				{
					if ((bool)qteanniu)
					{
						UnityEngine.Object.Destroy(qteanniu);
					}
					xuetiao_zhujue.jiaohuui = false;
					// Locks fj's attacks, zeroes its input timers and returns its attack and
					// animation states to attack0 and idle before the sequence starts.
					fj.GetComponent<PersonAttack_nan1>().attackLock = true;
					fj.GetComponent<PersonAttack_nan1>().attackLockjn = true;
					fj.GetComponent<PersonAttack_nan1>().mouse_antime1 = 0f;
					fj.GetComponent<PersonAttack_nan1>().mouse_antime = 0f;
					zhuangtai.QTEpd = true;
					fj.GetComponent<PersonAttack_nan1>().state_yushe = PersonAttack_nan1.Hero_Attack_yushe.attack0;
					fj.GetComponent<PersonAttack_nan1>().state = PersonAttack_nan1.Hero_Attack.attack0;
					fj.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
					qishixue.transform.position = fj.transform.position;
					// Linear search for the nearest of posdian[0..7] by squared distance. Entry 0
					// overwrites the 100000 start value, and ties keep the lower index. For
					// example, squared distances 9, 4, 4 choose index 1.
					float nearestSqr = 100000f;
					int nearestIndex = 0;
					float sqr0 = Vector3.SqrMagnitude(qishixue.transform.position - posdian[0].transform.position);
					nearestSqr = sqr0;
					nearestIndex = 0;
					float sqr1 = Vector3.SqrMagnitude(qishixue.transform.position - posdian[1].transform.position);
					if (sqr1 < nearestSqr)
					{
						nearestSqr = sqr1;
						nearestIndex = 1;
					}
					float sqr2 = Vector3.SqrMagnitude(qishixue.transform.position - posdian[2].transform.position);
					if (sqr2 < nearestSqr)
					{
						nearestSqr = sqr2;
						nearestIndex = 2;
					}
					float sqr3 = Vector3.SqrMagnitude(qishixue.transform.position - posdian[3].transform.position);
					if (sqr3 < nearestSqr)
					{
						nearestSqr = sqr3;
						nearestIndex = 3;
					}
					float sqr4 = Vector3.SqrMagnitude(qishixue.transform.position - posdian[4].transform.position);
					if (sqr4 < nearestSqr)
					{
						nearestSqr = sqr4;
						nearestIndex = 4;
					}
					float sqr5 = Vector3.SqrMagnitude(qishixue.transform.position - posdian[5].transform.position);
					if (sqr5 < nearestSqr)
					{
						nearestSqr = sqr5;
						nearestIndex = 5;
					}
					float sqr6 = Vector3.SqrMagnitude(qishixue.transform.position - posdian[6].transform.position);
					if (sqr6 < nearestSqr)
					{
						nearestSqr = sqr6;
						nearestIndex = 6;
					}
					float sqr7 = Vector3.SqrMagnitude(qishixue.transform.position - posdian[7].transform.position);
					if (sqr7 < nearestSqr)
					{
						nearestSqr = sqr7;
						nearestIndex = 7;
					}
					// Only x and z come from the chosen point; y stays at fj's height, and the yaw
					// is copied from guai.
					qishixue.transform.position = new Vector3(posdian[nearestIndex].transform.position.x, qishixue.transform.position.y, posdian[nearestIndex].transform.position.z);
					qishixue.transform.eulerAngles = new Vector3(0f, guai.transform.eulerAngles.y, 0f);
					qishixue.GetComponent<qishixue>().oldpos = fj.transform.position;
					// guai is sent to a distant position rather than being disabled.
					guai.transform.position = new Vector3(990f, -1000f, 990f);
					qishixue.GetComponent<qishixue>().farcam = Camera.main.farClipPlane;
					qishixue.GetComponent<qishixue>().fj_caozuo = fj;
					fj.transform.position += new Vector3(0f, 0.2f, 0f);
					qishixue.SetActive(value: true);
					guai.GetComponent<ShixueCaozuo>().xuruotime = 0f;
				}
			}
			else if (uipd == 1)
			{
				xuetiao_zhujue.jiaohuui = false;
				uipd = 0;
			}
		}
		// The second stage is driven by a flag on fj's PersonAnimation_nan1 that this script never
		// sets.
		if (fj.GetComponent<PersonAnimation_nan1>().qibosspd)
		{
			for (int i = 0; i < shuaguai.Length; i++)
			{
				if ((bool)shuaguai[i])
				{
					shuaguai[i].SetActive(value: true);
				}
			}
			// Destroyed GameObjects compare as false in Unity, so the flag stays true only when
			// every xiaoguai entry is gone. An empty array also counts as all defeated.
			bool allDefeated = true;
			for (int j = 0; j < xiaoguai.Length; j++)
			{
				if ((bool)xiaoguai[j])
				{
					allDefeated = false;
				}
			}
			if (allDefeated)
			{
				xiapd = true;
			}
			timeccshiwan += Time.deltaTime;
			if (xiapd)
			{
				if (!zhuangtai.QTEpd)
				{
					xuetiao_zhujue.zhongjiejiui = true;
					uipd = 1;
				}
				// Unlike the first prompt, this press needs no distance, grounding or hit-state
				// check.
				if ((JoyStickMapping.Instance != null && JoyStickMapping.Instance.RightTrigger_WasPressed) && !zhuangtai.QTEpd)
				{
					xuetiao_zhujue.zhongjiejiui = false;
					fj.GetComponent<PersonAttack_nan1>().attackLock = true;
					fj.GetComponent<PersonAttack_nan1>().attackLockjn = true;
					fj.GetComponent<PersonAttack_nan1>().mouse_antime1 = 0f;
					fj.GetComponent<PersonAttack_nan1>().mouse_antime = 0f;
					zhuangtai.QTEpd = true;
					fj.GetComponent<PersonAttack_nan1>().state_yushe = PersonAttack_nan1.Hero_Attack_yushe.attack0;
					fj.GetComponent<PersonAttack_nan1>().state = PersonAttack_nan1.Hero_Attack.attack0;
					fj.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
					xiashixue.transform.position = fj.transform.position;
					// Same nearest-point search as the first sequence, starting from fj's
					// position.
					float nearestSqr = 100000f;
					int nearestIndex = 0;
					float sqr0 = Vector3.SqrMagnitude(xiashixue.transform.position - posdian[0].transform.position);
					nearestSqr = sqr0;
					nearestIndex = 0;
					float sqr1 = Vector3.SqrMagnitude(xiashixue.transform.position - posdian[1].transform.position);
					if (sqr1 < nearestSqr)
					{
						nearestSqr = sqr1;
						nearestIndex = 1;
					}
					float sqr2 = Vector3.SqrMagnitude(xiashixue.transform.position - posdian[2].transform.position);
					if (sqr2 < nearestSqr)
					{
						nearestSqr = sqr2;
						nearestIndex = 2;
					}
					float sqr3 = Vector3.SqrMagnitude(xiashixue.transform.position - posdian[3].transform.position);
					if (sqr3 < nearestSqr)
					{
						nearestSqr = sqr3;
						nearestIndex = 3;
					}
					float sqr4 = Vector3.SqrMagnitude(xiashixue.transform.position - posdian[4].transform.position);
					if (sqr4 < nearestSqr)
					{
						nearestSqr = sqr4;
						nearestIndex = 4;
					}
					float sqr5 = Vector3.SqrMagnitude(xiashixue.transform.position - posdian[5].transform.position);
					if (sqr5 < nearestSqr)
					{
						nearestSqr = sqr5;
						nearestIndex = 5;
					}
					float sqr6 = Vector3.SqrMagnitude(xiashixue.transform.position - posdian[6].transform.position);
					if (sqr6 < nearestSqr)
					{
						nearestSqr = sqr6;
						nearestIndex = 6;
					}
					float sqr7 = Vector3.SqrMagnitude(xiashixue.transform.position - posdian[7].transform.position);
					if (sqr7 < nearestSqr)
					{
						nearestSqr = sqr7;
						nearestIndex = 7;
					}
					xiashixue.transform.position = new Vector3(posdian[nearestIndex].transform.position.x, xiashixue.transform.position.y, posdian[nearestIndex].transform.position.z);
					xiashixue.transform.eulerAngles = new Vector3(0f, guai.transform.eulerAngles.y, 0f);
					xiashixue.GetComponent<xiashixue>().farcam = Camera.main.farClipPlane;
					xiashixue.GetComponent<xiashixue>().fj_caozuo = fj;
					// posold records fj's position raised by 0.2, but fj itself is not moved here.
					// guai is handed over as jingyingsiwang.
					xiashixue.GetComponent<xiashixue>().posold = fj.transform.position + new Vector3(0f, 0.2f, 0f);
					xiashixue.GetComponent<xiashixue>().jingyingsiwang = guai;
					xiashixue.SetActive(value: true);
					// Deactivating this object stops Update, so the second sequence starts only
					// once.
					base.gameObject.SetActive(value: false);
				}
			}
			else if (uipd == 1)
			{
				xuetiao_zhujue.zhongjiejiui = false;
				uipd = 0;
			}
		}
	}
}
