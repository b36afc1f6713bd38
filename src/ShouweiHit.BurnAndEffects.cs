/*
 * Handles two jobs for this partial class: one burn damage tick, and spawning hit-effect prefabs
 * around the character. huoshao changes counters and flags that belong to other parts of the class
 * and to static state elsewhere. dajitexiao offsets the character's own rotation and height before
 * spawning an effect.
 */
using UnityEngine;

public partial class ShouweiHit : MonoBehaviour {
	public enum Hero_Hit{
		hit0,
		hit1,
		hit2,
		hit3,
		hit10,
		hitfukong,
		hit6,
		hit7,
		hitxiapi,
		hitdazhao,
	}
	public static int jiannum = 0;
	public void huoshao(){
			
		tmpd3 = false;
		tm3 = 0;
		PersonAttack_nv1.dazhong = true;
		mintime3 = 0.05f;
		// A burn tick costs one life, adds to the combo counter and resets its countdown to 1.
		life--;
		lianjicc.lianji++;
		lianjicc.lianjidjs = 1;
		z = 0.0f;
		// Random.Range with int bounds returns 0 to 9, so each of the two hit reactions is chosen
		// for 5 of the 10 values.
		if(Random.Range(0,10)<5){
			Houzihit1 ();
		}else{
			Houzihit2 ();
		}

	}
	void dajitexiao(GameObject texiao, float x, float y, float z, float posy){
		// Nothing spawns while guagou is set. Blood-named effects are also dropped unless
		// zhuangtai.red is on.
		if (!gameObject.GetComponent<ShouweiAnimation> ().guagou) {
			if (!zhuangtai.red) {
				if (texiao.name == "xueji" || texiao.name == "xuejiboss" || texiao.name == "Blood_Splash_Cone" || texiao.name == "Blood_Splash_Cone_Boss" || texiao.name == "shujingxue") {
					return;
				}
			}
			// Example: x=0, y=180, z=0 spawns the effect facing opposite the character, raised
			// posy units above its pivot.
			Vector3 oldangle = transform.rotation.eulerAngles;
			oldangle = oldangle + new Vector3 (x, y, z);
			cc.eulerAngles = oldangle;
			Instantiate (texiao, transform.position + new Vector3 (0, posy, 0), cc);
		}
	}
}
