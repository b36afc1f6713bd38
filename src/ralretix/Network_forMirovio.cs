/*
 * For each sync record, this component finds the scene object it refers to and then reads or
 * writes that object's action states, playing clip and speed, equipment, life, transform and item
 * flags. Remote players are found by matching the record's object against the first four entries
 * of NetMgr.Instance.arrOther. Other objects are found by indexInForMirovio, and door-like objects
 * by an index into arrItems. The Get_ methods package values from the local player or an indexed
 * object, and the Refresh_/On_ methods write incoming values onto remote copies. In each method an
 * if/else chain over component types picks the handler, and the first type that matches wins. The
 * bAllClientSceneLoaded flag, set by OnAllClientLoadedGameScene, controls whether Get_EquipSlots
 * reports real equipment.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

namespace ralretix
{
    /// <summary>
    /// Implements INetwork_forMirovio as a scene component. Targets are looked up again through
    /// NetMgr.Instance on every call instead of being cached, so changes to arrOther or arrItems
    /// take effect on the next call.
    /// </summary>
    public class Network_forMirovio : MonoBehaviour, ralretix.INetwork_forMirovio
    {

        /// <summary>
        /// Static, so every instance shares it. While it is false, UpdatOtherTf stops copying
        /// synced position and rotation, and remote objects stay wherever they last were.
        /// </summary>
        public static bool transform_fuzhi = true;
        /// <summary>
        /// 所有客户端是否加载完地图了。
        /// </summary>
        public bool bAllClientSceneLoaded;
        /// <summary>
        /// Deactivated on the first call to OnAllClientLoadedGameScene. That call uses it with no
        /// null check, so it must be assigned before that point.
        /// </summary>
        public GameObject kaichang_kongqiqiang;
        /// <summary>
        /// OnLeftOnly1Player deactivates each non-null entry of this array. Null entries are
        /// skipped, and so is a null array.
        /// </summary>
        public GameObject[] netclose;
        public GameObject jiangdinandu;//如果是单机版，启用降低难度
        /// <summary>
        /// OnOtherQuit compares fj_wanjia1 to fj_wanjia3 by reference with the object that left. A
        /// field that is left unassigned fails its check and is skipped.
        /// </summary>
        public GameObject fj_wanjia1;
        public GameObject fj_wanjia2;
        public GameObject fj_wanjia3;
        private bool pd;
        private float timeccc;

        /// <summary>
        /// Points at whichever instance ran Awake most recently. Nothing in this class clears it.
        /// </summary>
        public static Network_forMirovio Instance
        {
            get; private set;
        }

        private void Awake()
        {
            // If more than one of these components exists, the one whose Awake runs last owns
            // Instance.
            Instance = this;
        }

        /// <summary>
        /// 更新他人状态
        /// </summary>
        /// <param name="state"></param>
        public void On_HeroState_Changed(HeroState state, DataForSync d)
        {

            // Only slots 0 to 3 are compared. The length check stops the loop early on a shorter
            // array; for example, with Length 2 only slots 0 and 1 are tried.
            for (int i = 0; i < 4; i++)
            {
                if (i >= NetMgr.Instance.arrOther.Length)
                {
                    break;
                }
                // A match on reference identity means this sync object belongs to a remote player.
                // Monsters come through indexInForMirovio instead.
                if (d.go_other == NetMgr.Instance.arrOther[i])
                {
                    // The matched slot object is the remote player itself, so its
                    // Person_lianwang_wanjia gets the state directly. No component-type test runs
                    // here, unlike the index path below.
                    Person_lianwang_wanjia p1 = d.go_other.GetComponent<Person_lianwang_wanjia>();
                    if (p1)
                    {
                        p1.RefreshState(state);
                        
                    }
                    // Returns even when the object has no Person_lianwang_wanjia, so a slot match
                    // never falls through to the index lookup.
                    return;
                }
            }

            // An index outside the array, for example -1 or exactly arrOther.Length, drops the
            // update with no other effect.
            if (d.indexInForMirovio < 0 || d.indexInForMirovio >= NetMgr.Instance.arrOther.Length)
            {
                return;
            }
            GameObject host = NetMgr.Instance.arrOther[d.indexInForMirovio];
            // Unity's bool conversion of a GameObject is false for a destroyed object as well as a
            // null one, so a slot whose object was destroyed is skipped.
            if (host)
            {
                // The player branch needs PersonAnimation_nan1 plus one of two exact names. An
                // object with that component and any other name falls through to the monster
                // tests. In each branch the animation component picks the type, but the matching
                // _lianwang component receives the state. Nothing happens if that second component
                // is missing, and only the first matching type in the chain is updated.
                if ((host.GetComponent<PersonAnimation_nan1>() && host.name == "fj") || (host.GetComponent<PersonAnimation_nan1>() && host.name == "fj_wanjia(Clone)"))
                {
                    Person_lianwang_wanjia p = host.GetComponent<Person_lianwang_wanjia>();
                    if (p)
                    {
                        p.RefreshState(state);
                    }
                }
                else if (host.GetComponent<GouAnimation>())
                {
                    Gou_lianwang g = host.GetComponent<Gou_lianwang>();
                    if (g)
                    {
                        g.RefreshState(state);
                    }
                }
                else if (host.GetComponent<BGouAnimation>())
                {
                    BGou_lianwang b = host.GetComponent<BGou_lianwang>();
                    if (b)
                    {
                        b.RefreshState(state);
                    }
                }
                else if (host.GetComponent<NvyaoAnimation>())
                {
                    Nvyao_lianwang n = host.GetComponent<Nvyao_lianwang>();
                    if (n)
                    {
                        n.RefreshState(state);
                    }
                }
                else if (host.GetComponent<BianfuAnimation>())
                {
                    Bianfu_lianwang b = host.GetComponent<Bianfu_lianwang>();
                    if (b)
                    {
                        b.RefreshState(state);
                    }
                }
                else if (host.GetComponent<TaldenixAnimation>())
                {
                    Taldenix_lianwang x = host.GetComponent<Taldenix_lianwang>();
                    if (x)
                    {
                        x.RefreshState(state);
                    }
                }
                else if (host.GetComponent<BTaldenixAnimation>())
                {
                    BTaldenix_lianwang bx = host.GetComponent<BTaldenix_lianwang>();
                    if (bx)
                    {
                        bx.RefreshState(state);
                    }
                }
                else if (host.GetComponent<XlxAnimation>())
                {
                    Xlx_lianwang xlx = host.GetComponent<Xlx_lianwang>();
                    if (xlx)
                    {
                        xlx.RefreshState(state);
                    }
                }
                else if (host.GetComponent<ZlxAnimation>())
                {
                    Zlx_lianwang zlx = host.GetComponent<Zlx_lianwang>();
                    if (zlx)
                    {
                        zlx.RefreshState(state);
                    }
                }
                else if (host.GetComponent<GarrovelAnimation>())
                {
                    Garrovel_lianwang garrovel = host.GetComponent<Garrovel_lianwang>();
                    if (garrovel)
                    {
                        garrovel.RefreshState(state);
                    }
                }
                else if (host.GetComponent<YaoluAnimation>())
                {
                    Yaolu_lianwang yaolu = host.GetComponent<Yaolu_lianwang>();
                    if (yaolu)
                    {
                        yaolu.RefreshState(state);
                    }
                }
                else if (host.GetComponent<ShixueAnimation>())
                {
                    Shixue_lianwang shixue = host.GetComponent<Shixue_lianwang>();
                    if (shixue)
                    {
                        shixue.RefreshState(state);
                    }
                }
                else if (host.GetComponent<ShadanAnimation>())
                {
                    Shadan_lianwang shadan = host.GetComponent<Shadan_lianwang>();
                    if (shadan)
                    {
                        shadan.RefreshState(state);
                    }
                }
                else if (host.GetComponent<FjAnimation>())
                {
                    // Last type in the chain. A host that matches none of the listed types gets no
                    // update and raises no error.
                    Fj_lianwang fj = host.GetComponent<Fj_lianwang>();
                    if (fj)
                    {
                        fj.RefreshState(state);
                    }
                }
            }
        }


        /// <summary>
        /// 获取本机状态
        /// </summary>
        /// <returns></returns>
        public HeroState Get_HeroState(DataForSync d)
        {
            // Local-player branch. go_self must be the player object that NetMgr holds, and it
            // must also pass the same name test. Otherwise control drops to the index lookup
            // below, even for the local player.
            if (d.go_self == NetMgr.Instance.goPlayer)
            {

                if ((d.go_self.GetComponent<PersonAnimation_nan1>() && d.go_self.name == "fj") || (d.go_self.GetComponent<PersonAnimation_nan1>() && d.go_self.name == "fj_wanjia(Clone)"))
                {
                    // The three enum states are cast to int so that HeroState carries plain
                    // numbers. A receiver such as EnemyBeHit casts them back into its own enums,
                    // so the enum orders on both ends must agree for the values to keep their
                    // meaning.
                    int state1 = (int)d.go_self.GetComponent<PersonAnimation_nan1>().state;
                    int attack1 = (int)d.go_self.GetComponent<PersonAttack_nan1>().state;
                    int hit1 = (int)d.go_self.GetComponent<PersonHit_nan1>().state;
                    // Returns before the index lookup, so the local player's state is never read
                    // from arrOther.
                    return new HeroState(state1, attack1, hit1);
                }

            }

            // Reached by every non-local record, and by a local record whose object failed the
            // name test.
            if (d.indexInForMirovio < 0 || d.indexInForMirovio >= NetMgr.Instance.arrOther.Length)
            {
                // A bad index returns a default-constructed HeroState. That is the same result as
                // a missing host, or a host that matches no branch further down.
                return new HeroState();
            }
            GameObject host = NetMgr.Instance.arrOther[d.indexInForMirovio];
            if (host)
            {
                if ((host.GetComponent<PersonAnimation_nan1>() && host.name == "fj") || (host.GetComponent<PersonAnimation_nan1>() && host.name == "fj_wanjia(Clone)"))
                {
                    // Each branch reads the animation, attack and hit components of one type
                    // family. Only the animation component is tested first, so the other two must
                    // sit on the same host.
                    int state1 = (int)host.GetComponent<PersonAnimation_nan1>().state;
                    int attack1 = (int)host.GetComponent<PersonAttack_nan1>().state;
                    int hit1 = (int)host.GetComponent<PersonHit_nan1>().state;
                    return new HeroState(state1, attack1, hit1);
                }
                else if (host.GetComponent<GouAnimation>())
                {
                    int state1 = (int)host.GetComponent<GouAnimation>().state;
                    int attack1 = (int)host.GetComponent<GouAttack>().state;
                    int hit1 = (int)host.GetComponent<GouHit>().state;
                    return new HeroState(state1, attack1, hit1);
                }
                else if (host.GetComponent<BGouAnimation>())
                {
                    int state1 = (int)host.GetComponent<BGouAnimation>().state;
                    int attack1 = (int)host.GetComponent<BGouAttack>().state;
                    int hit1 = (int)host.GetComponent<BGouHit>().state;
                    return new HeroState(state1, attack1, hit1);
                }
                else if (host.GetComponent<NvyaoAnimation>())
                {
                    int state1 = (int)host.GetComponent<NvyaoAnimation>().state;
                    int attack1 = (int)host.GetComponent<NvyaoAttack>().state;
                    int hit1 = (int)host.GetComponent<NvyaoHit>().state;
                    return new HeroState(state1, attack1, hit1);
                }
                else if (host.GetComponent<BianfuAnimation>())
                {
                    int state1 = (int)host.GetComponent<BianfuAnimation>().state;
                    int attack1 = (int)host.GetComponent<BianfuAttack>().state;
                    int hit1 = (int)host.GetComponent<BianfuHit>().state;
                    return new HeroState(state1, attack1, hit1);
                }
                else if (host.GetComponent<TaldenixAnimation>())
                {
                    int state1 = (int)host.GetComponent<TaldenixAnimation>().state;
                    int attack1 = (int)host.GetComponent<TaldenixAttack>().state;
                    int hit1 = (int)host.GetComponent<TaldenixHit>().state;
                    return new HeroState(state1, attack1, hit1);
                }
                else if (host.GetComponent<BTaldenixAnimation>())
                {
                    int state1 = (int)host.GetComponent<BTaldenixAnimation>().state;
                    int attack1 = (int)host.GetComponent<BTaldenixAttack>().state;
                    int hit1 = (int)host.GetComponent<BTaldenixHit>().state;
                    return new HeroState(state1, attack1, hit1);
                }
                else if (host.GetComponent<XlxAnimation>())
                {
                    int state1 = (int)host.GetComponent<XlxAnimation>().state;
                    int attack1 = (int)host.GetComponent<XlxAttack>().state;
                    int hit1 = (int)host.GetComponent<XlxHit>().state;
                    return new HeroState(state1, attack1, hit1);
                }
                else if (host.GetComponent<ZlxAnimation>())
                {
                    int state1 = (int)host.GetComponent<ZlxAnimation>().state;
                    int attack1 = (int)host.GetComponent<ZlxAttack>().state;
                    int hit1 = (int)host.GetComponent<ZlxHit>().state;
                    return new HeroState(state1, attack1, hit1);
                }
                else if (host.GetComponent<GarrovelAnimation>())
                {
                    int state1 = (int)host.GetComponent<GarrovelAnimation>().state;
                    int attack1 = (int)host.GetComponent<GarrovelAttack>().state;
                    int hit1 = (int)host.GetComponent<GarrovelHit>().state;
                    return new HeroState(state1, attack1, hit1);
                }
                else if (host.GetComponent<YaoluAnimation>())
                {
                    int state1 = (int)host.GetComponent<YaoluAnimation>().state;
                    int attack1 = (int)host.GetComponent<YaoluAttack>().state;
                    int hit1 = (int)host.GetComponent<YaoluHit>().state;
                    return new HeroState(state1, attack1, hit1);
                }
                else if (host.GetComponent<ShixueAnimation>())
                {
                    int state1 = (int)host.GetComponent<ShixueAnimation>().state;
                    int attack1 = (int)host.GetComponent<ShixueAttack>().state;
                    int hit1 = (int)host.GetComponent<ShixueHit>().state;
                    return new HeroState(state1, attack1, hit1);
                }
                else if (host.GetComponent<ShadanAnimation>())
                {
                    int state1 = (int)host.GetComponent<ShadanAnimation>().state;
                    int attack1 = (int)host.GetComponent<ShadanAttack>().state;
                    int hit1 = (int)host.GetComponent<ShadanHit>().state;
                    return new HeroState(state1, attack1, hit1);
                }
                else if (host.GetComponent<FjAnimation>())
                {
                    int state1 = (int)host.GetComponent<FjAnimation>().state;
                    int attack1 = (int)host.GetComponent<FjAttack>().state;
                    int hit1 = (int)host.GetComponent<FjHit>().state;
                    return new HeroState(state1, attack1, hit1);
                }

            }
            return new HeroState();
        }


        public AnimInfo Get_AnimInfo(DataForSync d)
        {
            // The local-player clip is reported only under the same player and name conditions as
            // Get_HeroState. Otherwise the indexed lookup below is used.
            if (d.go_self == NetMgr.Instance.goPlayer)
            {
                if ((d.go_self.GetComponent<PersonAnimation_nan1>() && d.go_self.name == "fj") || (d.go_self.GetComponent<PersonAnimation_nan1>() && d.go_self.name == "fj_wanjia(Clone)"))
                {
                    string animClipName = string.Empty;
                    Animation animation = d.go_self.GetComponent<Animation>();
                    // Every state is visited and the loop never breaks. When several clips play at
                    // once, for example during a crossfade, the one enumerated last is reported.
                    foreach (AnimationState animState in animation)
                    {
                        if (animation.IsPlaying(animState.name))
                        {
                            animClipName = animState.name;
                        }
                    }
                    // If no clip is playing, a default AnimInfo is returned instead of a name with
                    // a speed.
                    if (animClipName == string.Empty)
                    {
                        return new AnimInfo();
                    }
                    // The speed is the current speed of that clip's AnimationState.
                    // Refresh_AnimInfo writes that value straight back onto the clip of the same
                    // name, so a clip running at 0.5 is applied at 0.5.
                    float speed = d.go_self.GetComponent<Animation>()[animClipName].speed;
                    return new AnimInfo(animClipName, speed);
                }
            }

            if (d.indexInForMirovio < 0 || d.indexInForMirovio >= NetMgr.Instance.arrOther.Length)
            {
                return new AnimInfo();
            }
            GameObject host = NetMgr.Instance.arrOther[d.indexInForMirovio];
            // Unlike the other lookups in this class, this one also needs the host to be active in
            // itself. An inactive host gives a default AnimInfo.
            if (host && host.activeSelf)
            {
                // Every branch below runs the same clip scan on the host's Animation component.
                // The type tests only decide whether the host is one of the listed kinds; a host
                // of no listed kind falls through to the default at the end.
                if ((host.GetComponent<PersonAnimation_nan1>() && host.name == "fj") || (host.GetComponent<PersonAnimation_nan1>() && host.name == "fj_wanjia(Clone)"))
                {
                    string animClipName = string.Empty;
                    Animation animation = host.GetComponent<Animation>();
                    foreach (AnimationState animState in animation)
                    {
                        if (host.GetComponent<Animation>().IsPlaying(animState.name))
                        {
                            animClipName = animState.name;
                        }
                    }
                    if (animClipName == string.Empty)
                    {
                        return new AnimInfo();
                    }
                    float speed = host.GetComponent<Animation>()[animClipName].speed;
                    return new AnimInfo(animClipName, speed);
                }
                else if (host.GetComponent<GouAnimation>())
                {
                    string animClipName = string.Empty;
                    Animation animation = host.GetComponent<Animation>();
                    foreach (AnimationState animState in animation)
                    {
                        if (host.GetComponent<Animation>().IsPlaying(animState.name))
                        {
                            animClipName = animState.name;
                        }
                    }
                    if (animClipName == string.Empty)
                    {
                        return new AnimInfo();
                    }
                    float speed = host.GetComponent<Animation>()[animClipName].speed;
                    return new AnimInfo(animClipName, speed);
                }
                else if (host.GetComponent<BGouAnimation>())
                {
                    string animClipName = string.Empty;
                    Animation animation = host.GetComponent<Animation>();
                    foreach (AnimationState animState in animation)
                    {
                        if (host.GetComponent<Animation>().IsPlaying(animState.name))
                        {
                            animClipName = animState.name;
                        }
                    }
                    if (animClipName == string.Empty)
                    {
                        return new AnimInfo();
                    }
                    float speed = host.GetComponent<Animation>()[animClipName].speed;
                    return new AnimInfo(animClipName, speed);
                }
                else if (host.GetComponent<NvyaoAnimation>())
                {
                    string animClipName = string.Empty;
                    Animation animation = host.GetComponent<Animation>();
                    foreach (AnimationState animState in animation)
                    {
                        if (host.GetComponent<Animation>().IsPlaying(animState.name))
                        {
                            animClipName = animState.name;
                        }
                    }
                    if (animClipName == string.Empty)
                    {
                        return new AnimInfo();
                    }
                    float speed = host.GetComponent<Animation>()[animClipName].speed;
                    return new AnimInfo(animClipName, speed);
                }
                else if (host.GetComponent<BianfuAnimation>())
                {
                    string animClipName = string.Empty;
                    Animation animation = host.GetComponent<Animation>();
                    foreach (AnimationState animState in animation)
                    {
                        if (host.GetComponent<Animation>().IsPlaying(animState.name))
                        {
                            animClipName = animState.name;
                        }
                    }
                    if (animClipName == string.Empty)
                    {
                        return new AnimInfo();
                    }
                    float speed = host.GetComponent<Animation>()[animClipName].speed;
                    return new AnimInfo(animClipName, speed);
                }
                else if (host.GetComponent<TaldenixAnimation>())
                {
                    string animClipName = string.Empty;
                    Animation animation = host.GetComponent<Animation>();
                    foreach (AnimationState animState in animation)
                    {
                        if (host.GetComponent<Animation>().IsPlaying(animState.name))
                        {
                            animClipName = animState.name;
                        }
                    }
                    if (animClipName == string.Empty)
                    {
                        return new AnimInfo();
                    }
                    float speed = host.GetComponent<Animation>()[animClipName].speed;
                    return new AnimInfo(animClipName, speed);
                }
                else if (host.GetComponent<BTaldenixAnimation>())
                {
                    string animClipName = string.Empty;
                    Animation animation = host.GetComponent<Animation>();
                    foreach (AnimationState animState in animation)
                    {
                        if (host.GetComponent<Animation>().IsPlaying(animState.name))
                        {
                            animClipName = animState.name;
                        }
                    }
                    if (animClipName == string.Empty)
                    {
                        return new AnimInfo();
                    }
                    float speed = host.GetComponent<Animation>()[animClipName].speed;
                    return new AnimInfo(animClipName, speed);
                }
                else if (host.GetComponent<XlxAnimation>())
                {
                    string animClipName = string.Empty;
                    Animation animation = host.GetComponent<Animation>();
                    foreach (AnimationState animState in animation)
                    {
                        if (host.GetComponent<Animation>().IsPlaying(animState.name))
                        {
                            animClipName = animState.name;
                        }
                    }
                    if (animClipName == string.Empty)
                    {
                        return new AnimInfo();
                    }
                    float speed = host.GetComponent<Animation>()[animClipName].speed;
                    return new AnimInfo(animClipName, speed);
                }
                else if (host.GetComponent<ZlxAnimation>())
                {
                    string animClipName = string.Empty;
                    Animation animation = host.GetComponent<Animation>();
                    foreach (AnimationState animState in animation)
                    {
                        if (host.GetComponent<Animation>().IsPlaying(animState.name))
                        {
                            animClipName = animState.name;
                        }
                    }
                    if (animClipName == string.Empty)
                    {
                        return new AnimInfo();
                    }
                    float speed = host.GetComponent<Animation>()[animClipName].speed;
                    return new AnimInfo(animClipName, speed);
                }
                else if (host.GetComponent<GarrovelAnimation>())
                {
                    string animClipName = string.Empty;
                    Animation animation = host.GetComponent<Animation>();
                    foreach (AnimationState animState in animation)
                    {
                        if (host.GetComponent<Animation>().IsPlaying(animState.name))
                        {
                            animClipName = animState.name;
                        }
                    }
                    if (animClipName == string.Empty)
                    {
                        return new AnimInfo();
                    }
                    float speed = host.GetComponent<Animation>()[animClipName].speed;
                    return new AnimInfo(animClipName, speed);
                }
                else if (host.GetComponent<ShixueAnimation>())
                {
                    string animClipName = string.Empty;
                    Animation animation = host.GetComponent<Animation>();
                    foreach (AnimationState animState in animation)
                    {
                        if (host.GetComponent<Animation>().IsPlaying(animState.name))
                        {
                            animClipName = animState.name;
                        }
                    }
                    if (animClipName == string.Empty)
                    {
                        return new AnimInfo();
                    }
                    float speed = host.GetComponent<Animation>()[animClipName].speed;
                    return new AnimInfo(animClipName, speed);
                }
                else if (host.GetComponent<ShadanAnimation>())
                {
                    string animClipName = string.Empty;
                    Animation animation = host.GetComponent<Animation>();
                    foreach (AnimationState animState in animation)
                    {
                        if (host.GetComponent<Animation>().IsPlaying(animState.name))
                        {
                            animClipName = animState.name;
                        }
                    }
                    if (animClipName == string.Empty)
                    {
                        return new AnimInfo();
                    }
                    float speed = host.GetComponent<Animation>()[animClipName].speed;
                    return new AnimInfo(animClipName, speed);
                }
                else if (host.GetComponent<FjAnimation>())
                {
                    string animClipName = string.Empty;
                    Animation animation = host.GetComponent<Animation>();
                    foreach (AnimationState animState in animation)
                    {
                        if (host.GetComponent<Animation>().IsPlaying(animState.name))
                        {
                            animClipName = animState.name;
                        }
                    }
                    if (animClipName == string.Empty)
                    {
                        return new AnimInfo();
                    }
                    float speed = host.GetComponent<Animation>()[animClipName].speed;
                    return new AnimInfo(animClipName, speed);
                }
            }
            return new AnimInfo();
        }

        public void Refresh_AnimInfo(AnimInfo info, DataForSync d)
        {

            // Same four-slot reference match as On_HeroState_Changed. A match is handled as a
            // remote player and returns at the end of the block.
            for (int i = 0; i < 4; i++)
            {
                if (i >= NetMgr.Instance.arrOther.Length)
                {
                    break;
                }
                if (d.go_other == NetMgr.Instance.arrOther[i])
                {
                    // The speed is set only on a clip that is already playing here. A name that is
                    // not playing, or not on this Animation, changes nothing, so this method never
                    // starts a clip.
                    if (d.go_other.GetComponent<Animation>())
                    {
                        Animation anim = d.go_other.GetComponent<Animation>();
                        if (d.go_other.GetComponent<Animation>().IsPlaying(info.name))
                        {
                            // For example, an info.speed of 1.5 makes the matching clip run half
                            // again as fast on this copy.
                            d.go_other.GetComponent<Animation>()[info.name].speed = info.speed;
                        }
                       

                    }

                    // Any of the four walk clip names sets zoulu, and any other clip clears it, so
                    // the flag follows the latest clip received. Receiving najianzou and then
                    // tiaoyue sets it true and then false.
                    if (info.name == "najianzou" || info.name == "najianzoumm" || info.name == "kongshouzou" || info.name == "kongshouzoumm")
                    {
                        d.go_other.GetComponent<PersonAnimation_nan1>().zoulu = true;
                    }


                    else if (d.go_other.GetComponent<PersonAnimation_nan1>())
                    {
                        d.go_other.GetComponent<PersonAnimation_nan1>().zoulu = false;
                    }
                    // paotiao changes only for the two jump clips and keeps its value for every
                    // other clip.
                    if (info.name == "tiaoyue")
                    {
                        d.go_other.GetComponent<PersonAnimation_nan1>().paotiao = false;
                    }
                    else if (info.name == "tiaoyuefangun")
                    {
                        d.go_other.GetComponent<PersonAnimation_nan1>().paotiao = true;
                    }
                    // jipaopd is cleared on every update before the test below. It therefore stays
                    // true only while a run clip keeps arriving that meets one of the listed
                    // conditions.
                    if (d.go_other.GetComponent<PersonAnimation_nan1>())
                    {
                        d.go_other.GetComponent<PersonAnimation_nan1>().jipaopd = false;
                    }

                    

                    if (info.name == "beiwuqipao" || info.name == "najianpao")
                    {
                        // Any of the listed shipin fields equal to 1 sets the flag. So does a
                        // speed equal to zhuangtai.shijianzanting_shadan times 1.08, compared with
                        // float ==. For example, with that factor at exactly 1, only a speed of
                        // 1.08f matches.
                        if (d.go_other.GetComponent<Person_lianwang_wanjia>().shipin13 == 1 || d.go_other.GetComponent<Person_lianwang_wanjia>().shipin14_1 == 1 || d.go_other.GetComponent<Person_lianwang_wanjia>().shipin14_2 == 1 || d.go_other.GetComponent<Person_lianwang_wanjia>().shipin14_3 == 1 || d.go_other.GetComponent<Person_lianwang_wanjia>().shipin15_1 == 1 || d.go_other.GetComponent<Person_lianwang_wanjia>().shipin15_2 == 1 || d.go_other.GetComponent<Person_lianwang_wanjia>().shipin15_3 == 1 || d.go_other.GetComponent<Person_lianwang_wanjia>().shipin16_1 == 1 || d.go_other.GetComponent<Person_lianwang_wanjia>().shipin16_2 == 1 || d.go_other.GetComponent<Person_lianwang_wanjia>().shipin16_3 == 1 || d.go_other.GetComponent<Person_lianwang_wanjia>().shipin16_4 == 1 || d.go_other.GetComponent<Person_lianwang_wanjia>().shipin22_1 == 1 || d.go_other.GetComponent<Person_lianwang_wanjia>().shipin22_2 == 1 || d.go_other.GetComponent<Person_lianwang_wanjia>().shipin22_3 == 1 || d.go_other.GetComponent<Person_lianwang_wanjia>().shipin22_4 == 1 || d.go_other.GetComponent<Person_lianwang_wanjia>().shipin22_5 == 1 || d.go_other.GetComponent<Person_lianwang_wanjia>().shipin22_6 == 1 || d.go_other.GetComponent<Person_lianwang_wanjia>().shipin22_7 == 1 || d.go_other.GetComponent<Person_lianwang_wanjia>().shipin22_8 == 1 || d.go_other.GetComponent<Person_lianwang_wanjia>().shipin18 == 1 || d.go_other.GetComponent<Person_lianwang_wanjia>().shipin25 == 1 || d.go_other.GetComponent<Person_lianwang_wanjia>().shipin26 == 1 || info.speed == 1f * zhuangtai.shijianzanting_shadan * 1f * 1.08f)
                        {
                            d.go_other.GetComponent<PersonAnimation_nan1>().jipaopd = true;
                        }
                    }
                    // Returns here so that the index path below never runs for a slot match.
                    return;
                }
            }

            // Index path for records that matched none of the first four slots. An out-of-range
            // index returns with no change.
            if (d.indexInForMirovio < 0 || d.indexInForMirovio >= NetMgr.Instance.arrOther.Length)
            {
                return;
            }
            GameObject host = NetMgr.Instance.arrOther[d.indexInForMirovio];
            if (host)
            {
                // The name test has already shown that PersonAnimation_nan1 is present, so the
                // walk, jump and run flags below are written with no further component checks. The
                // flag logic is the same as in the slot path.
                if ((host.GetComponent<PersonAnimation_nan1>() && host.name == "fj") || (host.GetComponent<PersonAnimation_nan1>() && host.name == "fj_wanjia(Clone)"))
                {
                    Animation anim = host.GetComponent<Animation>();
                    if (host.GetComponent<Animation>().IsPlaying(info.name))
                    {
                        host.GetComponent<Animation>()[info.name].speed = info.speed;
                    }
                    if (info.name == "najianzou" || info.name == "najianzoumm" || info.name == "kongshouzou" || info.name == "kongshouzoumm")
                    {
                        host.GetComponent<PersonAnimation_nan1>().zoulu = true;
                    }
                    else
                    {
                        host.GetComponent<PersonAnimation_nan1>().zoulu = false;
                    }
                    if (info.name == "tiaoyue")
                    {
                        host.GetComponent<PersonAnimation_nan1>().paotiao = false;
                    }
                    else if (info.name == "tiaoyuefangun")
                    {
                        host.GetComponent<PersonAnimation_nan1>().paotiao = true;
                    }
                    host.GetComponent<PersonAnimation_nan1>().jipaopd = false;
                    if (info.name == "beiwuqipao" || info.name == "najianpao")
                    {
                        if (host.GetComponent<Person_lianwang_wanjia>().shipin13 == 1 || host.GetComponent<Person_lianwang_wanjia>().shipin14_1 == 1 || host.GetComponent<Person_lianwang_wanjia>().shipin14_2 == 1 || host.GetComponent<Person_lianwang_wanjia>().shipin14_3 == 1 || host.GetComponent<Person_lianwang_wanjia>().shipin15_1 == 1 || host.GetComponent<Person_lianwang_wanjia>().shipin15_2 == 1 || host.GetComponent<Person_lianwang_wanjia>().shipin15_3 == 1 || host.GetComponent<Person_lianwang_wanjia>().shipin16_1 == 1 || host.GetComponent<Person_lianwang_wanjia>().shipin16_2 == 1 || host.GetComponent<Person_lianwang_wanjia>().shipin16_3 == 1 || host.GetComponent<Person_lianwang_wanjia>().shipin16_4 == 1 || host.GetComponent<Person_lianwang_wanjia>().shipin22_1 == 1 || host.GetComponent<Person_lianwang_wanjia>().shipin22_2 == 1 || host.GetComponent<Person_lianwang_wanjia>().shipin22_3 == 1 || host.GetComponent<Person_lianwang_wanjia>().shipin22_4 == 1 || host.GetComponent<Person_lianwang_wanjia>().shipin22_5 == 1 || host.GetComponent<Person_lianwang_wanjia>().shipin22_6 == 1 || host.GetComponent<Person_lianwang_wanjia>().shipin22_7 == 1 || host.GetComponent<Person_lianwang_wanjia>().shipin22_8 == 1 || host.GetComponent<Person_lianwang_wanjia>().shipin18 == 1 || host.GetComponent<Person_lianwang_wanjia>().shipin25 == 1 || host.GetComponent<Person_lianwang_wanjia>().shipin26 == 1 || info.speed == 1f * zhuangtai.shijianzanting_shadan * 1f * 1.08f)
                        {
                            host.GetComponent<PersonAnimation_nan1>().jipaopd = true;
                        }
                    }
                }
                else if (host.GetComponent<GouAnimation>())
                {
                    // Monster branches only adjust the playing clip's speed. None of the walk,
                    // jump or run flags applies to them.
                    Animation anim = host.GetComponent<Animation>();
                    if (host.GetComponent<Animation>().IsPlaying(info.name))
                    {
                        host.GetComponent<Animation>()[info.name].speed = info.speed;
                    }
                }
                else if (host.GetComponent<BGouAnimation>())
                {
                    Animation anim = host.GetComponent<Animation>();
                    if (host.GetComponent<Animation>().IsPlaying(info.name))
                    {
                        host.GetComponent<Animation>()[info.name].speed = info.speed;
                    }
                }
                else if (host.GetComponent<NvyaoAnimation>())
                {
                    Animation anim = host.GetComponent<Animation>();
                    if (host.GetComponent<Animation>().IsPlaying(info.name))
                    {
                        host.GetComponent<Animation>()[info.name].speed = info.speed;
                    }
                }
                else if (host.GetComponent<BianfuAnimation>())
                {
                    Animation anim = host.GetComponent<Animation>();
                    if (host.GetComponent<Animation>().IsPlaying(info.name))
                    {
                        host.GetComponent<Animation>()[info.name].speed = info.speed;
                    }
                }
                else if (host.GetComponent<TaldenixAnimation>())
                {
                    Animation anim = host.GetComponent<Animation>();
                    if (host.GetComponent<Animation>().IsPlaying(info.name))
                    {
                        host.GetComponent<Animation>()[info.name].speed = info.speed;
                    }
                }
                else if (host.GetComponent<BTaldenixAnimation>())
                {
                    Animation anim = host.GetComponent<Animation>();
                    if (host.GetComponent<Animation>().IsPlaying(info.name))
                    {
                        host.GetComponent<Animation>()[info.name].speed = info.speed;
                    }
                }
                else if (host.GetComponent<XlxAnimation>())
                {
                    Animation anim = host.GetComponent<Animation>();
                    if (host.GetComponent<Animation>().IsPlaying(info.name))
                    {
                        host.GetComponent<Animation>()[info.name].speed = info.speed;
                    }
                }
                else if (host.GetComponent<ZlxAnimation>())
                {
                    Animation anim = host.GetComponent<Animation>();
                    if (host.GetComponent<Animation>().IsPlaying(info.name))
                    {
                        host.GetComponent<Animation>()[info.name].speed = info.speed;
                    }
                }
                else if (host.GetComponent<GarrovelAnimation>())
                {
                    Animation anim = host.GetComponent<Animation>();
                    if (host.GetComponent<Animation>().IsPlaying(info.name))
                    {
                        host.GetComponent<Animation>()[info.name].speed = info.speed;
                    }
                }
                else if (host.GetComponent<ShixueAnimation>())
                {
                    Animation anim = host.GetComponent<Animation>();
                    if (host.GetComponent<Animation>().IsPlaying(info.name))
                    {
                        host.GetComponent<Animation>()[info.name].speed = info.speed;
                    }
                }
                else if (host.GetComponent<ShadanAnimation>())
                {
                    Animation anim = host.GetComponent<Animation>();
                    if (host.GetComponent<Animation>().IsPlaying(info.name))
                    {
                        host.GetComponent<Animation>()[info.name].speed = info.speed;
                    }
                }
                else if (host.GetComponent<FjAnimation>())
                {
                    Animation anim = host.GetComponent<Animation>();
                    if (host.GetComponent<Animation>().IsPlaying(info.name))
                    {
                        host.GetComponent<Animation>()[info.name].speed = info.speed;
                    }
                }
            }

        }

        public void On_Equip_Changed(EquipInSlots animInfo, DataForSync d)
        {
            // Uses go_other directly, with no slot or index lookup. The record must already refer
            // to the remote object.
            GameObject g = d.go_other;

            if (g.GetComponent<PersonAnimation_nan1>())
            {
                // The outer test already makes sure PersonAnimation_nan1 is present, so this
                // reduces to the name test. Only objects named fj or fj_wanjia(Clone) get
                // equipment applied.
                if ((g.GetComponent<PersonAnimation_nan1>() && g.name == "fj") || (g.GetComponent<PersonAnimation_nan1>() && g.name == "fj_wanjia(Clone)"))
                {
                    g.GetComponent<Person_lianwang_wanjia>().zhuwuqipd = animInfo.bCurrentIsMainHand;
                    // Nonzero ids in the two weapon slots are shifted down by 1000000; for
                    // example, 1000023 becomes 23. Zero is kept, so an empty slot stays 0 instead
                    // of becoming -1000000.
                    if (animInfo.slot0 != 0)
                    {
                        g.GetComponent<Person_lianwang_wanjia>().zhuangbei_zhuwuqi = animInfo.slot0 - 1000000;
                    }
                    else
                    {
                        g.GetComponent<Person_lianwang_wanjia>().zhuangbei_zhuwuqi = animInfo.slot0;
                    }
                    if (animInfo.slot1 != 0)
                    {
                        g.GetComponent<Person_lianwang_wanjia>().zhuangbei_fuwuqi = animInfo.slot1 - 1000000;
                    }
                    else
                    {
                        g.GetComponent<Person_lianwang_wanjia>().zhuangbei_fuwuqi = animInfo.slot1;
                    }

                    // Slots 2 to 8 are copied as they arrive, with no shift.
                    g.GetComponent<Person_lianwang_wanjia>().zhuangbei_maozi = animInfo.slot2;
                    g.GetComponent<Person_lianwang_wanjia>().zhuangbei_fuzhuang = animInfo.slot3;
                    g.GetComponent<Person_lianwang_wanjia>().zhuangbei_shoutao = animInfo.slot4;
                    g.GetComponent<Person_lianwang_wanjia>().zhuangbei_xiezi = animInfo.slot5;
                    g.GetComponent<Person_lianwang_wanjia>().zhuangbei_shipin1 = animInfo.slot6;
                    g.GetComponent<Person_lianwang_wanjia>().zhuangbei_shipin2 = animInfo.slot7;
                    g.GetComponent<Person_lianwang_wanjia>().zhuangbei_shipin3 = animInfo.slot8;
                    // Called only after all nine fields and the main-hand flag are written, so it
                    // works from the complete new set.
                    g.GetComponent<zhuangtai_zhuangbei_wanjia>().zhuangbei_quzhi();
                }
            }
        }

        public EquipInSlots Get_EquipSlots(DataForSync d)
        {
            if (d.go_self == NetMgr.Instance.goPlayer)
            {
                // Equipment is reported only after every client has loaded, or at any time for a
                // record marked as an invader. Before that, and for any object other than the
                // local player, the empty default is returned.
                if (bAllClientSceneLoaded || d.isInvader)
                {
                    List<Equipment> equips = Equipment.listDressed;

                    // Null entries become id 0 so every slot keeps its position. For example, an
                    // item with id 42, then null, then an item with id 7 gives 42, 0, 7.
                    var ids = equips.ConvertAll((Equipment e) => { return e == null ? 0 : e.id; });

                    // The main-hand flag comes from zhuangtai.zhuwuqipd and is packed together
                    // with the id array.
                    EquipInSlots d1 = new EquipInSlots(zhuangtai.zhuwuqipd, ids.ToArray());

                    return d1;
                }
            }


            return new EquipInSlots();
        }


        /// <summary>
        /// 获取血量
        /// </summary>
        /// <param name="d"></param>
        /// <returns></returns>
        public float Get_Life(DataForSync d)
        {
            if (d.go_self == NetMgr.Instance.goPlayer)
            {
                // The local player's value is current life divided by maximum life. The monster
                // branches return their raw life field, so the two results are on different
                // scales.
                return zhuangtai.life_nan1 / zhuangtai.lifemax_nan1;
            }

            if (d.indexInForMirovio < 0 || d.indexInForMirovio >= NetMgr.Instance.arrOther.Length)
            {
                // A bad index gives 0, the same result as a missing host or a host of no listed
                // type.
                return 0;
            }
            GameObject host = NetMgr.Instance.arrOther[d.indexInForMirovio];
            if (host)
            {

                if (host.GetComponent<GouAnimation>())
                {
                    // Each monster branch returns the life field of that type's Hit component
                    // unchanged.
                    return host.GetComponent<GouHit>().life;
                }
                else if (host.GetComponent<BGouAnimation>())
                {
                    return host.GetComponent<BGouHit>().life;
                }
                else if (host.GetComponent<NvyaoAnimation>())
                {
                    return host.GetComponent<NvyaoHit>().life;
                }
                else if (host.GetComponent<BianfuAnimation>())
                {
                    return host.GetComponent<BianfuHit>().life;
                }
                else if (host.GetComponent<TaldenixAnimation>())
                {
                    return host.GetComponent<TaldenixHit>().life;
                }
                else if (host.GetComponent<BTaldenixAnimation>())
                {
                    return host.GetComponent<BTaldenixHit>().life;
                }
                else if (host.GetComponent<XlxAnimation>())
                {
                    return host.GetComponent<XlxHit>().life;
                }
                else if (host.GetComponent<ZlxAnimation>())
                {
                    return host.GetComponent<ZlxHit>().life;
                }
                else if (host.GetComponent<GarrovelAnimation>())
                {
                    return host.GetComponent<GarrovelHit>().life;
                }
                else if (host.GetComponent<YaoluAnimation>())
                {
                    return host.GetComponent<YaoluHit>().life;
                }
                else if (host.GetComponent<ShixueAnimation>())
                {
                    return host.GetComponent<ShixueHit>().life;
                }
                else if (host.GetComponent<ShadanAnimation>())
                {
                    return host.GetComponent<ShadanHit>().life;
                }
                else if (host.GetComponent<FjAnimation>())
                {
                    return host.GetComponent<FjHit>().life;
                }
                else if (host.GetComponent<shouhuyadianna>())
                {
                    // Reads a static field, so every host carrying shouhuyadianna reports the same
                    // value.
                    return shouhuyadianna.life_yadianna;
                }
            }
            return 0;
        }


        /// <summary>
        /// 刷新血量
        /// </summary>
        /// <param name="life"></param>
        /// <param name="d"></param>
        public void Refresh_Life(float life, DataForSync d)
        {
            // A match on a slot sends life into static fields of other classes, not into the
            // object itself. Each test checks Length first, so a short array is never indexed past
            // its end.
            if (NetMgr.Instance.arrOther.Length > 0 && d.go_other == NetMgr.Instance.arrOther[0])
            {
                shouhuyadianna.life_duiyoubs = life;
                dilaojingsu.life_duiyoubs = life;
                xuetiao_Pk.life_duiyoubs = life;
            }
            else if (NetMgr.Instance.arrOther.Length > 1 && d.go_other == NetMgr.Instance.arrOther[1])
            {
                // Slot 1 updates only dilaojingsu. A match on slot 2 reaches an empty block, so
                // that life value is dropped and the index path is not tried.
                dilaojingsu.life_duiyoubs1 = life;

            }
            else if (NetMgr.Instance.arrOther.Length > 2 && d.go_other == NetMgr.Instance.arrOther[2])
            {

            }
            else if (NetMgr.Instance.arrOther.Length > 3 && d.go_other == NetMgr.Instance.arrOther[3])
            {
                // Slot 3 writes only the static life_ruqinbs of shouhuyadianna.
                shouhuyadianna.life_ruqinbs = life;
            }

            else
            {
                // This is reached only when go_other is none of the first four slots. The object
                // is then looked up by indexInForMirovio.
                if (d.indexInForMirovio < 0 || NetMgr.Instance.arrOther.Length <= d.indexInForMirovio)
                {
                    return;
                }
                GameObject host = NetMgr.Instance.arrOther[d.indexInForMirovio];

                // Host lookup and type order match Get_Life, so a value read there for one type is
                // written back here to the same type's field.
                if (host)
                {
                    if (host.GetComponent<GouAnimation>())
                    {
                        host.GetComponent<GouHit>().life = life;
                    }
                    else if (host.GetComponent<BGouAnimation>())
                    {
                        host.GetComponent<BGouHit>().life = life;
                    }
                    else if (host.GetComponent<NvyaoAnimation>())
                    {
                        host.GetComponent<NvyaoHit>().life = life;
                    }
                    else if (host.GetComponent<BianfuAnimation>())
                    {
                        host.GetComponent<BianfuHit>().life = life;
                    }
                    else if (host.GetComponent<TaldenixAnimation>())
                    {
                        host.GetComponent<TaldenixHit>().life = life;
                    }
                    else if (host.GetComponent<BTaldenixAnimation>())
                    {
                        host.GetComponent<BTaldenixHit>().life = life;
                    }
                    else if (host.GetComponent<XlxAnimation>())
                    {
                        host.GetComponent<XlxHit>().life = life;
                    }
                    else if (host.GetComponent<ZlxAnimation>())
                    {
                        host.GetComponent<ZlxHit>().life = life;
                    }
                    else if (host.GetComponent<GarrovelAnimation>())
                    {
                        host.GetComponent<GarrovelHit>().life = life;
                    }
                    else if (host.GetComponent<YaoluAnimation>())
                    {
                        host.GetComponent<YaoluHit>().life = life;
                    }
                    else if (host.GetComponent<ShixueAnimation>())
                    {
                        host.GetComponent<ShixueHit>().life = life;
                    }
                    else if (host.GetComponent<ShadanAnimation>())
                    {
                        host.GetComponent<ShadanHit>().life = life;
                    }
                    else if (host.GetComponent<FjAnimation>())
                    {
                        host.GetComponent<FjHit>().life = life;
                    }
                    else if (host.GetComponent<shouhuyadianna>())
                    {
                        // Written to a static field, so one update changes the value for every
                        // shouhuyadianna holder.
                        shouhuyadianna.life_yadianna = life;
                    }
                }
            }
        }

        /// <summary>
        /// 销毁敌人
        /// </summary>
        /// <param name="index"></param>
        public void OnDestroyEnemy(int index)
        {
            // Like EnemyBeHit, this takes a plain index into arrOther, not a sync record.
            // Out-of-range values are ignored.
            if (index < 0 || index >= NetMgr.Instance.arrOther.Length)
            {
                return;
            }
            GameObject host = NetMgr.Instance.arrOther[index];

            // host != null and the bool test are both Unity null checks, and either one alone
            // rejects a destroyed object.
            if (host != null && host)
            {
                if (host.GetComponent<GouAnimation>())
                {
                    // Only life_host is set to -1; the object is not destroyed or deactivated
                    // here. Player-type hosts and hosts of no listed type are left unchanged.
                    host.GetComponent<GouHit>().life_host = -1;
                }
                else if (host.GetComponent<BGouAnimation>())
                {
                    host.GetComponent<BGouHit>().life_host = -1;
                }
                else if (host.GetComponent<NvyaoAnimation>())
                {
                    host.GetComponent<NvyaoHit>().life_host = -1;
                }
                else if (host.GetComponent<BianfuAnimation>())
                {
                    host.GetComponent<BianfuHit>().life_host = -1;
                }
                else if (host.GetComponent<TaldenixAnimation>())
                {
                    host.GetComponent<TaldenixHit>().life_host = -1;
                }
                else if (host.GetComponent<BTaldenixAnimation>())
                {
                    host.GetComponent<BTaldenixHit>().life_host = -1;
                }
                else if (host.GetComponent<XlxAnimation>())
                {
                    host.GetComponent<XlxHit>().life_host = -1;
                }
                else if (host.GetComponent<ZlxAnimation>())
                {
                    host.GetComponent<ZlxHit>().life_host = -1;
                }
                else if (host.GetComponent<GarrovelAnimation>())
                {
                    host.GetComponent<GarrovelHit>().life_host = -1;
                }
                else if (host.GetComponent<YaoluAnimation>())
                {
                    host.GetComponent<YaoluHit>().life_host = -1;
                }
                else if (host.GetComponent<ShixueAnimation>())
                {
                    host.GetComponent<ShixueHit>().life_host = -1;
                }
                else if (host.GetComponent<ShadanAnimation>())
                {
                    host.GetComponent<ShadanHit>().life_host = -1;
                }
                else if (host.GetComponent<FjAnimation>())
                {
                    host.GetComponent<FjHit>().life_host = -1;
                }
            }
        }


        /// <summary>
        /// 更新战局变化的transform（位置和旋转）
        /// </summary>
        public void UpdatOtherTf(DataForSync dataForSync)
        {
            // Copies world position and rotation from the sync object's transform on each call,
            // with no interpolation, so the remote copy jumps straight to each pose it is given. A
            // null go_other is skipped.
            if (dataForSync.go_other != null && transform_fuzhi)
            {
                dataForSync.go_other.transform.position = dataForSync.transform.position;
                dataForSync.go_other.transform.rotation = dataForSync.transform.rotation;
            }
        }

        public bool Get_IsOnGround(int index)
        {
            // Always false, and Refresh_IsOnGround ignores its input, so ground state is not
            // carried through this class.
            return false;
        }

        public void Refresh_IsOnGround(bool isOnGround, int index)
        {

        }


        public void OpenDoor(int index)
        {
            // Door indices refer to arrItems, not arrOther. An out-of-range value is ignored.
            if (index < 0 || index >= NetMgr.Instance.arrItems.Length)
            {
                return;
            }
            GameObject host = NetMgr.Instance.arrItems[index];
            if (host)
            {
                // The first matching component wins. Most branches set net_open, while
                // yadianna_attack sets diepd instead.
                if (host.GetComponent<kaibaoxiang>())
                {
                    host.GetComponent<kaibaoxiang>().net_open = true;
                }
                else if (host.GetComponent<wupindiaoluo>())
                {
                    host.GetComponent<wupindiaoluo>().net_open = true;
                }
                else if (host.GetComponent<tuimen>())
                {
                    host.GetComponent<tuimen>().net_open = true;
                }
                else if (host.GetComponent<yaogan_men>())
                {
                    host.GetComponent<yaogan_men>().net_open = true;
                }
                else if (host.GetComponent<yadianna_attack>())
                {
                    host.GetComponent<yadianna_attack>().diepd = true;
                }
                else if (host.GetComponent<waiguajiance>())
                {
                    // zuobi runs only while duishoushigua is false.
                    if (!host.GetComponent<waiguajiance>().duishoushigua)
                    {
                        host.GetComponent<waiguajiance>().zuobi();
                    }
                }
            }
        }

        public void CloseDoor(int index)
        {
            if (index < 0 || index >= NetMgr.Instance.arrItems.Length)
            {
                return;
            }
            GameObject host = NetMgr.Instance.arrItems[index];
            if (host)
            {
                // Only yaogan_men is handled here, and it gets the same net_open = true that
                // OpenDoor sets. Every other item type is ignored.
                if (host.GetComponent<yaogan_men>())
                {
                    host.GetComponent<yaogan_men>().net_open = true;
                }
            }
        }

        public void SwitchDoor(int index, bool newState)
        {
            // true goes to OpenDoor and false goes to CloseDoor, with the same index.
            if (newState)
            {
                OpenDoor(index);
            }
            else
            {
                CloseDoor(index);
            }
        }


        public float Get_BackDistance(DataForSync d)
        {
            // Always 0, and Refresh_BackDistance discards its input. In this class, knockback is
            // applied only through the backDistance argument of EnemyBeHit.
            return 0;
        }

        public void Refresh_BackDistance(float f, DataForSync d)
        {

        }


        /// <summary>
        /// 所有客户端都已加载完场景
        /// </summary>
        public void OnAllClientLoadedGameScene()
        {
            // The guard makes sure kaichang_kongqiqiang is hidden only on the first call. Later
            // calls skip this block but still commit equipment.
            if (!bAllClientSceneLoaded)
            {
                bAllClientSceneLoaded = true;
                kaichang_kongqiqiang.SetActive(false);
            }
            // Runs on every call, after the flag is set, so any Get_EquipSlots call from this
            // point on sees bAllClientSceneLoaded as true.
            NetMgr.Instance.CommitEquip();
        }

        /// <summary>
        /// 敌人被击中
        /// </summary>
        /// <param name="index"></param>
        /// <param name="state"></param>
        public void EnemyBeHit(int index, HeroState state, Vector3 backDistance)
        {
            // The index is used directly on arrOther. Negative or too-large values are ignored.
            if (index < 0 || index >= NetMgr.Instance.arrOther.Length)
            {
                return;
            }
            GameObject host = NetMgr.Instance.arrOther[index];

            if (host != null && host)
            {
                if (host.GetComponent<GouAnimation>())
                {
                    // A host already in its hit state ignores the update, so a second hit that
                    // arrives during a hit does not overwrite its states or knockback.
                    if (host.GetComponent<GouAnimation>().state != GouAnimation.Hero_State.hit)
                    {
                        
                        // The incoming ints are cast to this type's own enums. C# enum casts do
                        // not check range, so an out-of-range number is stored as it is.
                        host.GetComponent<GouAnimation>().state = (GouAnimation.Hero_State)state.state;
                        host.GetComponent<GouAttack>().state = (GouAttack.Hero_Attack)state.attack;
                        host.GetComponent<GouHit>().state = (GouHit.Hero_Hit)state.hit;
                        // Only some types take the knockback. Taldenix, Xlx and Zlx use y and z,
                        // several others use only z, and Yaolu, Shixue and Shadan use neither.
                        host.GetComponent<GouHit>().z = backDistance.z;
                    }
                }
                else if (host.GetComponent<BGouAnimation>())
                {
                    if (host.GetComponent<BGouAnimation>().state != BGouAnimation.Hero_State.hit)
                    {
                        host.GetComponent<BGouAnimation>().state = (BGouAnimation.Hero_State)state.state;
                        host.GetComponent<BGouAttack>().state = (BGouAttack.Hero_Attack)state.attack;
                        host.GetComponent<BGouHit>().state = (BGouHit.Hero_Hit)state.hit;
                        host.GetComponent<BGouHit>().z = backDistance.z;
                    }
                }
                else if (host.GetComponent<NvyaoAnimation>())
                {
                    if (host.GetComponent<NvyaoAnimation>().state != NvyaoAnimation.Hero_State.hit)
                    {
                        host.GetComponent<NvyaoAnimation>().state = (NvyaoAnimation.Hero_State)state.state;
                        host.GetComponent<NvyaoAttack>().state = (NvyaoAttack.Hero_Attack)state.attack;
                        host.GetComponent<NvyaoHit>().state = (NvyaoHit.Hero_Hit)state.hit;
                        host.GetComponent<NvyaoHit>().z = backDistance.z;
                    }
                }
                else if (host.GetComponent<BianfuAnimation>())
                {
                    if (host.GetComponent<BianfuAnimation>().state != BianfuAnimation.Hero_State.hit)
                    {
                        host.GetComponent<BianfuAnimation>().state = (BianfuAnimation.Hero_State)state.state;
                        host.GetComponent<BianfuAttack>().state = (BianfuAttack.Hero_Attack)state.attack;
                        host.GetComponent<BianfuHit>().state = (BianfuHit.Hero_Hit)state.hit;
                        host.GetComponent<BianfuHit>().z = backDistance.z;
                    }
                }
                else if (host.GetComponent<TaldenixAnimation>())
                {
                    if (host.GetComponent<TaldenixAnimation>().state != TaldenixAnimation.Hero_State.hit)
                    {
                        host.GetComponent<TaldenixAnimation>().state = (TaldenixAnimation.Hero_State)state.state;
                        host.GetComponent<TaldenixAttack>().state = (TaldenixAttack.Hero_Attack)state.attack;
                        host.GetComponent<TaldenixHit>().state = (TaldenixHit.Hero_Hit)state.hit;
                        host.GetComponent<TaldenixHit>().y = backDistance.y;
                        host.GetComponent<TaldenixHit>().z = backDistance.z;
                    }
                }
                else if (host.GetComponent<BTaldenixAnimation>())
                {
                    if (host.GetComponent<BTaldenixAnimation>().state != BTaldenixAnimation.Hero_State.hit)
                    {
                        host.GetComponent<BTaldenixAnimation>().state = (BTaldenixAnimation.Hero_State)state.state;
                        host.GetComponent<BTaldenixAttack>().state = (BTaldenixAttack.Hero_Attack)state.attack;
                        host.GetComponent<BTaldenixHit>().state = (BTaldenixHit.Hero_Hit)state.hit;
                        host.GetComponent<BTaldenixHit>().z = backDistance.z;
                    }
                }
                else if (host.GetComponent<XlxAnimation>())
                {
                    if (host.GetComponent<XlxAnimation>().state != XlxAnimation.Hero_State.hit)
                    {
                        host.GetComponent<XlxAnimation>().state = (XlxAnimation.Hero_State)state.state;
                        host.GetComponent<XlxAttack>().state = (XlxAttack.Hero_Attack)state.attack;
                        host.GetComponent<XlxHit>().state = (XlxHit.Hero_Hit)state.hit;
                        host.GetComponent<XlxHit>().y = backDistance.y;
                        host.GetComponent<XlxHit>().z = backDistance.z;
                    }
                }
                else if (host.GetComponent<ZlxAnimation>())
                {
                    if (host.GetComponent<ZlxAnimation>().state != ZlxAnimation.Hero_State.hit)
                    {
                        host.GetComponent<ZlxAnimation>().state = (ZlxAnimation.Hero_State)state.state;
                        host.GetComponent<ZlxAttack>().state = (ZlxAttack.Hero_Attack)state.attack;
                        host.GetComponent<ZlxHit>().state = (ZlxHit.Hero_Hit)state.hit;
                        host.GetComponent<ZlxHit>().y = backDistance.y;
                        host.GetComponent<ZlxHit>().z = backDistance.z;
                    }
                }
                else if (host.GetComponent<GarrovelAnimation>())
                {
                    if (host.GetComponent<GarrovelAnimation>().state != GarrovelAnimation.Hero_State.hit)
                    {
                        host.GetComponent<GarrovelAnimation>().state = (GarrovelAnimation.Hero_State)state.state;
                        host.GetComponent<GarrovelAttack>().state = (GarrovelAttack.Hero_Attack)state.attack;
                        host.GetComponent<GarrovelHit>().state = (GarrovelHit.Hero_Hit)state.hit;
                        host.GetComponent<GarrovelHit>().z = backDistance.z;
                    }
                }
                else if (host.GetComponent<YaoluAnimation>())
                {
                    if (host.GetComponent<YaoluAnimation>().state != YaoluAnimation.Hero_State.hit)
                    {
                        host.GetComponent<YaoluAnimation>().state = (YaoluAnimation.Hero_State)state.state;
                        host.GetComponent<YaoluAttack>().state = (YaoluAttack.Hero_Attack)state.attack;
                        host.GetComponent<YaoluHit>().state = (YaoluHit.Hero_Hit)state.hit;
                    }
                }
                else if (host.GetComponent<ShixueAnimation>())
                {
                    if (host.GetComponent<ShixueAnimation>().state != ShixueAnimation.Hero_State.hit)
                    {
                        host.GetComponent<ShixueAnimation>().state = (ShixueAnimation.Hero_State)state.state;
                        host.GetComponent<ShixueAttack>().state = (ShixueAttack.Hero_Attack)state.attack;
                        host.GetComponent<ShixueHit>().state = (ShixueHit.Hero_Hit)state.hit;
                    }
                }
                else if (host.GetComponent<ShadanAnimation>())
                {
                    if (host.GetComponent<ShadanAnimation>().state != ShadanAnimation.Hero_State.hit)
                    {
                        host.GetComponent<ShadanAnimation>().state = (ShadanAnimation.Hero_State)state.state;
                        host.GetComponent<ShadanAttack>().state = (ShadanAttack.Hero_Attack)state.attack;
                        host.GetComponent<ShadanHit>().state = (ShadanHit.Hero_Hit)state.hit;
                    }
                }
                else if (host.GetComponent<FjAnimation>())
                {
                    if (host.GetComponent<FjAnimation>().state != FjAnimation.Hero_State.hit)
                    {
                        host.GetComponent<FjAnimation>().state = (FjAnimation.Hero_State)state.state;
                        host.GetComponent<FjAttack>().state = (FjAttack.Hero_Attack)state.attack;
                        host.GetComponent<FjHit>().state = (FjHit.Hero_Hit)state.hit;
                        host.GetComponent<FjHit>().z = backDistance.z;
                    }
                }

                else if (host.GetComponent<Person_pk>())
                {
                    // Player-type target, reached through the fj_wanjia reference of Person_pk.
                    // The same hit gate applies. After the states and z are written, the method
                    // matching the new hit value runs; for example, hit3 calls Personhit2_di. A
                    // hit value outside the six listed cases writes the states but calls no
                    // method.
                    if (host.GetComponent<Person_pk>().fj_wanjia.GetComponent<PersonAnimation_nan1>().state != PersonAnimation_nan1.Hero_State.hit)
                    {
                        //动画
                        host.GetComponent<Person_pk>().fj_wanjia.GetComponent<PersonAnimation_nan1>().state = (PersonAnimation_nan1.Hero_State)state.state;
                        host.GetComponent<Person_pk>().fj_wanjia.GetComponent<PersonAttack_nan1>().state = (PersonAttack_nan1.Hero_Attack)state.attack;
                        host.GetComponent<Person_pk>().fj_wanjia.GetComponent<PersonHit_nan1>().state = (PersonHit_nan1.Hero_Hit)state.hit;
                        host.GetComponent<Person_pk>().fj_wanjia.GetComponent<PersonHit_nan1>().z = backDistance.z;
                        if (host.GetComponent<Person_pk>().fj_wanjia.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.hit1)
                        {
                            host.GetComponent<Person_pk>().fj_wanjia.GetComponent<PersonHit_nan1>().Personhit1();
                        }
                        else if (host.GetComponent<Person_pk>().fj_wanjia.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.hit2)
                        {
                            host.GetComponent<Person_pk>().fj_wanjia.GetComponent<PersonHit_nan1>().Personhit2_kong();
                        }
                        else if (host.GetComponent<Person_pk>().fj_wanjia.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.hit3)
                        {
                            host.GetComponent<Person_pk>().fj_wanjia.GetComponent<PersonHit_nan1>().Personhit2_di();
                        }
                        else if (host.GetComponent<Person_pk>().fj_wanjia.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.hit4)
                        {
                            host.GetComponent<Person_pk>().fj_wanjia.GetComponent<PersonHit_nan1>().Personhit4();
                        }
                        else if (host.GetComponent<Person_pk>().fj_wanjia.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.putongfangyu)
                        {
                            host.GetComponent<Person_pk>().fj_wanjia.GetComponent<PersonHit_nan1>().Personptfangyu();
                        }
                        else if (host.GetComponent<Person_pk>().fj_wanjia.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.zhongjifangyu)
                        {
                            host.GetComponent<Person_pk>().fj_wanjia.GetComponent<PersonHit_nan1>().Personzjfangyu();
                        }
                    }
                }

                else if (host.GetComponent<Person_pk_hithe>() &&host.GetComponent<Person_pk_hithe>().fj.GetComponent<PersonAnimation_nan1>().state != PersonAnimation_nan1.Hero_State.hit)
                {
                    //動畫
                    host.GetComponent<Person_pk_hithe>().fj.GetComponent<PersonAnimation_nan1>().state = (PersonAnimation_nan1.Hero_State)state.state;
                    // In this branch the not-in-hit test is part of the else-if itself. When fj is
                    // already in hit, the whole chain ends with no change; otherwise states and z
                    // are written as in the Person_pk branch.
                    host.GetComponent<Person_pk_hithe>().fj.GetComponent<PersonAttack_nan1>().state = (PersonAttack_nan1.Hero_Attack)state.attack;
                    host.GetComponent<Person_pk_hithe>().fj.GetComponent<PersonHit_nan1>().state = (PersonHit_nan1.Hero_Hit)state.hit;
                    host.GetComponent<Person_pk_hithe>().fj.GetComponent<PersonHit_nan1>().z = backDistance.z;
                    if (host.GetComponent<Person_pk_hithe>().fj.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.hit1)
                    {
                        host.GetComponent<Person_pk_hithe>().fj.GetComponent<PersonHit_nan1>().Personhit1();
                    }
                    else if (host.GetComponent<Person_pk_hithe>().fj.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.hit2)
                    {
                        host.GetComponent<Person_pk_hithe>().fj.GetComponent<PersonHit_nan1>().Personhit2_kong();
                    }
                    else if (host.GetComponent<Person_pk_hithe>().fj.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.hit3)
                    {
                        host.GetComponent<Person_pk_hithe>().fj.GetComponent<PersonHit_nan1>().Personhit2_di();
                    }
                    else if (host.GetComponent<Person_pk_hithe>().fj.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.hit4)
                    {
                        host.GetComponent<Person_pk_hithe>().fj.GetComponent<PersonHit_nan1>().Personhit4();
                    }
                    else if (host.GetComponent<Person_pk_hithe>().fj.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.putongfangyu)
                    {
                        host.GetComponent<Person_pk_hithe>().fj.GetComponent<PersonHit_nan1>().Personptfangyu();
                    }
                    else if (host.GetComponent<Person_pk_hithe>().fj.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.zhongjifangyu)
                    {
                        host.GetComponent<Person_pk_hithe>().fj.GetComponent<PersonHit_nan1>().Personzjfangyu();

                    }

                    // Only this branch adds the effect for the two defence states. It runs after
                    // the per-state method, using texiao_fangyu1 and fixed arguments.
                    if (host.GetComponent<Person_pk_hithe>().fj.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.putongfangyu || host.GetComponent<Person_pk_hithe>().fj.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.zhongjifangyu)
                    {
                        host.GetComponent<Person_pk_hithe>().fj.GetComponent<PersonHit_nan1>().dajitexiao(host.GetComponent<Person_pk_hithe>().fj.GetComponent<PersonHit_nan1>().texiao_fangyu1, 0, 180, -5, 1.5f);
                    }
                }
            }
        }


        /// <summary>
        /// 其他玩家退出
        /// </summary>
        public void OnOtherQuit(GameObject go)
        {
            // Each field is compared by reference with the object that left. A match is moved to
            // (8888, 8888, 8888) but not destroyed or deactivated, so it stays in the scene.
            if (fj_wanjia1 && fj_wanjia1 == go)
            {
                fj_wanjia1.transform.position = new Vector3(8888, 8888, 8888);
            }
            if (fj_wanjia2 && fj_wanjia2 == go)
            {
                fj_wanjia2.transform.position = new Vector3(8888, 8888, 8888);
            }
            if (fj_wanjia3 && fj_wanjia3 == go)
            {
                fj_wanjia3.transform.position = new Vector3(8888, 8888, 8888);
            }
        }




        /// <summary>
        /// 仅自己一人在场
        /// </summary>
        public void OnLeftOnly1Player()
        {
            if (jiangdinandu)
            {
                jiangdinandu.SetActive(true);
            }
            if (netclose != null)
            {
                for (int i = 0; i < netclose.Length; i++)
                {
                    if (netclose[i])
                    {
                        netclose[i].SetActive(false);
                    }
                }
            }
            // QuitRoom is called last, after the scene objects are switched. It runs even when
            // jiangdinandu and netclose are unset.
            MyGME.Instance.QuitRoom();
        }

        /// <summary>
        /// Does nothing per frame; all work in this class happens when the methods above are
        /// called.
        /// </summary>
        void Update()
        {

        }
    }
}
