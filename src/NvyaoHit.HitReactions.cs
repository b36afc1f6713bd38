/*
 * Partial class that handles hit reactions. Each public Houzi method sets NvyaoAnimation's state
 * to hit and this component's state to a Hero_Hit value, and some of them also set the time of the
 * matching clip. Houzihit1, 2, 3 and 10 also call NetMgr.Instance.Do_HitEnemy in a network game
 * when Nvyao_lianwang is present, sending the three states and (0, y, z). The private
 * fangyuzhongshouji method runs the heavy block-hit clip step by step: it changes playback speed
 * based on clip time, moves the character through movey and movez, and near the end of the clip
 * returns to hit0 and idle.
 */
using UnityEngine;
using ralretix;

public partial class NvyaoHit : MonoBehaviour {
	
	private void fangyuzhongshouji(){
		GetComponent<Animation>().Play("fangyu_zhongshouji");
		// At exactly 0.2 or 0.4 neither of the first two tests matches, so the else branch plays
		// at speed 1. The slow band covers 0.2 clip seconds, which takes about one real second at
		// speed 0.2.
		if(GetComponent<Animation>()["fangyu_zhongshouji"].time<0.2f){
			GetComponent<NvyaoAnimation>().zhuan();
			GetComponent<Animation>()["fangyu_zhongshouji"].speed = 1f;
		}else if(GetComponent<Animation>()["fangyu_zhongshouji"].time>0.2f && GetComponent<Animation>()["fangyu_zhongshouji"].time<0.4f){
			GetComponent<Animation>()["fangyu_zhongshouji"].speed = 0.2f;
		}else{
			GetComponent<Animation>()["fangyu_zhongshouji"].speed = 1f;
		}
		// Applied on every call, whatever the clip time, so the character is pushed down steadily.
		GetComponent<NvyaoAnimation>().movey = -Time.deltaTime*5;
		if(GetComponent<Animation>()["fangyu_zhongshouji"].time>0 && GetComponent<Animation>()["fangyu_zhongshouji"].time<0.2f){ //大于0小于0.2正向
			// Only while the time is strictly between 0 and 0.2. For example, with z = 1 and
			// deltaTime = 0.0167 this gives about -0.12 per call; at time 0 there is no push.
			GetComponent<NvyaoAnimation>().movez = -Time.deltaTime*z*1.2f*6;
		}else{
			GetComponent<NvyaoAnimation>().movez = 0f;
		}
		// The reaction ends early by 0.1 plus fps.ccyanchi. For example, with length 1.0 and
		// ccyanchi 0.05 it ends once time passes 0.85.
		if(GetComponent<Animation>()["fangyu_zhongshouji"].time>GetComponent<Animation>()["fangyu_zhongshouji"].length - 0.1f-fps.ccyanchi){
			state = Hero_Hit.hit0;
			GetComponent<NvyaoAnimation>().state = NvyaoAnimation.Hero_State.idle;
		}
	}

	public void Houzihit1() {
        // While beiji10 is playing and is under 1.6 seconds in, this hit is ignored completely,
        // including the network send.
        if(GetComponent<Animation>().IsPlaying("beiji10")&&GetComponent<Animation>()["beiji10"].time<1.6f){
			return;
		}
        GetComponent<NvyaoAnimation>().state = NvyaoAnimation.Hero_State.hit;
        // The clip time is set to 0.15 on every hit, so the first 0.15 seconds of the clip are
        // skipped.
        GetComponent<Animation>()["beiji01"].time = 0.15f;
        state = Hero_Hit.hit1;
		if (GetComponent<Nvyao_lianwang>() && NetMgr.isNetGame){
			GetComponent<Nvyao_lianwang>().hit_youhuatime = 0.1f;
			// These values are read after the states above are set, so the message carries hit and
			// hit1.
			int a = (int)GetComponent<NvyaoAnimation>().state;
			int b = (int)GetComponent<NvyaoAttack>().state;
			int c = (int)GetComponent<NvyaoHit>().state;
			NetMgr.Instance.Do_HitEnemy(gameObject,new HeroState(a,b,c), new Vector3(0f,y,z));// 发送给对方				
		}
    }


    public void Houzihit2() {
		if(GetComponent<Animation>().IsPlaying("beiji10")&&GetComponent<Animation>()["beiji10"].time<1.6f){
			return;
		}
        GetComponent<NvyaoAnimation>().state = NvyaoAnimation.Hero_State.hit;
        GetComponent<Animation>()["beiji02"].time = 0.15f;

        state = Hero_Hit.hit2;
		if (GetComponent<Nvyao_lianwang>() && NetMgr.isNetGame){
			GetComponent<Nvyao_lianwang>().hit_youhuatime = 0.1f;
			int a = (int)GetComponent<NvyaoAnimation>().state;
			int b = (int)GetComponent<NvyaoAttack>().state;
			int c = (int)GetComponent<NvyaoHit>().state;
			NetMgr.Instance.Do_HitEnemy(gameObject,new HeroState(a,b,c), new Vector3(0f,y,z));// 发送给对方			
		}
    }
	
