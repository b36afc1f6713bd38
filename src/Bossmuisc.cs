/*
 * Sound effects for the boss object in ren, chosen each frame from its BossAnimation state. During
 * attacks, each BossAttack variant watches a time window of its animation clip. On entering that
 * window it spawns a copy of the yinxiao prefab here, gives it a clip and volume, and hands it ren
 * and the animation name through yinxiaoover. While running or idling, this object's own
 * AudioSource plays the run or jiao clip instead, and the two checks at the end stop those clips
 * once their animations are no longer playing. Every volume is scaled by zhuangtai.yinxiao.
 */
using UnityEngine;

public class Bossmuisc:MonoBehaviour {
	public GameObject yinxiao;
	public GameObject ren;
	/// <summary>
	/// Latch shared by all attack cases. It is set when a window's sound is spawned and cleared
	/// only when the clip time is seen outside the window, so each pass through a window spawns one
	/// sound rather than one per frame.
	/// </summary>
	bool chufa;
	public AudioClip run;
	public AudioClip puji1;
	public AudioClip puji2;
	public AudioClip zadi;
	public AudioClip puji3;
	public AudioClip puji4;
	public AudioClip puji5;
	public AudioClip jiao;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if(ren.GetComponent<BossAnimation>().state==BossAnimation.Hero_State.attack)
		{
			// Only the branch for the current attack variant runs; variants not listed here play
			// nothing.
			switch(ren.GetComponent<BossAttack>().state)
			{
				case BossAttack.Hero_Attack.attack1:
				// Window from 0.16 to 0.36 seconds into gongji01. Trace: time 0.2 with the latch
				// clear spawns puji1 and sets the latch; 0.3 does nothing; 0.4 clears it for the
				// next swing. Times of exactly 0.16 or 0.36 match neither branch and leave the
				// latch as it is.
				if(ren.GetComponent<Animation>()["gongji01"].time>0.16f&&ren.GetComponent<Animation>()["gongji01"].time<0.36f&&!chufa)
				{
					chufa=true;
					// A new instance for each sound, so overlapping effects do not cut each other
					// off; it is placed at this object, not at ren.
					GameObject cy=Instantiate(yinxiao,gameObject.transform.position,gameObject.transform.rotation);
					cy.GetComponent<AudioSource>().GetComponent<AudioSource>().clip=puji1;
					// Stops any playback the new instance already has under way, so that Play
					// starts the clip just assigned.
					if(cy.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
					{
						cy.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
					}
	 				cy.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
					// Volume is set after Play, from the global zhuangtai.yinxiao factor at full
					// weight.
					cy.GetComponent<AudioSource>().GetComponent<AudioSource>().volume=zhuangtai.yinxiao*1;
					cy.GetComponent<yinxiaoover>().ren=ren;
					cy.GetComponent<yinxiaoover>().animationname="gongji01";
				}
				else if(ren.GetComponent<Animation>()["gongji01"].time>0.36f||ren.GetComponent<Animation>()["gongji01"].time<0.16f)
				{
					// Leaving the window re-arms the latch.
					chufa=false;
				}	
				break;
				// Two windows in gongji02: puji2 from 0.16 to 0.36 seconds and zadi from 2.72 to
				// 3.
				case BossAttack.Hero_Attack.attack2:
					if(ren.GetComponent<Animation>()["gongji02"].time>0.16f&&ren.GetComponent<Animation>()["gongji02"].time<0.36f&&!chufa)
					{
						chufa=true;
                        GameObject cy = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        cy.GetComponent<AudioSource>().GetComponent<AudioSource>().clip=puji2;
                        if (cy.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            cy.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        cy.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        cy.GetComponent<AudioSource>().GetComponent<AudioSource>().volume=zhuangtai.yinxiao*1;
						cy.GetComponent<yinxiaoover>().ren=ren;
						cy.GetComponent<yinxiaoover>().animationname="gongji02";
					}
					else if(ren.GetComponent<Animation>()["gongji02"].time>2.72f&&ren.GetComponent<Animation>()["gongji02"].time<3&&!chufa)
					{
						// This second sound can fire because the reset branch below clears the
						// latch in the gap between the two windows.
						chufa=true;
						GameObject cy=Instantiate(yinxiao,gameObject.transform.position,gameObject.transform.rotation);
						cy.GetComponent<AudioSource>().GetComponent<AudioSource>().clip=zadi;
						if(cy.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
						{
							cy.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
						}
						cy.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
						cy.GetComponent<AudioSource>().GetComponent<AudioSource>().volume=zhuangtai.yinxiao*1;
						cy.GetComponent<yinxiaoover>().ren=ren;
						cy.GetComponent<yinxiaoover>().animationname="gongji02";
					}
					else if(ren.GetComponent<Animation>()["gongji02"].time<0.16f||(ren.GetComponent<Animation>()["gongji02"].time>0.36f&&ren.GetComponent<Animation>()["gongji02"].time<2.72f||ren.GetComponent<Animation>()["gongji02"].time>3))
					{
						// Because && binds tighter than ||, this reads as: time below 0.16, or
						// between 0.36 and 2.72, or above 3. For example, time 1.5 clears the
						// latch before the zadi window.
						chufa=false;
					}
				break;
				// Same windows, clips and animation as attack2; this is the variant the intro
				// scripts kaichangdonghua1 and kaichangdonghua_small select.
				case BossAttack.Hero_Attack.attack2_1:
					if(ren.GetComponent<Animation>()["gongji02"].time>0.16f&&ren.GetComponent<Animation>()["gongji02"].time<0.36f&&!chufa)
					{
						chufa=true;
						GameObject cy=Instantiate(yinxiao,gameObject.transform.position,gameObject.transform.rotation);
						cy.GetComponent<AudioSource>().GetComponent<AudioSource>().clip=puji2;
						if(cy.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
						{
							cy.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
						}
						cy.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
						cy.GetComponent<AudioSource>().GetComponent<AudioSource>().volume=zhuangtai.yinxiao*1;
						cy.GetComponent<yinxiaoover>().ren=ren;
						cy.GetComponent<yinxiaoover>().animationname="gongji02";
					}
					else if(ren.GetComponent<Animation>()["gongji02"].time>2.72f&&ren.GetComponent<Animation>()["gongji02"].time<3&&!chufa)
					{
						chufa=true;
						GameObject cy=Instantiate(yinxiao,gameObject.transform.position,gameObject.transform.rotation);
						cy.GetComponent<AudioSource>().GetComponent<AudioSource>().clip=zadi;
						if(cy.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
						{
							cy.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
						}
						cy.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
						cy.GetComponent<AudioSource>().GetComponent<AudioSource>().volume=zhuangtai.yinxiao*1;
						cy.GetComponent<yinxiaoover>().ren=ren;
						cy.GetComponent<yinxiaoover>().animationname="gongji02";
					}
					else if(ren.GetComponent<Animation>()["gongji02"].time<0.16f||(ren.GetComponent<Animation>()["gongji02"].time>0.36f&&ren.GetComponent<Animation>()["gongji02"].time<2.72f||ren.GetComponent<Animation>()["gongji02"].time>3))
					{
						chufa=false;
					}
				break;
				case BossAttack.Hero_Attack.attack3:
					// gongji03 uses the 0.16 to 0.36 window with puji3.
					if(ren.GetComponent<Animation>()["gongji03"].time>0.16f&&ren.GetComponent<Animation>()["gongji03"].time<0.36f&&!chufa)
					{
						chufa=true;
						GameObject cy=Instantiate(yinxiao,gameObject.transform.position,gameObject.transform.rotation);
						cy.GetComponent<AudioSource>().GetComponent<AudioSource>().clip=puji3;
						if(cy.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
						{
							cy.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
						}
						cy.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        // Playback jumps to 0.68 seconds into puji3, skipping its opening.
                        cy.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.68f;
						cy.GetComponent<AudioSource>().GetComponent<AudioSource>().volume=zhuangtai.yinxiao*1;
						cy.GetComponent<yinxiaoover>().ren=ren;
						cy.GetComponent<yinxiaoover>().animationname="gongji03";
					}
					else if(ren.GetComponent<Animation>()["gongji03"].time>0.36f||ren.GetComponent<Animation>()["gongji03"].time<0.16f)
					{
						chufa=false;
					}
				break;
				case BossAttack.Hero_Attack.attack4:
					if(ren.GetComponent<Animation>()["gongji04"].time>0.16f&&ren.GetComponent<Animation>()["gongji04"].time<0.36f&&!chufa)
					{
						chufa=true;
						GameObject cy=Instantiate(yinxiao,gameObject.transform.position,gameObject.transform.rotation);
						cy.GetComponent<AudioSource>().GetComponent<AudioSource>().clip=puji4;
						if(cy.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
						{
							cy.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
						}
						cy.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
						cy.GetComponent<AudioSource>().GetComponent<AudioSource>().volume=zhuangtai.yinxiao*1;
						cy.GetComponent<yinxiaoover>().ren=ren;
						cy.GetComponent<yinxiaoover>().animationname="gongji04";
					}
					else if(ren.GetComponent<Animation>()["gongji04"].time>0.36f||ren.GetComponent<Animation>()["gongji04"].time<0.16f)
					{
						chufa=false;
					}
				break;
				case BossAttack.Hero_Attack.attack5:
					// gongji05 uses a later window, 0.56 to 0.76 seconds, and plays puji5 at 0.8
					// of the effects volume.
					if(ren.GetComponent<Animation>()["gongji05"].time>0.56f&&ren.GetComponent<Animation>()["gongji05"].time<0.76f&&!chufa)
					{
						chufa=true;
						GameObject cy=Instantiate(yinxiao,gameObject.transform.position,gameObject.transform.rotation);
						cy.GetComponent<AudioSource>().GetComponent<AudioSource>().clip=puji5;
						if(cy.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
						{
							cy.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
						}
						cy.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
						cy.GetComponent<AudioSource>().GetComponent<AudioSource>().volume=zhuangtai.yinxiao*0.8f;
						cy.GetComponent<yinxiaoover>().ren=ren;
						cy.GetComponent<yinxiaoover>().animationname="gongji05";
					}
					else if(ren.GetComponent<Animation>()["gongji05"].time>0.76f||ren.GetComponent<Animation>()["gongji05"].time<0.56f)
					{
						chufa=false;
					}
				break;
                // Shares gongji05's window and puji5 with attack5 but plays at 0.7 volume. Because
                // the latch is shared, switching between the two inside the window does not replay
                // the sound.
                case BossAttack.Hero_Attack.wuxiantuhuoqiu:
                    if (ren.GetComponent<Animation>()["gongji05"].time > 0.56f && ren.GetComponent<Animation>()["gongji05"].time < 0.76f && !chufa)
                    {
                        chufa = true;
                        GameObject cy = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        cy.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji5;
                        if (cy.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            cy.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        cy.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        cy.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.7f;
                        cy.GetComponent<yinxiaoover>().ren = ren;
                        cy.GetComponent<yinxiaoover>().animationname = "gongji05";
                    }
                    else if (ren.GetComponent<Animation>()["gongji05"].time > 0.76f || ren.GetComponent<Animation>()["gongji05"].time < 0.56f)
                    {
                        chufa = false;
                    }
                    break;
				case BossAttack.Hero_Attack.attack6:
					// attack6 times its window on the gun clip rather than a gongji clip.
					if(ren.GetComponent<Animation>()["gun"].time>0.16f&&ren.GetComponent<Animation>()["gun"].time<0.36f&&!chufa)
					{
						chufa=true;
						GameObject cy=Instantiate(yinxiao,gameObject.transform.position,gameObject.transform.rotation);
						cy.GetComponent<AudioSource>().GetComponent<AudioSource>().clip=puji3;
						if(cy.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
						{
							cy.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
						}
						cy.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
						// Starts puji3 at 1.5 seconds, a later part of the clip than attack3 uses.
						cy.GetComponent<AudioSource>().GetComponent<AudioSource>().time=1.5f;
						cy.GetComponent<AudioSource>().GetComponent<AudioSource>().volume=zhuangtai.yinxiao*1;
						cy.GetComponent<yinxiaoover>().ren=ren;
						cy.GetComponent<yinxiaoover>().animationname="gun";
					}
					else if(ren.GetComponent<Animation>()["gun"].time>0.36f||ren.GetComponent<Animation>()["gun"].time<0.16f)
					{
						chufa=false;
					}
				break;
			}
		}
		else if(ren.GetComponent<BossAnimation>().state==BossAnimation.Hero_State.runhou||ren.GetComponent<BossAnimation>().state==BossAnimation.Hero_State.runqian||
		ren.GetComponent<BossAnimation>().state==BossAnimation.Hero_State.runyou||ren.GetComponent<BossAnimation>().state==BossAnimation.Hero_State.runzuo||
		ren.GetComponent<Animation>().IsPlaying("zouqian"))
		{
			// Any of the four run states, or the zouqian animation playing, selects the run clip
			// on this object's own AudioSource rather than on a spawned copy.
			gameObject.GetComponent<AudioSource>().clip=run;
			// Play is called only when nothing is playing, so the footsteps are not restarted
			// every frame.
			if(!gameObject.GetComponent<AudioSource>().isPlaying)
			{
				gameObject.GetComponent<AudioSource>().Play();
				gameObject.GetComponent<AudioSource>().time=0f;
			}
			gameObject.GetComponent<AudioSource>().pitch=1f;
			gameObject.GetComponent<AudioSource>().volume=zhuangtai.yinxiao*1;
			// Manual loop: once playback passes 2.38 seconds it jumps back to the start, so only
			// the first 2.38 seconds of the run clip are heard.
			if(gameObject.GetComponent<AudioSource>().time>2.38f)
			{
				gameObject.GetComponent<AudioSource>().time=0f;
			}
		}
		else if(ren.GetComponent<BossAnimation>().state==BossAnimation.Hero_State.xiuxiandaiji)
		{
			// Idle roar: jiao is assigned on entering this state but only played after
			// xiuxiandaiji has run 0.9 seconds.
			gameObject.GetComponent<AudioSource>().clip=jiao;
			if(ren.GetComponent<Animation>()["xiuxiandaiji"].time>0.9f&&!gameObject.GetComponent<AudioSource>().isPlaying)
			{
				gameObject.GetComponent<AudioSource>().Play();
				gameObject.GetComponent<AudioSource>().time=0f;
			}
			// Pitch 0.8 lowers the roar. The run branch sets pitch back to 1, since both branches
			// share this AudioSource.
			gameObject.GetComponent<AudioSource>().pitch=0.8f;
			gameObject.GetComponent<AudioSource>().volume=zhuangtai.yinxiao*1;
		}

		// Runs every frame whatever the state. The run clip stops as soon as none of the four
		// walking animations is playing, so the run states keep the sound only while one of those
		// animations is active.
		if(!ren.GetComponent<Animation>().IsPlaying("zouqian")&&!ren.GetComponent<Animation>().IsPlaying("zouhou")&&!ren.GetComponent<Animation>().IsPlaying("zouzuo")&&!ren.GetComponent<Animation>().IsPlaying("zouyou")
		&&gameObject.GetComponent<AudioSource>().clip==run)
		{
			gameObject.GetComponent<AudioSource>().Stop();
		}
		// Likewise, the roar stops once xiuxiandaiji is no longer playing.
		if(!ren.GetComponent<Animation>().IsPlaying("xiuxiandaiji")&&gameObject.GetComponent<AudioSource>().clip==jiao)
		{
			gameObject.GetComponent<AudioSource>().Stop();
		}
	}
}
