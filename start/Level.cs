// The program's start: the builders of the first story level (the prologue sence_xu) and of the in-game UI scene (_ui_all).
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;
using ralretix;

namespace Start
{
    public static partial class Scenes
    {
        static bool artHooked;

        /// <summary>
        /// Placeholder art: a model asset named "model@clip" (how the scripts load single clips,
        /// e.g. "dongzuo/zhujuenew/fangjin@najianpao") comes with an Animation holding that clip.
        /// </summary>
        static void HookArt()
        {
            if (!artHooked) Resources.onPlaceholder += (path, asset) =>
            {
                var go = asset as GameObject;
                int at = path.LastIndexOf('@');
                if (go == null || at < 0) return;
                string clip = path.Substring(at + 1);
                // The engine stand-in may have given it its 1 s clip already: that clip takes the length.
                var anim = go.GetComponent<Animation>();
                if (anim != null && anim.clip != null) { anim.clip.length = Clips.Length(clip); return; }
                if (anim == null) anim = go.AddComponent<Animation>();
                anim.clip = new AnimationClip(clip, Clips.Length(clip));
                anim.AddClip(anim.clip, clip);
            };
            artHooked = true;
            // The hero's ghost effect (PersonEffect_nan1 loads it): the Phantom script and its three phantom models.
            Resources.RegisterPrefab("texiao/fj_Ghost", go =>
            {
                var phantom = go.AddComponent<Phantom>();
                phantom.maxNum = 3;
                phantom.Phantom_01 = Model("Phantom_01", go.transform);
                phantom.Phantom_02 = Model("Phantom_02", go.transform);
                phantom.Phantom_03 = Model("Phantom_03", go.transform);
            });
        }

        static GameObject soundPrefab;

        /// <summary>The prefab a fighter's sound script spawns for each sound: an AudioSource that fades out with the clip (yinxiaoover).</summary>
        static GameObject Sound()
        {
            if (soundPrefab == null)
                soundPrefab = Resources.RegisterPrefab("prefab/yinxiao", go =>
                {
                    go.AddComponent<AudioSource>();
                    go.AddComponent<yinxiaoover>();
                });
            return soundPrefab;
        }

        /// <summary>A model without art: an object with a skinned mesh renderer and its material, and an Animation.</summary>
        static GameObject Model(string name, Transform parent)
        {
            var go = Kit.Go(name, parent);
            go.AddComponent<SkinnedMeshRenderer>().material = new Material(Shader.Find("Standard"));
            go.AddComponent<Animation>();
            return go;
        }

        /// <summary>
        /// The prologue a new game starts in: the hero nan1 ("fj") with his scripts, controller,
        /// animation and weapon trigger; a save lamp; one group ("guai") holding one enemy Js that
        /// takes weapon hits and strikes back; the camera rig "target" (MouseLookcc) with the main
        /// camera; the scene state (zhuangtai, maincc) and the UI root (UI_chufa_new), which loads
        /// _ui_all on top.
        /// </summary>
        static void Prologue()
        {
            HookArt();
            GameObject rig;
            var hero = HeroAndCamera(out rig);
            SaveLamp(new Vector3(0f, 0f, 1.5f));
            EnemyGroup(hero, rig, new Vector3(0f, 0f, 20f));
            GameUiRoot();
        }

        /// <summary>
        /// A save lamp (cundang_deng: E near it, the hero prays; it saves the prologue as the stage a
        /// defeat reloads) with its effects.
        /// </summary>
        static void SaveLamp(Vector3 at)
        {
            var lamp = Kit.Go("cundang_deng", at).AddComponent<cundang_deng>();
            lamp.cjname = "sence_xu";
            lamp.pohuai = Kit.Go("pohuai", lamp.transform);
            lamp.texiao = Kit.Go("texiao", lamp.transform);
            lamp.texiao.AddComponent<Light>();
            lamp.texiao.AddComponent<AudioSource>();
            lamp.texiao1 = Kit.Go("texiao1", lamp.transform);
            lamp.texiao1.AddComponent<ParticleSystem>();
            lamp.texiao2 = Kit.Go("texiao2", lamp.transform);
            lamp.texiao2.AddComponent<ParticleSystem>();
            lamp.texiao3 = Kit.Go("texiao3", lamp.transform);
            lamp.texiao3.AddComponent<Light>();
        }

