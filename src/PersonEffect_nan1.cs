/*
 * Holds the scene references and effect prefabs for one character's attack, defense and ultimate
 * visuals, and prepares them when the object starts. Start resets the shared restore timer, spawns
 * ghost models as children, and hides the two defense hint objects at zero alpha. It also loads a
 * set of effect prefabs from Resources by path, and hides the shunyi body parts on objects whose
 * caozuo_nan1 zhonglei is 2. tingduntishi and dajiantingduntishi each drive one hint through a
 * fade-in, a fade-out and a reset, using their own timer and flag. yanshizhadanbmmm spawns an
 * explosion at a marker object and hides the marker, and the two static fields are shared by every
 * instance of the class.
 */
using UnityEngine;

public partial class PersonEffect_nan1 : MonoBehaviour
{
    //凭空播放的武器测试
    public GameObject[] pofangcaizhi1;
    //绑定在角色上的攻击
    public GameObject batihuo1;
    public GameObject batihuo2;
    //绑定在角色上的点
    public GameObject batilight;
    //绑定在角色上的大招（使用的）
    public GameObject batibaofa;
    //触发的条件  radom
    private bool chufa;
    private bool chufaqishou;
    private bool chufadazhao;
    //碰撞触发的特效
    private bool chufa_pengzhuang;
    //-----------陶芬剑士攻击-----------
    //飞刃
    public GameObject jianqi;
    public GameObject yanshizhadan;
    //飞刃飞镖
    public GameObject jianqi_feibiao;
    //飞镖的目标
    public GameObject feibiaotarget;

    //弧形-空剑气
    public GameObject jianqikong;
    //连续段输出
    //剑刃
    public GameObject putonggongji1;
    public GameObject jian_zuhe3_1;
    //砍下的一刀
    public GameObject putonggongji2;
    //横劈
    public GameObject putonggongji3;
    //上劈
    public GameObject putonggongji5;
    //蓄力大招
    public GameObject xuli_big;
    //普通攻击的目标位置
    public GameObject putonggongjitarget;
    //弧形剑气的目标位置
    public GameObject attackzhongtarget;
    //投剑目标
    public GameObject toujitarget;
    //上挑目标
    public GameObject shangtiaotarget;
    //空飞剑目标
    public GameObject kongjianqitarget;
    //躲闪目标
    public GameObject duoshantarget;
    //花粒子
    public GameObject huali2;
    //蓄力特效
    public GameObject xulitexiao1;
    public GameObject xulitexiao2;
    //突刺
    public GameObject tuci;
    //重击
    public GameObject zhongji;
    //花的粒子
    public GameObject huali1;
    //二连挑
    public GameObject erliantiao;
    //下劈的地面特效
    public GameObject xiapidi;
    //下劈的特效
    public GameObject xiapi;
    //前冲的攻击
    public GameObject qianchong;
    //远程的类型
    public GameObject yuancheng;
    //远程手的类型
    public GameObject yuanchengshou;
    //大招-普通攻击
    public GameObject dazhao;
    //攻击范围
    public GameObject body1;
    /// <summary>
    /// Each of body1 to body4 has a paired normal material and canying material declared next to
    /// it, while bodyfair has no material pair.
    /// </summary>
    public Material body1caizhi;
    public Material body1caizhi_canying;
    public GameObject body2;
    public Material body2caizhi;
    public Material body2caizhi_canying;
    public GameObject bodyfair;
    public GameObject body3;
    public Material body3caizhi;
    public Material body3caizhi_canying;
    public GameObject body4;
    public Material body4caizhi;
    public Material body4caizhi_canying;

