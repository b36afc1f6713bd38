/*
 * Hit reactions for a character: the public Houzi methods are entry points that put
 * NandiziAnimation into its hit state and select a Hero_Hit value, and the private handlers such
 * as hit7 and hitxiapi run while that value is current, driving the clip and the movey and movez
 * motion fields on NandiziAnimation. When a Houzi method is called again with its reaction already
 * active, it rewinds that reaction's clip so the hit restarts. Handlers end by moving state on, to
 * hit0 with jumpdaiji or to hitfukong.
 */
using UnityEngine;

public partial class NandiziHit : MonoBehaviour
{
    private void hit7()
    {
      this.gameObject.GetComponent<Animation>().Play("beiji07");
      this.gameObject.GetComponent<Animation>()["beiji07"].speed = 1f;
      // For the first 0.2 seconds of the clip, zhuan is called on every call of this handler.
      if ((double) this.gameObject.GetComponent<Animation>()["beiji07"].time < 0.200000002980232)
        this.GetComponent<NandiziAnimation>().zhuan();
      // The push happens only in the first 0.1 seconds and scales with deltaTime, so the distance
      // does not depend on frame rate; z is pushed 1.2 times as hard as y.
      if ((double) this.gameObject.GetComponent<Animation>()["beiji07"].time > 0.0 && (double) this.gameObject.GetComponent<Animation>()["beiji07"].time < 0.100000001490116)
      {
        this.GetComponent<NandiziAnimation>().movey = -Time.deltaTime * this.y;
        this.GetComponent<NandiziAnimation>().movez = (float) (-(double) Time.deltaTime * z * 1.20000004768372);
      }
      else
      {
        this.GetComponent<NandiziAnimation>().movey = 0.0f;
        this.GetComponent<NandiziAnimation>().movez = 0.0f;
      }
      // The reaction ends a little before the clip does: with a length of 1.0 and a ccyanchi of
      // 0.05, it hands back control once time passes 0.85.
      if ((double) this.gameObject.GetComponent<Animation>()["beiji07"].time <= (double) this.gameObject.GetComponent<Animation>()["beiji07"].length - 0.100000001490116 - fps.ccyanchi)
        return;
      this.state = NandiziHit.Hero_Hit.hit0;
      this.gameObject.GetComponent<NandiziAnimation>().state = NandiziAnimation.Hero_State.jumpdaiji;
    }

    private void hitxiapi()
    {
      // At speed 0.1 the clip barely advances, so the 0.2 second zhuan window in the next check
      // lasts about two seconds of real time.
      this.gameObject.GetComponent<Animation>()["beijidaiji"].speed = 0.1f;
      this.gameObject.GetComponent<Animation>().CrossFade("beijidaiji", 0.2f);
      if ((double) this.gameObject.GetComponent<Animation>()["beijidaiji"].time < 0.200000002980232)
        this.GetComponent<NandiziAnimation>().zhuan();
      // Until the controller lands, only movey is driven downward, at 58 units per second, which
      // is about 0.97 per frame at 60 fps.
      if (GetComponent<CharacterController>().isGrounded)
      {
        // On landing, y and z are reset to 0.5 and 1 for the push of the reaction that follows,
        // and motion stops before the impact effects start.
        this.y = 0.5f;
        this.z = 1f;
        this.GetComponent<NandiziAnimation>().movey = 0.0f;
        this.GetComponent<NandiziAnimation>().movez = 0.0f;
        Camera.main.GetComponent<CameraShake>().Shake(this.gameObject, 3.5f, 7f);
        this.dajitexiao(this.texiao2, 0.0f, 0.0f, -5f, 1.5f);
        this.dajitexiao(this.xueji1, 86f, 135f, 55f, 3.5f);
        this.dajitexiao(this.xueji2, 178f, 135f, 55f, 3.5f);
        this.state = NandiziHit.Hero_Hit.hitfukong;
      }
      else
        this.GetComponent<NandiziAnimation>().movey = (float) -((double) Time.deltaTime * 58.0);
    }