        /// <summary>
        /// What each level holds: the hero nan1 ("fj") at the origin, the camera rig "target"
        /// (MouseLookcc) with the main camera on its offset holder and its image effects, and the
        /// scene state (zhuangtai, maincc).
        /// </summary>
        static GameObject HeroAndCamera(out GameObject rig)
        {
            rig = Kit.Go("target", new Vector3(0f, 0f, 0f));
            var hero = Hero(new Vector3(0f, 0f, 0f), rig.transform);

            var look = rig.AddComponent<MouseLookcc>();
            look.person = hero;
            look.xiangjipos1 = Kit.Go("xiangjipos1", new Vector3(0f, 3f, -5f), rig.transform);
            look.xiangjirot1 = Kit.Go("xiangjirot1", new Vector3(0f, 1.5f, 0f), rig.transform);
            // The keys steer the hero away from his target: the rig's point behind him, which turns with the camera.
            hero.GetComponent<PersonAnimation_nan1>().target = look.xiangjipos1.transform;
            // The camera's offset sits on a holder: CameraShake zeroes the camera's own local x and z.
            var cam = Kit.Go("Main Camera", Kit.Go("xiangji", new Vector3(0f, 0f, -6f), rig.transform).transform);
            cam.transform.localPosition = new Vector3(0f, 2.5f, 0f);
            cam.tag = "MainCamera";
            cam.AddComponent<Camera>();
            cam.AddComponent<AudioListener>();
            LevelState(cam);
            var main = Kit.Go("maincc").AddComponent<maincc>();
            main.nan1 = hero;
            return hero;
        }

        /// <summary>
        /// The scene state each level holds (zhuangtai, with the area script huamianshizhe_shixueyin)
        /// and the main camera's image effects and shakes that the scene's scripts switch.
        /// </summary>
        internal static void LevelState(GameObject cam)
        {
            cam.AddComponent<UnityStandardAssets.ImageEffects.MotionBlur>().enabled = false;
            cam.AddComponent<UnityStandardAssets.ImageEffects.SunShafts>();
            cam.AddComponent<AmplifyOcclusionEffect>();
            cam.AddComponent<BeautifyEffect.Beautify>();
            cam.AddComponent<CC_BrightnessContrastGamma>();
            cam.AddComponent<CC_HueSaturationValue>().enabled = false;
            cam.AddComponent<UnityStandardAssets.ImageEffects.ScreenOverlay>();
            // The shakes the hero's moves and hit reactions ask for (CameraShake1, CameraShake).
            cam.AddComponent<Thinksquirrel.CShake.CameraShake_new>();
            cam.AddComponent<CameraShake>();
            cam.AddComponent<CameraShake1>();
            var state = Kit.Go("zhuangtai");
            state.AddComponent<huamianshizhe_shixueyin>().camera_main = cam;
            state.AddComponent<zhuangtai>();
        }

        /// <summary>
        /// The level's UI root (UI_chufa_new, which loads _ui_all and opens the pause menu) with
        /// the equipment preview camera and its hero model; the pad's vibration (shoubing_shake)
        /// gives the input device the pause check reads.
        /// </summary>
        static void GameUiRoot()
        {
            var ui = Kit.Go("UI");
            ui.AddComponent<shoubing_shake>();
            var chufa = ui.AddComponent<UI_chufa_new>();
            var preview = Kit.Go("Camera_Ren_mirovio", ui.transform);
            preview.AddComponent<Camera>().enabled = false;
            Kit.Go("zhuangbei1new1_ui", preview.transform).AddComponent<zhungbei_ui_daijidh>();
            chufa.Camera_Ren_mirovio = preview;
        }

