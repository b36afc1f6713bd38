/*
 * Runs the boss's attack moves once per physics step while ChuiziAnimation reports the attack
 * state. FixedUpdate first closes the wuqi hitbox outside attacks and re-shows both hammers.
 * AttackUpdate then dispatches on state to one routine per move. Each routine crossfades its clip
 * and reads that clip's time to set ChuiziAnimation's movez and movey, the clip speed, camera
 * shakes and the hitbox. Near the clip's end a routine returns ChuiziAnimation to idle or chains
 * moves: houkongfan can lead into attack3, attack3 into runjian, and runjian into attack1 or
 * attack2. ChuiziCaozuo writes state to start moves, and ChuiziEffect reads it.
 */
using UnityEngine;

public class ChuiziAttack : MonoBehaviour
{
    /// <summary>
    /// Each value is handled by the routine of the same name in AttackUpdate. attack3 and runjian
    /// are the moves during which a hammer may be hidden, so FixedUpdate leaves the hammers alone
    /// in those two states.
    /// </summary>
    public enum Hero_Attack //英雄现有的状态
    {
        attack1,
        attack2,
        attack3,
        fangyu,
        houkongfan,
        runjian

    }
    /// <summary>
    /// Current move. It only takes effect while ChuiziAnimation.state is attack, so ChuiziCaozuo
    /// sets both together; the routines also rewrite it to chain moves.
    /// </summary>
    public Hero_Attack state;
    /// <summary>
    /// Its BoxCollider is the weapon hitbox: enabled at size 0.6 in attack1's strike windows,
    /// enabled at 0.2 through most of attack2, and otherwise disabled at 0.2.
    /// </summary>
    public GameObject wuqi;
    /// <summary>
    /// attack3 deactivates chuizi1 after 1.4 s and chuizi2 after 2.2 s of its clip, and runjian
    /// reactivates each one as the matching pickup is collected.
    /// </summary>
    public GameObject chuizi1;
    public GameObject chuizi2;
    /// <summary>
    /// Pickups that runjian walks to in order. Unity's overloaded null check treats a destroyed
    /// object as null, so once chuiziwuli1 is destroyed runjian and zhuan switch to chuiziwuli2,
    /// which must still be assigned.
    /// </summary>
    public GameObject chuiziwuli1;
    public GameObject chuiziwuli2;
    private int chuizina;
    // Use this for initialization
    void Start()
    {

        state = Hero_Attack.attack1;
    }

    void FixedUpdate()
    {
        // While being hit nothing here runs, so the hitbox reset and hammer re-show below wait
        // until the hit state ends.
        if (gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.hit)
        {
            return;
        }
        // bingdongtime scales every clip speed below; when it is exactly 0.1 the whole step is
        // skipped, move routine included.
        if (gameObject.GetComponent<ChuiziAnimation>().bingdongtime == 0.1f)
        {
            return;
        }
        // Outside the attack state the hitbox is shrunk and disabled, so a move interrupted with
        // its collider open doesn't leave it active.
        if (gameObject.GetComponent<ChuiziAnimation>().state != ChuiziAnimation.Hero_State.attack)
        {
            wuqi.GetComponent<BoxCollider>().size = new Vector3(0.2f, 0.2f, 0.2f);
            wuqi.GetComponent<BoxCollider>().enabled = false;
        }
        // In every other state both hammers are forced visible each step; during attack3 and
        // runjian their visibility is left to those routines.
        if (state != Hero_Attack.attack3 && state != Hero_Attack.runjian)//英雄的武器
        {
            chuizi1.SetActive(true);
            chuizi2.SetActive(true);
        }
       
        AttackUpdate();
    }