    //大招的特效
    public GameObject dazhaotexiaocc;
    public GameObject zhouyintexiaocc;
    //---------------女鬼--------------
    //自身边上的特效
    public GameObject zhouyintexiaonew;
    //陶芬剑圣的分身特效
    public GameObject zhouyintexiao_fenshen;
    public GameObject dazhaotexiao;
    public GameObject dazhaonew;
    //陈boss的蓄力一击
    public GameObject chenturun;
    /// <summary>
    /// These private prefab slots cannot be set from the inspector; Start fills them from Resources
    /// as three run and jump pairs, and any path that fails to load leaves its slot null.
    /// </summary>
    private GameObject chenturun_tu;
    private GameObject chentutiao_tu;
    private GameObject chenturun_shui;
    private GameObject chentutiao_shui;
    private GameObject chenturun_cao;
    private GameObject chentutiao_cao;
    //大招的角的类型
    public GameObject zuojiaotarget;
    public GameObject youjiaotarget;
    //boss的角的类型
    public GameObject bosszuojiaotarget;
    public GameObject bossyoujiaotarget;
    //陈boss的特效
    public GameObject chentutiao;
    public bool jiaoyin;
    public GameObject jiaoyinzuo;
    public GameObject jiaoyinyou;
    //陶芬剑圣的极意斩
    public GameObject shunyinew;
    public GameObject shunyi1;
    public GameObject shunyi2; //腿的左边
    public GameObject shunyi3;//腿的右边
    public GameObject shunyi4;//身上的衣服
    public GameObject shunyi5;//衣服最里面的左
    public GameObject shunyi6;//衣服最里面的右
    public GameObject shunyi7;//帽子的前面
    public GameObject shunyi8;//披风
    public GameObject shunyi9;//剑柄
    public GameObject shunyi10;//剑
    public GameObject shunyi11;//披风
    //陶芬剑士瞬移招的部位粒子
    public GameObject shunyipeishi_tou;
    public GameObject shunyipeishi_yao;
    public GameObject shunyipeishi_jiao;
    public GameObject shunyipeishi_zuobi;
    public GameObject shunyipeishi_youbi;
    public GameObject shunyiyingzi;
    //瑶琴的大招-整脱
    public GameObject zhengtuo;
    public GameObject zhengtuo_fuhuo;
    public bool fuhuopd;
    public GameObject qishou1zhengtuo;

    //--------------陶芬剑士奥义技能段-----------------
    public GameObject Ghost;
    public GameObject ghostcc;
    //瞬移出来的剑
    public GameObject bosszadi;
    public GameObject bosszaditarget;
    //一个点往下劈的剑
    public GameObject bosszadi1;
    public GameObject bosszadi1target;
    //进行距离追击的剑
    public GameObject bosschongfeng;
    //进行远程还击的剑
    public GameObject bossyuancheng;
    //极光
    public GameObject zhouyinjiguang;
    //陨石
    public GameObject zhouyinyunshi;
    //吸收
    public GameObject zhouyinxishou;
    public GameObject zhouyin_yanshizhadan;
    public GameObject zhouyin_yanshizhadanbmmm;
    public GameObject Ghost_dazhao;
    public GameObject ghostcc_dazhao;
    //----------------------武器的-----------
    //眩晕的属性的星星
    public GameObject xuanyun;
    //钢的盾牌
    public GameObject tingduncaizhi1;
    //枪的字符攻击-普通的对手上
    public GameObject qianggongji1;
    public GameObject qianggongji2_1;
    public GameObject qianggongji2_1target;
    //针尖戳出来-2
    public GameObject qianggongji3;
    public GameObject zuhe_gongji3;
    //远距离射击
    public GameObject qianggongji4;
    public GameObject qianggongji4target;
    //空中的攻击
    public GameObject kongqianggongji1target;
    public GameObject kongqianggongji2target;
    //中攻击+横扫
    public GameObject qiangzhonggongji;
    //长矛防御的内容+漩涡
    public GameObject qiangtingdun1_1;
    public GameObject qiangtingdun1_1target;
    public GameObject qiangtingdun1_2;
    public GameObject qiangtingdun1_3;
    public GameObject qiangtingdun1_3target;
    public GameObject qiangtingdun2_1;
    public GameObject qiangtingdun2_2;
    public GameObject qiangtingdun3_1;
    //长矛剑气
    public GameObject qiangjianqi;
    //换枪的特效
    public GameObject huanqiang;
    //大剑攻击
    public GameObject dajiangongji1;
    public GameObject chentu_qianggongji2;
    public GameObject chentu_dajiangongji1;
    public GameObject chentu_dajiangongji2;
    public GameObject chentu_dajiangongji3;
    public GameObject chentu_dajianxuli;
    public GameObject dajiangongji1target;
    //大剑横扫
    public GameObject dajiangongji3;
    public GameObject dajiangongji3target;
    //大剑中攻击
    public GameObject dajianzhonggongji1;
    public GameObject dajianzhonggongji2;
    public GameObject dajianzhonggongji2xuli;
    public GameObject dajianzhonggongji2target;
    public GameObject dajianzhonggongji3;
    public GameObject dajianzhonggongji3_1;
    //大剑盾牌
    public GameObject dajiantingdun1_1;
    public GameObject dajiantingdun1_1xuli;
    public GameObject dajiantingdun1_1target;
    public GameObject dajiantingdun2;
    public GameObject dajiantingdun2_xuli1;
    public GameObject dajiantingdun2_xuli2;
    //大剑旋风斩
    public GameObject dajianxuanfengzhan;
    public GameObject dajianxuanfengzhan_black1;
    public GameObject dajianxuanfengzhan_black2;
    //大剑防御反击
    public GameObject dajianfangfan;
    public GameObject dajianfangfantishi1;
    //枪的防御反击
    public GameObject qiangfangfan;
    //花之舞的组合技-治疗粒子
    private GameObject lianhua;
    //游人星夜-枪-草的
    public GameObject shuangchi_zuhe4;
    //死者再三-字粒子
    public GameObject shuangchi_zuhe1;
    //倾便星的剑（弱的）
    private GameObject qingbianxing;
    //中的剑
    public GameObject zhongbianxing;
    //枪的远程攻击的位置
    private GameObject fangli_yuancheng;
    //怒吼
    private GameObject nuhou;
    private GameObject dazhaoccc;

