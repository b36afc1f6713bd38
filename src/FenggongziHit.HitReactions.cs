/*
 * Reacts to incoming hits on this character by driving its hit state, its animation clips and the
 * sibling FenggongziAnimation component. Each public Houzi method flags FenggongziAnimation as
 * being in the hit state, then stores a Hero_Hit value in this.state. Most of them rewind their
 * clip only when the same reaction is already active, so a repeated hit restarts it. The private
 * hitxiapi handles a fall: it keeps pushing the character down until the CharacterController is
 * grounded, then plays the landing effects and hands over to the hitfukong state.
 */
using UnityEngine;

public partial class FenggongziHit : MonoBehaviour
{
    private void hitxiapi()
    {
        // A speed of 0.1 plays the clip at a tenth of normal rate, so it stays near its start for
        // a long time.
        base.gameObject.GetComponent<Animation>()["beijidaiji"].speed = 0.1f;
        base.gameObject.GetComponent<Animation>().CrossFade("beijidaiji", 0.2f);
        // Calls zhuan only while the clip is in its first 0.2 seconds; with the slow speed set
        // above, that lasts about 2 seconds of real time.
        if (base.gameObject.GetComponent<Animation>()["beijidaiji"].time < 0.2f)
        {
            base.GetComponent<FenggongziAnimation>().zhuan();
        }
        if (base.GetComponent<CharacterController>().isGrounded)
        {
            // Sets y and z as the landing is handled, before the state switch below.
            this.y = 0.5f;
            this.z = 1f;
            base.GetComponent<FenggongziAnimation>().movey = 0f;
            base.GetComponent<FenggongziAnimation>().movez = 0f;
            Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3.5f, 7f);
            this.dajitexiao(this.texiao2, 0f, 0f, -5f, 1.5f);
            this.dajitexiao(this.xueji1, 86f, 135f, 55f, 3.5f);
            this.dajitexiao(this.xueji2, 178f, 135f, 55f, 3.5f);
            // Switching to hitfukong means later updates no longer run this fall branch.
            this.state = FenggongziHit.Hero_Hit.hitfukong;
        }
        else
        {
            // Sets a downward speed scaled by frame time: at 60 fps, deltaTime ≈ 0.0167, so movey
            // ≈ -0.97.
            base.GetComponent<FenggongziAnimation>().movey = -Time.deltaTime * 58f;
        }
    }

    public void Houzifangyu()
    {
        base.gameObject.GetComponent<FenggongziAnimation>().state = FenggongziAnimation.Hero_State.hit;
        // A block hit while already blocking rewinds the clip to 0.05 seconds. The first block hit
        // leaves the clip time unchanged.
        if (this.state == FenggongziHit.Hero_Hit.fangyushouji)
        {
            base.gameObject.GetComponent<Animation>()["fangyushouji"].time = 0.05f;
        }
        this.state = FenggongziHit.Hero_Hit.fangyushouji;
    }

    public void Houzihit1()
    {
        base.gameObject.GetComponent<FenggongziAnimation>().state = FenggongziAnimation.Hero_State.hit;
        // Unlike most reactions, this always jumps to 0.15 seconds, even on the first hit.
        base.gameObject.GetComponent<Animation>()["beiji01"].time = 0.15f;
        this.state = FenggongziHit.Hero_Hit.hit1;
    }

    public void Houzihit2()
    {
        base.gameObject.GetComponent<FenggongziAnimation>().state = FenggongziAnimation.Hero_State.hit;
        // Also always jumps to 0.15 seconds, whatever the previous state.
        base.gameObject.GetComponent<Animation>()["beiji02"].time = 0.15f;
        this.state = FenggongziHit.Hero_Hit.hit2;
    }

    public void Houzihit3()
    {
        base.gameObject.GetComponent<FenggongziAnimation>().state = FenggongziAnimation.Hero_State.hit;
        if (this.state == FenggongziHit.Hero_Hit.hit3)
        {
            base.gameObject.GetComponent<Animation>()["beiji03"].time = 0f;
        }
        this.state = FenggongziHit.Hero_Hit.hit3;
    }

    public void Houzihit10()
    {
        base.gameObject.GetComponent<FenggongziAnimation>().state = FenggongziAnimation.Hero_State.hit;
        if (this.state == FenggongziHit.Hero_Hit.hit10)
        {
            base.gameObject.GetComponent<Animation>()["beiji10"].time = 0f;
        }
        this.state = FenggongziHit.Hero_Hit.hit10;
    }

    public void Houzihitfukong()
    {
        base.gameObject.GetComponent<FenggongziAnimation>().state = FenggongziAnimation.Hero_State.hit;
        if (this.state == FenggongziHit.Hero_Hit.hitfukong)
        {
            // Uses the same "beiji_tiao" clip as Houzihitxiapi.
            base.gameObject.GetComponent<Animation>()["beiji_tiao"].time = 0f;
        }
        this.state = FenggongziHit.Hero_Hit.hitfukong;
    }

    public void Houzihit6()
    {
        base.gameObject.GetComponent<FenggongziAnimation>().state = FenggongziAnimation.Hero_State.hit;
        if (this.state == FenggongziHit.Hero_Hit.hit6)
        {
            base.gameObject.GetComponent<Animation>()["beiji06"].time = 0f;
        }
        this.state = FenggongziHit.Hero_Hit.hit6;
    }

    public void Houzihit7()
    {
        base.gameObject.GetComponent<FenggongziAnimation>().state = FenggongziAnimation.Hero_State.hit;
        if (this.state == FenggongziHit.Hero_Hit.hit7)
        {
            base.gameObject.GetComponent<Animation>()["beiji07"].time = 0f;
        }
        this.state = FenggongziHit.Hero_Hit.hit7;
    }

    public void Houzihitxiapi()
    {
        base.gameObject.GetComponent<FenggongziAnimation>().state = FenggongziAnimation.Hero_State.hit;
        if (this.state == FenggongziHit.Hero_Hit.hitxiapi)
        {
            base.gameObject.GetComponent<Animation>()["beiji_tiao"].time = 0f;
        }
        this.state = FenggongziHit.Hero_Hit.hitxiapi;
    }

    public void Houzihitdazhao()
    {
        // Leaves the clip time unchanged, even when this state is already active.
        base.gameObject.GetComponent<FenggongziAnimation>().state = FenggongziAnimation.Hero_State.hit;
        this.state = FenggongziHit.Hero_Hit.hitdazhao;
    }

    public void Houziyunxuan()
    {
        // Resets the stun timer on every call, including repeat stuns, so each new stun starts its
        // full duration again.
        this.yunxuantime = 0f;
        base.gameObject.GetComponent<FenggongziAnimation>().state = FenggongziAnimation.Hero_State.hit;
        if (this.state == FenggongziHit.Hero_Hit.yunxuan)
        {
            base.gameObject.GetComponent<Animation>()["yunxuan"].time = 0f;
        }
        this.state = FenggongziHit.Hero_Hit.yunxuan;
    }
}