    public void Houzifangyu()
    {
      this.gameObject.GetComponent<NandiziAnimation>().state = NandiziAnimation.Hero_State.hit;
      // A repeated block hit rewinds to 0.05 rather than 0, and a first block hit leaves the clip
      // time as it is.
      if (this.state == NandiziHit.Hero_Hit.fangyushouji)
        this.gameObject.GetComponent<Animation>()["fangyushouji"].time = 0.05f;
      this.state = NandiziHit.Hero_Hit.fangyushouji;
    }

    public void Houzihit1()
    {
      this.gameObject.GetComponent<NandiziAnimation>().state = NandiziAnimation.Hero_State.hit;
      // The first and second hit reactions always restart at 0.15 seconds, whether or not they
      // were already active.
      this.gameObject.GetComponent<Animation>()["beiji01"].time = 0.15f;
      this.state = NandiziHit.Hero_Hit.hit1;
    }

    public void Houzihit2()
    {
      this.gameObject.GetComponent<NandiziAnimation>().state = NandiziAnimation.Hero_State.hit;
      this.gameObject.GetComponent<Animation>()["beiji02"].time = 0.15f;
      this.state = NandiziHit.Hero_Hit.hit2;
    }

    public void Houzihit3()
    {
      this.gameObject.GetComponent<NandiziAnimation>().state = NandiziAnimation.Hero_State.hit;
      if (this.state == NandiziHit.Hero_Hit.hit3)
        this.gameObject.GetComponent<Animation>()["beiji03"].time = 0.0f;
      this.state = NandiziHit.Hero_Hit.hit3;
    }

    public void Houzihit10()
    {
      this.gameObject.GetComponent<NandiziAnimation>().state = NandiziAnimation.Hero_State.hit;
      if (this.state == NandiziHit.Hero_Hit.hit10)
        this.gameObject.GetComponent<Animation>()["beiji10"].time = 0.0f;
      this.state = NandiziHit.Hero_Hit.hit10;
    }

    public void Houzihitfukong()
    {
      this.gameObject.GetComponent<NandiziAnimation>().state = NandiziAnimation.Hero_State.hit;
      if (this.state == NandiziHit.Hero_Hit.hitfukong)
        this.gameObject.GetComponent<Animation>()["beiji_tiao"].time = 0.0f;
      this.state = NandiziHit.Hero_Hit.hitfukong;
    }

    public void Houzihit6()
    {
      this.gameObject.GetComponent<NandiziAnimation>().state = NandiziAnimation.Hero_State.hit;
      if (this.state == NandiziHit.Hero_Hit.hit6)
        this.gameObject.GetComponent<Animation>()["beiji06"].time = 0.0f;
      this.state = NandiziHit.Hero_Hit.hit6;
    }

    public void Houzihit7()
    {
      this.gameObject.GetComponent<NandiziAnimation>().state = NandiziAnimation.Hero_State.hit;
      if (this.state == NandiziHit.Hero_Hit.hit7)
        this.gameObject.GetComponent<Animation>()["beiji07"].time = 0.0f;
      this.state = NandiziHit.Hero_Hit.hit7;
    }

    public void Houzihitxiapi()
    {
      this.gameObject.GetComponent<NandiziAnimation>().state = NandiziAnimation.Hero_State.hit;
      if (this.state == NandiziHit.Hero_Hit.hitxiapi)
        this.gameObject.GetComponent<Animation>()["beiji_tiao"].time = 0.0f;
      this.state = NandiziHit.Hero_Hit.hitxiapi;
    }

    public void Houzihitdazhao()
    {
      // Unlike the other entry points, this one never touches a clip's time.
      this.gameObject.GetComponent<NandiziAnimation>().state = NandiziAnimation.Hero_State.hit;
      this.state = NandiziHit.Hero_Hit.hitdazhao;
    }
}