    void Start()
    {
        // The timer is static, so every instance that starts puts the shared value back to -10,
        // including instances started after another one has changed it.
        biangoutimeccc = -10;
        //幽魂的设置
        if (this.gameObject.name == "fj")
        {
            if (Ghost == null)
            {
                Ghost = Resources.Load("texiao/fj_Ghost") as GameObject;
            }
            // Spawning at this object's position and rotation and then parenting keeps the ghost
            // aligned with the character, because setting transform.parent preserves the world
            // pose, and from then on it moves with the character. The prefab must carry a Phantom
            // component, otherwise the next line throws a NullReferenceException.
            ghostcc = Instantiate(Ghost, this.gameObject.transform.position, this.gameObject.transform.rotation);
            ghostcc.transform.parent = this.gameObject.transform;
            ghostcc.GetComponent<Phantom>().MainModel = this.gameObject;
        }
        //陶芬大招的动态模型
        if (Ghost_dazhao == null)
        {
            Ghost_dazhao = Resources.Load("texiao/lh_Ghost") as GameObject;
        }
        ghostcc_dazhao = Instantiate(Ghost_dazhao, this.gameObject.transform.position, this.gameObject.transform.rotation);
        ghostcc_dazhao.transform.parent = this.gameObject.transform;
        //钢铁盾牌的设置----（防御的时候出现倒影）
        tingduncaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
        tingduncaizhi1.SetActive(false);
        //大剑防御的时候震动的效果
        dajianfangfantishi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
        dajianfangfantishi1.SetActive(false);
        //陈的大招
        chenturun_tu = Resources.Load("texiao/runchentu") as GameObject;
        chentutiao_tu = Resources.Load("texiao/tiaochentu") as GameObject;
        chenturun_shui = Resources.Load("texiao/run_water") as GameObject;
        chentutiao_shui = Resources.Load("texiao/tiao_water") as GameObject;
        chenturun_cao = Resources.Load("texiao/runchentu_small") as GameObject;
        chentutiao_cao = Resources.Load("texiao/tiaochentu_small") as GameObject;
        //怒吼的特效
        nuhou = Resources.Load("texiaonew/shixue_nuhou") as GameObject;
        //陶芬剑圣的大招
        zhouyinjiguang = Resources.Load("texiaonew/shixueyin_jiguang") as GameObject;
        zhouyinyunshi = Resources.Load("texiaonew/shixueyin_yunshi") as GameObject;
        zhouyinxishou = Resources.Load("texiaonew/shixueyin_xishou") as GameObject;
        //枪的远程攻击的武器
        fangli_yuancheng = Resources.Load("texiaonew/fangli_yuancheng_zhujue") as GameObject;
        //花之舞的组合技
        lianhua = Resources.Load("texiaonew/dimian_lianhua_ziji") as GameObject;
        //倾便星的剑
        qingbianxing = Resources.Load("texiaonew/qingbianxing") as GameObject;
        //中的剑
        zhongbianxing = Resources.Load("texiaonew/zhongbianxing") as GameObject;
        //死者再三-字粒子
        shuangchi_zuhe1 = Resources.Load("texiaonew/shuangchi_zuhe1") as GameObject;
        shuangchi_zuhe4 = Resources.Load("texiaonew/shuangchi_zuhe4") as GameObject;
        //分身的，就只有一个分身，其他的隐藏，特效比较多
        if (this.gameObject.GetComponent<caozuo_nan1>().zhonglei == 2)
        {
            shunyi1.SetActive(false);
            shunyi2.SetActive(false);
            shunyi3.SetActive(false);
            shunyi4.GetComponent<SkinnedMeshRenderer>().enabled = false;
            shunyi5.SetActive(false);
            shunyi6.SetActive(false);
            shunyi7.SetActive(false);
            shunyi8.GetComponent<SkinnedMeshRenderer>().enabled = false;
            // cloth_cc is optional on shunyi8, and the check avoids a null access when it is
            // absent.
            if (shunyi8.GetComponent<cloth_cc>()) {
                shunyi8.GetComponent<cloth_cc>().enabled=false;
            }
            shunyi9.SetActive(false);
            shunyi10.SetActive(false);
            shunyi11.SetActive(false);
            shunyipeishi_tou.SetActive(false);
            shunyipeishi_yao.SetActive(false);
            shunyipeishi_jiao.SetActive(false);
            shunyipeishi_zuobi.SetActive(false);
            shunyipeishi_youbi.SetActive(false);
            shunyiyingzi.SetActive(false);
        }
        //boss的设置
        zhouyin_yanshizhadanbmmm = Resources.Load("texiao/yanshizhadan_bmmm") as GameObject;
        //掉落的剑的爆炸效果
        yanshizhadan = Resources.Load("texiao/yanshizhadan_jianqi") as GameObject;
    }

