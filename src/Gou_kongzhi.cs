/*
 * Sets a character's movement state each frame from the left stick or WASD keys, reading and
 * writing the GouAttack, GouAnimation and GouHit components and the CharacterController on the
 * same object. Update passes through a chain of early returns for dialogue, combo attacks, death,
 * the hit reaction, the stun and hold timers, and being airborne. Only after those does it choose
 * between a run state and idle. During a stun, alternating left and right input shortens the time
 * left. StopWalkRun rates input strength as 0, 1 or 2 and is static, so it needs no instance.
 */
using UnityEngine;
using ralretix;
using UnityEngine.UI;

public class Gou_kongzhi : MonoBehaviour {

    // Use this for initialization
    void Start () {
		
	}

    /// <summary>
    /// Stun time left in seconds. It falls by frame time and by 0.4 for each alternating left or
    /// right input, and is cleared on death.
    /// </summary>
    public float xuanyuntime;
    /// <summary>
    /// Static, so every instance shares this countdown. While it is positive, Update changes
    /// nothing further.
    /// </summary>
    public static float dingshentime = 0;
    public int dingshennum;

    /// <summary>
    /// A left input sets zuonum and clears younum, so a second left input counts again only after a
    /// right one.
    /// </summary>
    int zuonum;
    int younum;
    float shoubing_antime;
    bool shoubing_xia;
    bool shoubing_shang;
    bool shoubing_zuo;
    bool shoubing_you;
 
    /// <summary>
    /// Uses the squared stick length, so no square root is needed. For example, a stick at (0.5,
    /// 0.5) gives 0.5, which lies between the two thresholds and returns 1. WASD keys are read only
    /// when the stick is idle and a JoyStickMapping instance exists.
    /// </summary>
    public static int StopWalkRun()
    {
        if (JoyStickMapping.Instance != null)
        {
            float LeftJoy_XY = JoyStickMapping.Instance.LeftJoy_XY.x * JoyStickMapping.Instance.LeftJoy_XY.x + JoyStickMapping.Instance.LeftJoy_XY.y * JoyStickMapping.Instance.LeftJoy_XY.y;
            if (LeftJoy_XY > 0.84272397f)
            {
                return 2;
            }
            else if (LeftJoy_XY > 0.010000001f)
            {
                return 1;
            }
            else
            {
                if (Input.GetKey(KeyCode.W) || Input.GetKey(KeyCode.S)|| Input.GetKey(KeyCode.A)|| Input.GetKey(KeyCode.D))
                {
                    return 2;
                }
                return 0;
            }
        }

        return 0;
    }

	// Update is called once per frame
	void Update ()
    {
        if(zhuangtai.duihuapd)
        {
            return;
        }
        if ((gameObject.GetComponent<GouAttack>().state == GouAttack.Hero_Attack.attack3&&gameObject.GetComponent<GouAnimation>().state==GouAnimation.Hero_State.attack)
            ||(gameObject.GetComponent<GouAttack>().state == GouAttack.Hero_Attack.attack2 && gameObject.GetComponent<GouAnimation>().state == GouAnimation.Hero_State.attack))
        {
            return;
        }
        // Clearing xuanyuntime before returning means a dead character keeps no stun.
        if(gameObject.GetComponent<GouHit>().life<=0)
        {
            xuanyuntime =0;
            return;
        }
        if (StopWalkRun() == 2)
        {
            shoubing_shang = true;
        }
        else if (StopWalkRun() == 1)
        {
            shoubing_shang = true;
        }
        else
        {
            // With no input, every direction flag and the hold time are reset, so the grounded
            // branch below picks idle.
            shoubing_xia = false;
            shoubing_shang = false;
            shoubing_zuo = false;
            shoubing_you = false;
            shoubing_antime = 0;
        }

       
        if (xuanyuntime>0)
        {
            // For example, with xuanyuntime at 2.0, pressing left then right cuts it to 1.2 before
            // frame-time decay, while pressing left twice counts only once.
            if ((JoyStickMapping.Instance != null ? JoyStickMapping.Instance.LeftJoy_XY.x : 0) < -0.3f && zuonum == 0 || Input.GetKeyDown(KeyCode.A) && zuonum == 0)
            {
                zuonum = 1;
                younum = 0;
                xuanyuntime -=0.4f;
            }
            if ((JoyStickMapping.Instance != null ? JoyStickMapping.Instance.LeftJoy_XY.x : 0) > 0.3f && younum == 0 || Input.GetKeyDown(KeyCode.D) && younum == 0)
            {
                younum = 1;
                zuonum = 0;
                xuanyuntime -=0.4f;

            }
        }
        if (JoyStickMapping.Instance != null ? JoyStickMapping.Instance.Y_WasPressed : false)
        {
             dingshennum--;
        }
        // A typeOne hit sets idle here, but the method still returns this frame.
        if (gameObject.GetComponent<GouAnimation>().state == GouAnimation.Hero_State.hit)
        {
            if (gameObject.GetComponent<GouHit>().state == GouHit.Hero_Hit.typeOne)
            {
                gameObject.GetComponent<GouAnimation>().state = GouAnimation.Hero_State.idle;
            }
            return;
         
        }
        // The stun is checked before the shared hold timer, so the two never count down in the
        // same frame.
        if (xuanyuntime > 0)
        {
            xuanyuntime -= Time.deltaTime;
            return;
        }
        if (dingshentime>0)
        {
            dingshentime -= Time.deltaTime;
            return;
        }
   
        if (!GetComponent<CharacterController>().isGrounded && gameObject.GetComponent<GouAnimation>().xialuotime > 0.18f)
        {
      
            return;
        }

        if (gameObject.GetComponent<GouAnimation>().state == GouAnimation.Hero_State.attack)
        {
            return;
        }
        if (!GetComponent<CharacterController>().isGrounded)
        {
            return;
        }
        else
        {
            // Input with the hold time at zero and no UI open also sets zhuangtai.shoubing. The
            // next branch sets the same run state without it, and both clear guai.chouhen.
            if ((shoubing_xia&& shoubing_antime == 0&&!zhuangtai.ui) || (shoubing_shang&& shoubing_antime == 0&&!zhuangtai.ui) || (shoubing_zuo&& shoubing_antime == 0&&!zhuangtai.ui) || (shoubing_you&& shoubing_antime == 0&&!zhuangtai.ui))
            {
                zhuangtai.shoubing = true;
                guai.chouhen = 0;
                if (!zhuangtai.ui)
                {
                    gameObject.GetComponent<GouAnimation>().state = GouAnimation.Hero_State.runqian;
                }
               
            }
            else if ((shoubing_xia && !zhuangtai.ui) || (shoubing_shang && !zhuangtai.ui) || (shoubing_zuo && !zhuangtai.ui) || (shoubing_you && !zhuangtai.ui))
            {
                guai.chouhen = 0;
    
                if (!zhuangtai.ui)
                {
                    gameObject.GetComponent<GouAnimation>().state = GouAnimation.Hero_State.runqian;
                }
            }
            else
            {
                if ( gameObject.GetComponent<GouAnimation>().state == GouAnimation.Hero_State.attack)
                {
                    return;
                }
                gameObject.GetComponent<GouAnimation>().state = GouAnimation.Hero_State.idle;
            }
        }
    }

}