        static GameObject Hero(Vector3 at, Transform rig)
        {
            var fj = Kit.Go("fj", at, Kit.Go("zhujue").transform);
            fj.tag = "Player";
            var cc = fj.AddComponent<CharacterController>();
            cc.height = 2f;
            cc.radius = 0.3f;
            cc.center = new Vector3(0f, 1f, 0f);
            Kit.AddClips(fj.AddComponent<Animation>(), Clips.Hero);
            fj.AddComponent<NavMeshAgent>();
            fj.AddComponent<AudioSource>();
            fj.AddComponent<LegAnimator>().enabled = false;
            var move = fj.AddComponent<PersonAnimation_nan1>();
            // The jump speed the hero's prefab sets (the script keeps Unity's 8). A Space press
            // starts tiaoyue at clip time 0.1 (caozuo_nan1); from there jump1 sets moveDirection.y =
            // jumpSpeed × 0.02 (the fixed step) × 2.13, 1.19, 0.47, 0.20 for about 4.3, 4.3, 8.6,
            // 4.3 frames at 60 fps (clip speed 0.85 × 0.818), each frame moved × 1/60 × zhuangtai.ysbs
            // 0.25, with no gravity while taking off: a lift of jumpSpeed × 0.0016, about 1 m at 600
            // (1.4 m from clip time 0, under the hero's height 2); the clip's own fall windows bring
            // him down by clip time 0.6 (jumpluodi).
            move.jumpSpeed = 600f;
            move.target = rig;
            move.target_xunlu = rig.gameObject;
            var attack = fj.AddComponent<PersonAttack_nan1>();
            var hit = fj.AddComponent<PersonHit_nan1>();
            var effect = fj.AddComponent<PersonEffect_nan1>();
            fj.AddComponent<caozuo_nan1>();
            fj.AddComponent<caozuo_nan1ai>().enabled = false;
            // The point the enemies aim at (found by name).
            Kit.Go("gongjimubiao", fj.transform).transform.localPosition = new Vector3(0f, 1.2f, 0f);

            var wuqi = Kit.Go("wuqi_nan1", fj.transform);
            wuqi.transform.localPosition = new Vector3(0f, 1f, 0.8f);
            var box = wuqi.AddComponent<BoxCollider>();
            box.isTrigger = true;
            box.size = new Vector3(0.3f, 0.3f, 1.2f);
            box.enabled = false;
            attack.wuqi = wuqi;
            // The female form's model ("fl"), the one fjwuqi 4 switches to.
            attack.fangli_model = Model("fl", fj.transform);
            attack.fangli_model.SetActive(false);
            // The weapon models the moves show and hide, and the moves' effects (fangjin_model, the
            // male form the female one switches back to, stays empty on the male form).
            Effects(attack, fj.transform, "fangjin_model");
            // Its hit sounds, the defeat overlay (fuhuo_ui) its death opens, and its hit and block
            // effects (the online opponents stay empty).
            hit.shoujiyinxiao = Kit.Go("shoujiyinxiao", fj.transform);
            hit.shoujiyinxiao.AddComponent<AudioSource>();
            hit.shoujiyinxiao.AddComponent<shouji_muisc>();
            hit.shoujiyinxiaopeiyin = Kit.Go("shoujiyinxiaopeiyin", fj.transform);
            hit.shoujiyinxiaopeiyin.AddComponent<AudioSource>();
            hit.shoujiyinxiaopeiyin.AddComponent<shouji_muiscpeiyin>();
            var overlay = Kit.Go("fuhuo_ui").AddComponent<fuhuo_ui>();
            overlay.hei = overlay.xt_fuhuodi = overlay.xt_fuhuo = overlay.xt_fuhuo1 = new Texture2D();
            hit.siwang = overlay.gameObject;
            Effects(hit, fj.transform, "Person_pk1", "Person_pk_hithe1", "die_target");
            Effects(effect, fj.transform, "Ghost", "Ghost_dazhao");
            return fj;
        }

        /// <summary>
        /// The effect objects a script's fields point at (particles, trails, afterimages, attach
        /// points; no art here): every empty GameObject field but <paramref name="except"/> gets
        /// an inactive child of that name with a renderer and its material.
        /// </summary>
        internal static void Effects(Component script, Transform parent, params string[] except)
        {
            foreach (var f in script.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public))
            {
                if (f.FieldType != typeof(GameObject) || f.GetValue(script) != null || System.Array.IndexOf(except, f.Name) >= 0) continue;
                var go = Kit.Go(f.Name, parent, false);
                go.AddComponent<MeshRenderer>().material = new Material(Shader.Find("Standard"));
                f.SetValue(script, go);
            }
        }