    //长枪的时候防御的时候的提示内容
    int tingdunpd = 0; float tdtexiaotime = 0;
    void tingduntishi()
    {
        // Each call adds three times the frame time, so with one call per frame the fade-in lasts
        // about a third of a second and the fade-out another third. Lerp with t = deltaTime*10
        // closes a fixed share of the remaining gap on each call: at deltaTime 0.02, t is 0.2 and
        // alpha goes 0, 0.12, 0.216 toward 0.6.
        tdtexiaotime = tdtexiaotime + Time.deltaTime * 3;
        if (tdtexiaotime < 1)
        {
            tingduncaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(tingduncaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.6f, Time.deltaTime * 10));
            tingduncaizhi1.SetActive(true);
        }
        else if (tdtexiaotime > 1 && tdtexiaotime < 2)
        {
            tingduncaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(tingduncaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0f, Time.deltaTime * 9));
        }
        else
        {
            // Resetting the timer and flag lets the next sequence start again from the fade-in.
            // The object is switched off only here, so during the fade-out it stays active while
            // its alpha falls toward 0.
            tdtexiaotime = 0;
            tingduncaizhi1.SetActive(false);
            tingdunpd = 0;
        }
    }
    //大剑的时候防御的时候的提示内容
    int dajiantingdunpd = 0; float dajiantdtexiaotime = 0;
    void dajiantingduntishi()
    {
        // Same three-phase pattern as tingduntishi, but adding four times the frame time makes
        // each phase about a quarter of a second with one call per frame, and the fade-in target
        // is 0.86.
        dajiantdtexiaotime = dajiantdtexiaotime + Time.deltaTime * 4;
        if (dajiantdtexiaotime < 1)
        {
            dajianfangfantishi1.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(dajianfangfantishi1.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.86f, Time.deltaTime * 10));
            dajianfangfantishi1.SetActive(true);
        }
        else if (dajiantdtexiaotime > 1 && dajiantdtexiaotime < 2)
        {
            dajianfangfantishi1.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(dajianfangfantishi1.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0f, Time.deltaTime * 9));
        }
        else
        {
            // Clearing the timer and flag mirrors the shield version, so the big-sword hint can be
            // replayed from the start.
            dajiantdtexiaotime = 0;
            dajianfangfantishi1.SetActive(false);
            dajiantingdunpd = 0;
        }
    }
    //剑无法攻击时在旁边爆炸的效果
    Quaternion cc = new Quaternion();
    public void yanshizhadanbmmm()
    {
        Vector3 eulerAngles = transform.rotation.eulerAngles;
        // Adding 180 degrees about Y turns the explosion to face away from the character's facing;
        // for a character at yaw 30 the explosion spawns at yaw 210.
        eulerAngles = eulerAngles + new Vector3(0, 180, 0);
        cc.eulerAngles = eulerAngles;
        // The explosion is placed 0.15 above the marker's current position. The position of an
        // inactive object can still be read, so calls made after the marker is hidden spawn at the
        // same spot.
        GameObject aa = Instantiate(zhouyin_yanshizhadanbmmm, zhouyin_yanshizhadan.transform.position + new Vector3(0, 0.15f, 0), cc);
        zhouyin_yanshizhadan.SetActive(false);
    }
    //------------新加控制变身还原下的时间控制-----------
    //一个判断--最后下落的特效
    public static bool bianshenhuanyuanpd = false;
    //还原的时间
    public static float biangoutimeccc = -10;
    //变身的大招，多少时间开始出现特效骨架
    bool biangoutexiaopd = false; float biangouyanshi = 0;
    Collider[] colliders;
    //周瑾的特效设置
    //周瑾暂停的气流特效
    public GameObject zhouyin_zanting_xj;
    public GameObject zhouyin_zanting_qiliu;
    //周瑾-陶芬剑士-的剑绕身体旋转，然后拍打
    public GameObject zhouyin_xj;
    public GameObject zhouyin_xjtarget;
    //周瑾-陶芬剑士-召唤分身,分身先出现，然后敌人的还击对准分身,
    public GameObject zhouyin_fenshen;
    //----------陶芬关卡判定---------->
    //陶芬剑士的武器斩击目标
    public GameObject fangli_wuqitarget;
    //陶芬剑士的瞬移招部位光效
    public GameObject fangli_shunyi;
    public GameObject fangli_shunyihudie;
    //多人玩家的开花类型(电流的花也一样)
    float kaihuatime = 0;
    public GameObject fangli_dimiankaihua;
    //枪的地面的远程攻击
    public GameObject fangli_pugong;
    public GameObject fangli_pugong_big;
    //枪的下劈攻击
    public GameObject fangli_xuligongji;
    public GameObject fangli_xiapi;
    //枪的组合技的部分
    public GameObject fangli_zuhe1;
    //攻击目标
    public GameObject fangli_zuhe2_1target;
    /// <summary>
    /// Eight numbered target slots, 1 through 8, all public with no default value.
    /// </summary>
    public GameObject fangli_zuhe2_2target;
    public GameObject fangli_zuhe2_3target;
    public GameObject fangli_zuhe2_4target;
    public GameObject fangli_zuhe2_5target;
    public GameObject fangli_zuhe2_6target;
    public GameObject fangli_zuhe2_7target;
    public GameObject fangli_zuhe2_8target;
    //枪-翅膀
    public GameObject fangli_chibang;
    //<----------陶芬关卡判定----------
}
