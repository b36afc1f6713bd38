/*
 * During the attack1_zhuan attack, spawns one gongji01_1 object for each pass of the
 * gongji01_xunhuan clip through its 0.2–0.4 second window. The object is placed at gongji01target
 * and pitched 90 degrees from the boss's rotation. Its yunshi component gets the boss and the
 * current target.
 */
using UnityEngine;

public class Shaerdan_touEffect : MonoBehaviour {


	private bool chufa;
	public GameObject gongji01_1;
	public GameObject gongji01target;
	public GameObject gongji01;
	public GameObject gongji01huichen;
	void Start () {
	}
	private Quaternion cc  =new Quaternion();
	private void FixedUpdate () {
		if (GetComponent<Shaerdan_touAnimation> ().state == Shaerdan_touAnimation.Hero_State.attack) {
			switch(GetComponent<Shaerdan_touAttack> ().state)
			{
			case Shaerdan_touAttack.Hero_Attack.attack1_zhuan:
				// chufa latches so several fixed steps inside the window spawn only once. Leaving
				// the window clears it, so a looping clip fires again on each loop. A time of
				// exactly 0.2 or 0.4 neither spawns nor resets.
				if (GetComponent<Animation> () ["gongji01_xunhuan"].time > 0.2f && GetComponent<Animation> () ["gongji01_xunhuan"].time < 0.4f && !chufa) {
					chufa = true;
					Vector3 b = transform.rotation.eulerAngles;
					b += new Vector3 (90, 0, 0);
					cc.eulerAngles = b;
					GameObject shuipao = Instantiate (gongji01_1, gongji01target.transform.position + new Vector3 (0, 0, 0), cc);
					shuipao.GetComponent<yunshi> ().boss = gameObject;
					shuipao.GetComponent<yunshi> ().target = GetComponent<Shaerdan_touAnimation> ().target.gameObject;
				} else if (GetComponent<Animation> () ["gongji01_xunhuan"].time < 0.2f || GetComponent<Animation> () ["gongji01_xunhuan"].time > 0.4f) {
					chufa = false;
				}
				break;
			default:
				break;
			}
		}
	}

}