        static void EnemyGroup(GameObject hero, GameObject rig, Vector3 at)
        {
            var group = Kit.Go("guai", at);
            var g = group.AddComponent<guai>();
            group.AddComponent<lianjicc>();
            // The group's loot table (wupin.open rolls it when one of its enemies dies).
            group.AddComponent<wupin>().wupincc = new[] { Resources.Load<GameObject>("diaoluo/diaoluo_jiaxue"), Resources.Load<GameObject>("diaoluo/diaoluo_nuqi") };
            g.nojishi = true;
            g.zhixiang = Kit.Go("zhixiang", group.transform);
            g.zhixiangjuli = Kit.Go("zhixiangjuli", group.transform);
            g.zhuangqiang = Kit.Go("zhuangqiang", group.transform);
            g.zhuangqiang.AddComponent<MeshRenderer>();
            g.zhuangqiang1 = Kit.Go("zhuangqiang1", group.transform);
            g.zhuangqiang1.AddComponent<MeshRenderer>();

            var js = Kit.Go("Js", group.transform);
            var cc = js.AddComponent<CharacterController>();
            cc.height = 2.1f;
            cc.radius = 0.3f;
            cc.center = new Vector3(0f, 1.05f, 0f);
            Kit.AddClips(js.AddComponent<Animation>(), Clips.Js);
            js.AddComponent<NavMeshAgent>();
            js.AddComponent<AudioSource>();
            var ai = js.AddComponent<JsCaozuo>();
            ai.target = hero.transform;
            // The base interval between its swings, in seconds (0 would start the next swing the
            // frame the last one ends, before its clip has rewound).
            ai.cc = 1f;
            var ja = js.AddComponent<JsAnimation>();
            ja.target = hero.transform;
            ja.body = Kit.Go("body", js.transform);
            ja.body.AddComponent<SkinnedMeshRenderer>().material = new Material(Shader.Find("Standard"));
            var attack = js.AddComponent<JsAttack>();
            var hit = js.AddComponent<JsHit>();
            hit.nan1 = hero.transform;
            hit.xiangjitarget = rig;
            hit.qteanniu = Kit.Go("qteanniu", js.transform, false);
            // The essence orbs it lets out when it dies (jinghua_open loads the orb).
            hit.jingyuan = Kit.Go("jingyuan", group.transform);
            hit.jingyuan.AddComponent<jinghua_open>().jinghua_num = 3;
            // Its hit sound and its hit, block and death effects.
            hit.shoujiyinxiao = Kit.Go("shoujiyinxiao", js.transform);
            hit.shoujiyinxiao.AddComponent<AudioSource>();
            hit.shoujiyinxiao.AddComponent<shouji_muisc>();
            hit.xueji3 = Kit.Go("xueji3", js.transform, false);
            hit.xueji3.AddComponent<xueji1>();
            Effects(hit, js.transform, "wupin", "shuaguai", "jian_dingshen");
            js.AddComponent<xuetiao_js_dao>();
            var music = js.AddComponent<Jsmuisc>();
            music.ren = js;
            music.yinxiao = Sound();
            music.puji1 = new AudioClip();
            music.puji2 = new AudioClip();
            music.puji1_yin = new AudioClip();
            music.puji2_yin = new AudioClip();
            // Its hand: the heroes' hit scripts know this weapon by the name "Point05" and reach the
            // enemy through HouziQuantou.guai.
            var wuqi = Kit.Go("Point05", js.transform);
            wuqi.AddComponent<HouziQuantou>().guai = js;
            wuqi.transform.localPosition = new Vector3(0f, 1f, 0.8f);
            var box = wuqi.AddComponent<BoxCollider>();
            box.isTrigger = true;
            box.size = new Vector3(0.3f, 0.3f, 1.2f);
            box.enabled = false;
            attack.wuqi = wuqi;
            g.houzi = new[] { js };
        }

        /// <summary>
        /// The in-game UI scene (loaded on top of a level): the message box, GameMgr with the
        /// gamer card, the pause menu (UI_Menu, buttons 0-7 open the game's screens: character,
        /// equipment, weapon skills, runes, items, achievements, bestiary, settings; 8 quits to the
        /// title) and the shop a save stone opens.
        /// </summary>
        static void InGameUi()
        {
            InputMgr();
            var canvas = Kit.Canvas("Canvas_ui_all").transform;
            MessageBox(canvas);
            var gm = Kit.Go("GameMgr").AddComponent<GameMgr>();
            gm.imgBg = Kit.Image("imgBg", canvas, Color.black, false);
            gm.ui_gamerMsg = GamerMsg(canvas);

            var menuGo = Kit.Ui("UI_Menu", canvas, false);
            var menu = menuGo.AddComponent<UI_Menu>();
            menu.btnsRoot = Kit.Ui("Btns", menuGo.transform).transform;
            string[] captions = { "Character", "Equipment", "Weapon skills", "Runes", "Items", "Achievements", "Bestiary", "Settings", "Quit" };
            var buttons = new Button[captions.Length];
            for (int i = 0; i < captions.Length; i++)
            {
                int index = i;
                buttons[i] = Kit.Button("Btn_Menu_" + i, menu.btnsRoot, captions[i], () => menu.BtnDown(index), -60f * i);
            }
            menu.imgBtnSelected = Kit.Selection(menuGo.transform);
            menu.txtBtnEquipTag = Kit.Label("txtTag", buttons[1].transform, "");
            menu.txtBtnWeaponTag = Kit.Label("txtTag", buttons[2].transform, "");
            menu.txtBtnRuneTag = Kit.Label("txtTag", buttons[3].transform, "");
            menu.txtBtnAchieveTag = Kit.Label("txtTag", buttons[5].transform, "");
            menu.txtBtnIntroTag = Kit.Label("txtTag", buttons[6].transform, "");
            menu.UIs = new UI_Navigate[] { CharacterScreen(canvas), EquipmentScreen(canvas), WeaponSkillScreen(canvas), RuneScreen(canvas), ItemScreen(canvas), AchievementScreen(canvas), BestiaryScreen(canvas), SettingMenu(canvas) };
            gm.mainMenu = menu;
            gm.shop = ShopScreen(canvas);
            MiniGames(gm, canvas);
        }
    }
}
