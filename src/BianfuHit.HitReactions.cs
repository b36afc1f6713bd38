/*
 * Each public method puts the object's BianfuAnimation into its hit state and records one hit kind
 * in this class's state field. All but the two fangyu methods return at once when guagou is set.
 * Most also rewind a named Animation clip, some every time and some only when the same hit kind is
 * already active, so only a repeated hit replays. In a network game, on objects that also carry
 * Bianfu_lianwang, seven of them then set hit_youhuatime to 0.1 and send the three component
 * states as integers to NetMgr.Do_HitEnemy with a vector built from y and z.
 */
using UnityEngine;
using ralretix;

public partial class BianfuHit :MonoBehaviour
{
    public void Houzihit2()
    {
        // While guagou is true the call changes nothing: no animation state, no hit state and no
        // network message.
        if (guagou) return;
        gameObject.GetComponent<BianfuAnimation>().state = BianfuAnimation.Hero_State.hit;
        // Unlike the other clips, beiji02 is set to 0.15 seconds on every call rather than to
        // zero, whatever the previous hit kind was.
        gameObject.GetComponent<Animation>()["beiji02"].time=0.15f;
        state = Hero_Hit.hit2;

        // y is zeroed before the send, so the vector built below always has 0 as its middle
        // component here; Houzihit10 and the later methods do not reset it and send whatever y
        // already holds.
        y = 0f;
        if (this.gameObject.GetComponent<Bianfu_lianwang>() && NetMgr.isNetGame)
        {
            gameObject.GetComponent<Bianfu_lianwang>().hit_youhuatime = 0.1f;
            // The three states are read after the assignments above, so the message carries the
            // new hit kind, not the one that was active before this call.
            int anim = (int)gameObject.GetComponent<BianfuAnimation>().state;
            int attack = (int)gameObject.GetComponent<BianfuAttack>().state;
            int hit = (int)gameObject.GetComponent<BianfuHit>().state;
            NetMgr.Instance.Do_HitEnemy(gameObject, new HeroState(anim, attack, hit), new Vector3(0, y, z));
        }
    }
    public void Houzihit3()
    {
        if (guagou) return;
        gameObject.GetComponent<BianfuAnimation>().state = BianfuAnimation.Hero_State.hit;
        // The rewind happens only when hit3 was already the state. For example, hit2 followed by
        // hit3 leaves beiji03's time alone, while a second hit3 in a row restarts it at 0.
        if (state == Hero_Hit.hit3) gameObject.GetComponent<Animation>()["beiji03"].time = 0f;
        state = Hero_Hit.hit3;

        y = 0f;
        if (this.gameObject.GetComponent<Bianfu_lianwang>() && NetMgr.isNetGame)
        {
            gameObject.GetComponent<Bianfu_lianwang>().hit_youhuatime = 0.1f;
            int anim = (int)gameObject.GetComponent<BianfuAnimation>().state;
            int attack = (int)gameObject.GetComponent<BianfuAttack>().state;
            int hit = (int)gameObject.GetComponent<BianfuHit>().state;
            NetMgr.Instance.Do_HitEnemy(gameObject, new HeroState(anim, attack, hit), new Vector3(0, y, z));
        }
    }
    public void Houzihit10()
    {
        if (guagou) return;
        gameObject.GetComponent<BianfuAnimation>().state = BianfuAnimation.Hero_State.hit;
        if (state == Hero_Hit.hit10) gameObject.GetComponent<Animation>()["beiji10"].time = 0f;
        state = Hero_Hit.hit10;
        if (this.gameObject.GetComponent<Bianfu_lianwang>() && NetMgr.isNetGame)
        {
            gameObject.GetComponent<Bianfu_lianwang>().hit_youhuatime = 0.1f;
            int anim = (int)gameObject.GetComponent<BianfuAnimation>().state;
            int attack = (int)gameObject.GetComponent<BianfuAttack>().state;
            int hit = (int)gameObject.GetComponent<BianfuHit>().state;
            NetMgr.Instance.Do_HitEnemy(gameObject, new HeroState(anim, attack, hit), new Vector3(0, y, z));
        }
    }
    public void Houzihitfukong()
    {
        if (guagou) return;
        gameObject.GetComponent<BianfuAnimation>().state = BianfuAnimation.Hero_State.hit;
        // This and Houzihitxiapi share the beiji_tiao clip but each compares against its own hit
        // kind, so hitfukong followed by hitxiapi does not rewind the clip.
        if (state == Hero_Hit.hitfukong) gameObject.GetComponent<Animation>()["beiji_tiao"].time=0f;
        state = Hero_Hit.hitfukong;
        if (this.gameObject.GetComponent<Bianfu_lianwang>() && NetMgr.isNetGame)
        {
            gameObject.GetComponent<Bianfu_lianwang>().hit_youhuatime = 0.1f;
            int anim = (int)gameObject.GetComponent<BianfuAnimation>().state;
            int attack = (int)gameObject.GetComponent<BianfuAttack>().state;
            int hit = (int)gameObject.GetComponent<BianfuHit>().state;
            NetMgr.Instance.Do_HitEnemy(gameObject, new HeroState(anim, attack, hit), new Vector3(0, y, z));
        }
    }
    public void Houzihit6()
    {
        if (guagou) return;
        gameObject.GetComponent<BianfuAnimation>().state = BianfuAnimation.Hero_State.hit;
        // The rewind is unconditional, so every call restarts beiji06 from the beginning, as
        // Houzihit7 does for beiji07.
        gameObject.GetComponent<Animation>()["beiji06"].time = 0f;
        state = Hero_Hit.hit6;
        if (this.gameObject.GetComponent<Bianfu_lianwang>() && NetMgr.isNetGame)
        {
            gameObject.GetComponent<Bianfu_lianwang>().hit_youhuatime = 0.1f;
            int anim = (int)gameObject.GetComponent<BianfuAnimation>().state;
            int attack = (int)gameObject.GetComponent<BianfuAttack>().state;
            int hit = (int)gameObject.GetComponent<BianfuHit>().state;
            NetMgr.Instance.Do_HitEnemy(gameObject, new HeroState(anim, attack, hit), new Vector3(0, y, z));
        }
    }
    public void Houzihit7()
    {
        if (guagou) return;
        gameObject.GetComponent<BianfuAnimation>().state = BianfuAnimation.Hero_State.hit;
        gameObject.GetComponent<Animation>()["beiji07"].time = 0f;
        state = Hero_Hit.hit7;
        if (this.gameObject.GetComponent<Bianfu_lianwang>() && NetMgr.isNetGame)
        {
            gameObject.GetComponent<Bianfu_lianwang>().hit_youhuatime = 0.1f;
            int anim = (int)gameObject.GetComponent<BianfuAnimation>().state;
            int attack = (int)gameObject.GetComponent<BianfuAttack>().state;
            int hit = (int)gameObject.GetComponent<BianfuHit>().state;
            NetMgr.Instance.Do_HitEnemy(gameObject, new HeroState(anim, attack, hit), new Vector3(0, y, z));
        }
    }
    public void Houzihitxiapi()
    {
        if (guagou) return;
        gameObject.GetComponent<BianfuAnimation>().state = BianfuAnimation.Hero_State.hit;
        if (state == Hero_Hit.hitxiapi) gameObject.GetComponent<Animation>()["beiji_tiao"].time = 0f;
        state = Hero_Hit.hitxiapi;
        if (this.gameObject.GetComponent<Bianfu_lianwang>() && NetMgr.isNetGame)
        {
            gameObject.GetComponent<Bianfu_lianwang>().hit_youhuatime = 0.1f;
            int anim = (int)gameObject.GetComponent<BianfuAnimation>().state;
            int attack = (int)gameObject.GetComponent<BianfuAttack>().state;
            int hit = (int)gameObject.GetComponent<BianfuHit>().state;
            NetMgr.Instance.Do_HitEnemy(gameObject, new HeroState(anim, attack, hit), new Vector3(0, y, z));
        }
    }
    /// <summary>
    /// Only the two states change here: no clip time is touched and no network message is sent,
    /// even in a network game.
    /// </summary>
    public void Houzihitdazhao()
    {
        if (guagou) return;
        gameObject.GetComponent<BianfuAnimation>().state = BianfuAnimation.Hero_State.hit;
        state = Hero_Hit.hitdazhao;
    }
    /// <summary>
    /// There is no guagou check here or in Houzifangyuzhongshouji, so both apply even while guagou
    /// is set, and neither sends a network message.
    /// </summary>
    public void Houzifangyushouji()
    {
        gameObject.GetComponent<BianfuAnimation>().state = BianfuAnimation.Hero_State.hit;
        gameObject.GetComponent<Animation>()["fangyu_qingshouji"].time = 0f;
        state = Hero_Hit.fangyushouji;
    }    
    public void Houzifangyuzhongshouji()
    {
        gameObject.GetComponent<BianfuAnimation>().state = BianfuAnimation.Hero_State.hit;
        gameObject.GetComponent<Animation>()["fangyu_zhongshouji"].time = 0f;
        state = Hero_Hit.fangyuzhongshouji;
    }
}