    public void Houzihit3() {
		if(GetComponent<Animation>().IsPlaying("beiji10")&&GetComponent<Animation>()["beiji10"].time<1.6f){
			return;
		}
        GetComponent<NvyaoAnimation>().state = NvyaoAnimation.Hero_State.hit;
        // The clip is rewound only when hit3 repeats; on a first hit3 its time is left unchanged.
        if (state == Hero_Hit.hit3) {
            GetComponent<Animation>()["beiji03"].time = 0f;
        }
        state = Hero_Hit.hit3;
		if (GetComponent<Nvyao_lianwang>() && NetMgr.isNetGame){
			GetComponent<Nvyao_lianwang>().hit_youhuatime = 0.1f;
			int a = (int)GetComponent<NvyaoAnimation>().state;
			int b = (int)GetComponent<NvyaoAttack>().state;
			int c = (int)GetComponent<NvyaoHit>().state;
			NetMgr.Instance.Do_HitEnemy(gameObject,new HeroState(a,b,c), new Vector3(0f,y,z));// 发送给对方			
		}
    }

    public void Houzihit10() {
        // This method has no beiji10 guard, so a new hit10 restarts beiji10 even partway through.
        GetComponent<NvyaoAnimation>().state = NvyaoAnimation.Hero_State.hit;
        if (state == Hero_Hit.hit10) {
            GetComponent<Animation>()["beiji10"].time = 0f;
        }
        state = Hero_Hit.hit10;
		if (GetComponent<Nvyao_lianwang>() && NetMgr.isNetGame){
			GetComponent<Nvyao_lianwang>().hit_youhuatime = 0.1f;
			int a = (int)GetComponent<NvyaoAnimation>().state;
			int b = (int)GetComponent<NvyaoAttack>().state;
			int c = (int)GetComponent<NvyaoHit>().state;
			NetMgr.Instance.Do_HitEnemy(gameObject,new HeroState(a,b,c), new Vector3(0f,y,z));// 发送给对方			
		}
    }	

    /// <summary>
    /// Neither this method nor any of the methods below sends anything over the network.
    /// </summary>
    public void Houzihitfukong() {
        GetComponent<NvyaoAnimation>().state = NvyaoAnimation.Hero_State.hit;
        if (state == Hero_Hit.hitfukong) {
            GetComponent<Animation>()["beiji_tiao"].time = 0f;
        }
        state = Hero_Hit.hitfukong;
    }

    public void Houzihit6() {
        GetComponent<NvyaoAnimation>().state = NvyaoAnimation.Hero_State.hit;
        GetComponent<Animation>()["beiji06"].time = 0f;

        state = Hero_Hit.hit6;
    }

    public void Houzihit7() {
        GetComponent<NvyaoAnimation>().state = NvyaoAnimation.Hero_State.hit;
        GetComponent<Animation>()["beiji07"].time = 0f;

        state = Hero_Hit.hit7;
    }


    public void Houzihitxiapi() {
        GetComponent<NvyaoAnimation>().state = NvyaoAnimation.Hero_State.hit;
        if (state == Hero_Hit.hitxiapi) {
            GetComponent<Animation>()["beiji_tiao"].time = 0f;
        }
        state = Hero_Hit.hitxiapi;
    }


    /// <summary>
    /// No clip time is set here.
    /// </summary>
    public void Houzihitdazhao() {
        GetComponent<NvyaoAnimation>().state = NvyaoAnimation.Hero_State.hit;
        state = Hero_Hit.hitdazhao;
    }

    public void Houzifangyushouji() {
        GetComponent<NvyaoAnimation>().state = NvyaoAnimation.Hero_State.hit;
        // The light block-hit state rewinds the fangyu_qingshouji clip, not fangyu_zhongshouji.
        GetComponent<Animation>()["fangyu_qingshouji"].time = 0f;
        state = Hero_Hit.fangyushouji;
    }

    public void Houzifangyuzhongshouji() {
        GetComponent<NvyaoAnimation>().state = NvyaoAnimation.Hero_State.hit;
        // The clip is rewound so that the time bands in fangyuzhongshouji start again from zero.
        GetComponent<Animation>()["fangyu_zhongshouji"].time = 0f;
        state = Hero_Hit.fangyuzhongshouji;
    }

}