    /// <summary>
    /// Every routine reads the live clip time on each call instead of keeping its own timer.
    /// </summary>
    void AttackUpdate()
    {
        if (gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.attack)
        {
            switch (state)
            {
                case Hero_Attack.attack1:
                    attack1();
                    break;
                case Hero_Attack.attack2:
                    attack2();
                    break;
                case Hero_Attack.attack3:
                    attack3();
                    break;
                case Hero_Attack.fangyu:
                    fangyu();
                    break;
                case Hero_Attack.houkongfan:
                    houkongfan();
                    break;
                case Hero_Attack.runjian:
                    runjian();
                    break;
            }
        }
    }
    /// <summary>
    /// Two-hit slam on gongji01, whose time ChuiziCaozuo rewinds to 0 before choosing it. Clip time
    /// 0–0.7 s: stand still at 0.7x speed. 1.1–1.3 s: lunge at movez 3 per second with a light
    /// shake. 1.4–2.5 s: drift at 1 per second. 2.8–3 s: lunge at 2 per second with a heavier
    /// shake. The gaps between windows stop forward movement, and the hitbox opens at 0.6 during
    /// 1.1–1.4 s and 2.8–3.1 s.
    /// </summary>
    void attack1()
    {
        gameObject.GetComponent<Animation>().CrossFade("gongji01", 0.2f);//动画
        if (gameObject.GetComponent<Animation>()["gongji01"].time < 2.7f)
        {
            GetComponent<ChuiziAnimation>().zhuan();//一进场自动掉头
        }
        GetComponent<ChuiziAnimation>().movey = -Time.deltaTime * 5f;//自动归位
        if (gameObject.GetComponent<Animation>()["gongji01"].time > 0f && gameObject.GetComponent<Animation>()["gongji01"].time < 0.7f)
        {
            GetComponent<ChuiziAnimation>().movez = Time.deltaTime * 0f;
            gameObject.GetComponent<Animation>()["gongji01"].speed = 0.7f * gameObject.GetComponent<ChuiziAnimation>().bingdongtime;
        }

        else if (gameObject.GetComponent<Animation>()["gongji01"].time > 1.1f && gameObject.GetComponent<Animation>()["gongji01"].time < 1.3f)
        {
            GetComponent<ChuiziAnimation>().movez = Time.deltaTime * 3f;
            gameObject.GetComponent<Animation>()["gongji01"].speed = 1f * gameObject.GetComponent<ChuiziAnimation>().bingdongtime;
            // Shake is called on every step inside the window, not once per hit.
            Camera.main.GetComponent<CameraShake1>().Shake(gameObject, 0.2f, 6f);
        }
        else if (gameObject.GetComponent<Animation>()["gongji01"].time > 1.4f && gameObject.GetComponent<Animation>()["gongji01"].time < 2.5f)
        {
            GetComponent<ChuiziAnimation>().movez = Time.deltaTime * 1f;
            gameObject.GetComponent<Animation>()["gongji01"].speed = 1f * gameObject.GetComponent<ChuiziAnimation>().bingdongtime;
        }
        else if (gameObject.GetComponent<Animation>()["gongji01"].time > 2.8f && gameObject.GetComponent<Animation>()["gongji01"].time < 3f)
        {
            GetComponent<ChuiziAnimation>().movez = Time.deltaTime * 2f;
            gameObject.GetComponent<Animation>()["gongji01"].speed = 1f * gameObject.GetComponent<ChuiziAnimation>().bingdongtime;
            Camera.main.GetComponent<CameraShake1>().Shake(gameObject, 1.2f, 10f);
        }
        else
        {
            GetComponent<ChuiziAnimation>().movez = 0f;
            gameObject.GetComponent<Animation>()["gongji01"].speed = 1f * gameObject.GetComponent<ChuiziAnimation>().bingdongtime;
        }
        // Ends the move 0.25 s plus fps.ccyanchi before the clip ends. For a 3.5 s clip with
        // ccyanchi 0, idle is set once time passes 3.25 s, and AttackUpdate stops calling this
        // routine.
        if (gameObject.GetComponent<Animation>()["gongji01"].time > gameObject.GetComponent<Animation>()["gongji01"].length - 0.25f - fps.ccyanchi)
        {
            gameObject.GetComponent<ChuiziAnimation>().state = ChuiziAnimation.Hero_State.idle;
        }
        // && binds tighter than ||, so these are two separate windows, each opening with its lunge
        // and staying open 0.1 s longer.
        if (gameObject.GetComponent<Animation>()["gongji01"].time > 1.1f && gameObject.GetComponent<Animation>()["gongji01"].time < 1.4f ||
            gameObject.GetComponent<Animation>()["gongji01"].time > 2.8f && gameObject.GetComponent<Animation>()["gongji01"].time < 3.1f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(0.6f, 0.6f, 0.6f);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(0.2f, 0.2f, 0.2f);
        }
    }
    /// <summary>
    /// Sweep on gongji02; runjian starts it at 0.1 s, while ChuiziCaozuo leaves the clip time as it
    /// is. It advances at 1 per second during 1–1.2 s, at 2 per second with a shake every step
    /// during 1.2–2.8 s, and at 0.8 per second during 2.8–3 s. The hitbox stays at the small 0.2
    /// size from 1 s to 3 s.
    /// </summary>
    void attack2()
    {
        gameObject.GetComponent<Animation>().CrossFade("gongji02", 0.2f);
        if (gameObject.GetComponent<Animation>()["gongji02"].time < 2.8f)
        {
            GetComponent<ChuiziAnimation>().zhuan();//一进场自动掉头
        }
        GetComponent<ChuiziAnimation>().movey = -Time.deltaTime * 5f;//自动归位

        if (gameObject.GetComponent<Animation>()["gongji02"].time > 1f && gameObject.GetComponent<Animation>()["gongji02"].time < 1.2f)
        {
            GetComponent<ChuiziAnimation>().movez = Time.deltaTime * 1f;
            gameObject.GetComponent<Animation>()["gongji02"].speed = 1f * gameObject.GetComponent<ChuiziAnimation>().bingdongtime;
        }
        else if (gameObject.GetComponent<Animation>()["gongji02"].time > 1.2f && gameObject.GetComponent<Animation>()["gongji02"].time < 2.8f)
        {
            GetComponent<ChuiziAnimation>().movez = Time.deltaTime * 2f;
            gameObject.GetComponent<Animation>()["gongji02"].speed = 1f * gameObject.GetComponent<ChuiziAnimation>().bingdongtime;
            Camera.main.GetComponent<CameraShake1>().Shake(gameObject, 0.2f, 6f);
        }
        else if (gameObject.GetComponent<Animation>()["gongji02"].time > 2.8f && gameObject.GetComponent<Animation>()["gongji02"].time < 3f)
        {
            GetComponent<ChuiziAnimation>().movez = Time.deltaTime * 0.8f;
            gameObject.GetComponent<Animation>()["gongji02"].speed = 1f * gameObject.GetComponent<ChuiziAnimation>().bingdongtime;
        }
        else
        {
            GetComponent<ChuiziAnimation>().movez = 0f;
            gameObject.GetComponent<Animation>()["gongji02"].speed = 1f * gameObject.GetComponent<ChuiziAnimation>().bingdongtime;
        }
        if (gameObject.GetComponent<Animation>()["gongji02"].time > gameObject.GetComponent<Animation>()["gongji02"].length - 0.25f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<ChuiziAnimation>().state = ChuiziAnimation.Hero_State.idle;
        }
        if (gameObject.GetComponent<Animation>()["gongji02"].time > 1f && gameObject.GetComponent<Animation>()["gongji02"].time < 3f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(0.2f, 0.2f, 0.2f);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(0.2f, 0.2f, 0.2f);
        }
    }
    /// <summary>
    /// Throw on gongji03: the boss stays in place, hiding chuizi1 after 1.4 s and chuizi2 after 2.2
    /// s, the marks at which ChuiziEffect spawns gongji3. Both checks run, so after 2.2 s the
    /// second one wins and speed goes from 0.8x back to 1x.
    /// </summary>
    void attack3()
    {
        gameObject.GetComponent<Animation>().CrossFade("gongji03", 0.2f);
        if (gameObject.GetComponent<Animation>()["gongji03"].time < 2.1f)
        {
            GetComponent<ChuiziAnimation>().zhuan();//一进场自动掉头
        }
        GetComponent<ChuiziAnimation>().movey = -Time.deltaTime * 5f;//自动归位
        GetComponent<ChuiziAnimation>().movez = Time.deltaTime * 0f;
        if (gameObject.GetComponent<Animation>()["gongji03"].time > 1.4f)
        {
            chuizi1.SetActive(false);
            GetComponent<ChuiziAnimation>().movez = Time.deltaTime * 0f;
            gameObject.GetComponent<Animation>()["gongji03"].speed = 0.8f * gameObject.GetComponent<ChuiziAnimation>().bingdongtime;
        }
        if (gameObject.GetComponent<Animation>()["gongji03"].time > 2.2f)
        {
            chuizi2.SetActive(false);
            GetComponent<ChuiziAnimation>().movez = 0f;
            gameObject.GetComponent<Animation>()["gongji03"].speed = 1f * gameObject.GetComponent<ChuiziAnimation>().bingdongtime;
        }
        // Instead of going idle it chains into runjian while ChuiziAnimation stays in attack, so
        // the pickup walk starts on the next step.
        if (gameObject.GetComponent<Animation>()["gongji03"].time > gameObject.GetComponent<Animation>()["gongji03"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Attack.runjian;
        }
    }
    /// <summary>
    /// Farther than 2 units from the current pickup it runs with paoqian_kongshou at movez 1.5 per
    /// second while turning with zhuan. Within 2 units it stands and plays jiandongxi at an
    /// unscaled 1x; near that clip's end it destroys the pickup and reactivates the matching
    /// hammer.
    /// </summary>
    void runjian()
    {
        if (chuiziwuli1 != null)
        {

            if (Vector3.Distance(gameObject.transform.position, chuiziwuli1.transform.position) < 2f)
            {
                gameObject.GetComponent<Animation>().CrossFade("jiandongxi", 0.2f);
                gameObject.GetComponent<Animation>()["jiandongxi"].speed = 1f;
                zhuan();
                GetComponent<ChuiziAnimation>().movey = -Time.deltaTime * 5f;//自动归位
                GetComponent<ChuiziAnimation>().movez = Time.deltaTime * 0f;
                if (gameObject.GetComponent<Animation>()["jiandongxi"].time > gameObject.GetComponent<Animation>()["jiandongxi"].length - 0.15f - fps.ccyanchi)
                {
                    Destroy(chuiziwuli1);
                    chuizi1.SetActive(true);
                }
            }
            else
            {
                gameObject.GetComponent<Animation>().CrossFade("paoqian_kongshou", 0.2f);
                zhuan();
                GetComponent<ChuiziAnimation>().movey = -Time.deltaTime * 5f;//自动归位
                GetComponent<ChuiziAnimation>().movez = Time.deltaTime * 1.5f;
            }
        }
        else
        {
            if (Vector3.Distance(gameObject.transform.position, chuiziwuli2.transform.position) < 2f)
            {
                gameObject.GetComponent<Animation>().CrossFade("jiandongxi", 0.2f);
                gameObject.GetComponent<Animation>()["jiandongxi"].speed = 1f;
                zhuan();
                GetComponent<ChuiziAnimation>().movey = -Time.deltaTime * 5f;//自动归位
                GetComponent<ChuiziAnimation>().movez = Time.deltaTime * 0f;
                if (gameObject.GetComponent<Animation>()["jiandongxi"].time > gameObject.GetComponent<Animation>()["jiandongxi"].length - 0.15f - fps.ccyanchi)
                {
                    Destroy(chuiziwuli2);
                    chuizi2.SetActive(true);
                    // After the second pickup it resumes attacking: attack1 by default, or attack2
                    // from 0.1 s of gongji02 when the target is under 4 units away, e.g. at 3
                    // units.
                    state = Hero_Attack.attack1;
                    if (Vector3.Distance(gameObject.transform.position, gameObject.GetComponent<ChuiziCaozuo>().target.position) < 4f)
                    {
                        state = Hero_Attack.attack2;
                        gameObject.GetComponent<Animation>()["gongji02"].time = 0.1f;
                    }
                }
            }
            else
            {
                gameObject.GetComponent<Animation>().CrossFade("paoqian_kongshou", 0.2f);
                zhuan();
                GetComponent<ChuiziAnimation>().movey = -Time.deltaTime * 5f;//自动归位
                GetComponent<ChuiziAnimation>().movez = Time.deltaTime * 1.5f;
            }
        }
    }
    /// <summary>
    /// Evasive jump on kongzhongshanbi. movey is -2 per second for the first 0.8 s and -6 after,
    /// movez is -4 per second for the first 1.1 s, and turning happens only in the first 0.2 s.
    /// </summary>
    void houkongfan()
    {
        gameObject.GetComponent<Animation>().CrossFade("kongzhongshanbi", 0.2f);
        if (gameObject.GetComponent<Animation>()["kongzhongshanbi"].time < 0.2f)
        {
            GetComponent<ChuiziAnimation>().zhuan();//一进场自动掉头
        }
        if (gameObject.GetComponent<Animation>()["kongzhongshanbi"].time > 0f && gameObject.GetComponent<Animation>()["kongzhongshanbi"].time < 0.8f)
        {
            GetComponent<ChuiziAnimation>().movey = -Time.deltaTime * 2f;
        }
        else
        {
            GetComponent<ChuiziAnimation>().movey = -Time.deltaTime * 6f;
        }
        if (gameObject.GetComponent<Animation>()["kongzhongshanbi"].time > 0f && gameObject.GetComponent<Animation>()["kongzhongshanbi"].time < 1.1f)
        {
            GetComponent<ChuiziAnimation>().movez = Time.deltaTime * -4f;
            gameObject.GetComponent<Animation>()["kongzhongshanbi"].speed = 1f * gameObject.GetComponent<ChuiziAnimation>().bingdongtime;
        }
        else
        {
            GetComponent<ChuiziAnimation>().movez = 0f;
            gameObject.GetComponent<Animation>()["kongzhongshanbi"].speed = 1f * gameObject.GetComponent<ChuiziAnimation>().bingdongtime;
        }
        if (gameObject.GetComponent<Animation>()["kongzhongshanbi"].time > gameObject.GetComponent<Animation>()["kongzhongshanbi"].length - 0.15f - fps.ccyanchi)
        {

            if (UnityEngine.Random.Range(0, 10) < 10)
            {
                state = Hero_Attack.attack3;
            }
            else
            {
                gameObject.GetComponent<ChuiziAnimation>().state = ChuiziAnimation.Hero_State.idle;
            }
        }
    }
    /// <summary>
    /// Block on the fangyu clip: holds position, turning only in the first 0.2 s. ChuiziCaozuo's
    /// movement logic keeps running during this move and can replace it before this end check sets
    /// idle.
    /// </summary>
    void fangyu()
    {
        gameObject.GetComponent<Animation>().CrossFade("fangyu", 0.2f);
        if (gameObject.GetComponent<Animation>()["fangyu"].time < 0.2f)
        {
            GetComponent<ChuiziAnimation>().zhuan();//一进场自动掉头
        }
        GetComponent<ChuiziAnimation>().movey = -Time.deltaTime * 5f;//自动归位
        GetComponent<ChuiziAnimation>().movez = 0f;
        gameObject.GetComponent<Animation>()["fangyu"].speed = 1f * gameObject.GetComponent<ChuiziAnimation>().bingdongtime;

        if (gameObject.GetComponent<Animation>()["fangyu"].time > gameObject.GetComponent<Animation>()["fangyu"].length - 0.1f - fps.ccyanchi)
        {
            gameObject.GetComponent<ChuiziAnimation>().state = ChuiziAnimation.Hero_State.idle;
        }
    }
    void Lookat_Target()
    {
    }

    /// <summary>
    /// Turns the boss toward the current pickup; the look point takes the boss's own y, so only yaw
    /// changes.
    /// </summary>
    void zhuan()
    {
        Quaternion newRotation;
        Vector3 lookPos;
        if (chuiziwuli1 != null)
        {
            lookPos = new Vector3(chuiziwuli1.transform.position.x, transform.position.y, chuiziwuli1.transform.position.z);
        }
        else
        {
            lookPos = new Vector3(chuiziwuli2.transform.position.x, transform.position.y, chuiziwuli2.transform.position.z);
        }
        // LookRotation of boss minus pickup faces away from it; adding 180 degrees of yaw turns it
        // to face the pickup.
        newRotation = Quaternion.LookRotation(transform.position - lookPos);
        newRotation.eulerAngles = newRotation.eulerAngles + new Vector3(0, 180, 0);
        // Slerp by 6 × deltaTime eases the turn: with a 0.02 s step each call covers 12% of the
        // remaining angle.
        transform.rotation = Quaternion.Slerp(transform.rotation, newRotation, Time.deltaTime * 6f);
    }
}
