// The program's start: the online scenes (log-in, lobby, room, the protect-Li game) and the master and zone server stand-ins they talk to.
using System;
using System.Reflection;
using MasterServerKit;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Networking;
using UnityEngine.UI;
using ralretix;

namespace Start
{
    /// <summary>
    /// The game's missing server processes, in this process: the master server (on the port of
    /// MSK_MASTER_PORT, default 8000, at all the machine's addresses: the LAN lobby's Create room
    /// starts it on that port again, and the other LAN players reach it at the address its room
    /// broadcasts from) and, on 127.0.0.1, one zone server, "HHHT1" (the zone the lobby names
    /// first), which makes each room's game server here: a MyGameServer with the server's
    /// net-game state (DataInServer), on the NetworkManager of the online scenes (so the player
    /// who makes a room is its host).
    /// </summary>
    public static class OnlineServers
    {
        public const string Ip = "127.0.0.1";
        public const string ZoneName = "HHHT1";

        /// <summary>True if the master server listens (a failure is logged and online play then reports it cannot connect).</summary>
        public static bool Start()
        {
            int port = KitSettings.MasterServerPort;
            bool ok;
            try { ok = MasterServer.Start(port, "0.0.0.0"); }
            catch (Exception e) { Debug.LogWarning("master server not started on port " + port + ": " + e.Message); return false; }
            if (!ok)
            {
                Debug.LogWarning("master server not started on port " + port);
                return false;
            }
            ZoneServer.buildGameServer = Scenes.GameServer;
            ZoneServer.Start(Ip, ZoneName, Ip, port);
            return true;
        }

        public static void Stop()
        {
            ZoneServer.Stop();
            MasterServer.Stop();
        }
    }

    public static partial class Scenes
    {
        static GameObject playerSyncPrefab, enemySyncPrefab;

        /// <summary>
        /// The networked prefabs (DataForSync, with the NetworkTransform that carries the place its
        /// owner gives it to the other clients): the one each player gets, and the one the host
        /// spawns for an enemy.
        /// </summary>
        static void SyncPrefabs()
        {
            if (!playerSyncPrefab) playerSyncPrefab = Resources.RegisterPrefab("prefab/DataForSync_player", go => SyncObject(go, true));
            if (!enemySyncPrefab) enemySyncPrefab = Resources.RegisterPrefab("prefab/DataForSync_enemy", go => SyncObject(go, false));
        }

        static void SyncObject(GameObject go, bool isPlayer)
        {
            go.AddComponent<DataForSync>().isPlayerOrEnemy = isPlayer;
            go.AddComponent<NetworkTransform>();
        }

        /// <summary>A room's game server (what the zone server starts): MyGameServer and DataInServer with the enemy prefab.</summary>
        internal static GameObject GameServer()
        {
            SyncPrefabs();
            var go = new GameObject("GameServer");
            go.AddComponent<MyGameServer>();
            go.AddComponent<DataInServer>().dataForSync_enemyPrefab = enemySyncPrefab;
            return go;
        }

        // A private [SerializeField] a scene sets.
        static void SetField(object target, string name, object value)
            => target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(target, value);

        static Transform UiScene(string canvasName)
        {
            Kit.Go("Main Camera").AddComponent<Camera>().tag = "MainCamera";
            Kit.Go("EventSystem").AddComponent<EventSystem>();
            InputMgr();
            var canvas = Kit.Canvas(canvasName).transform;
            MessageBox(canvas);
            // Master Server Kit's alert window: its OK button, shown while an alert is open.
            var alert = Kit.Ui(AlertDialog.WindowName, canvas, false);
            Kit.Button("Btn_AlertOK", alert.transform, "OK", AlertDialog.OnButtonPressed);
            WindowManager.Instance.windowObjects[AlertDialog.WindowName] = alert;
            return canvas;
        }

        static InputField InputBox(string name, Transform parent)
        {
            return Kit.Ui(name, parent).AddComponent<InputField>();
        }

        static Dropdown DropdownBox(string name, Transform parent)
        {
            var dropdown = Kit.Ui(name, parent).AddComponent<Dropdown>();
            dropdown.captionText = Kit.Label("Label", dropdown.transform, "");
            return dropdown;
        }

        /// <summary>
        /// The online start (UI_StartNet): the client API (MyClientApi, with MyPing) and the
        /// NetworkManager (player prefab, enemy prefab, room and lobby scenes), both off until
        /// online play starts; the name box (filled with "steamId,name" from Steam), the
        /// "this machine" toggle, the menu (UI_NetGameMenu: 0 online game, 1 LAN game, 2 back to
        /// the title), the spinner (UI_Lan_Loading) and the LAN panel (LanLobby).
        /// </summary>
        static void NetStart()
        {
            var canvas = UiScene("Canvas");
            SyncPrefabs();

            var apiGo = Kit.Go("MyClientApi", null, false);
            var api = apiGo.AddComponent<MyClientApi>();
            api.useNetworkManager = true;
            apiGo.AddComponent<MyPing>();

            var nm = Kit.Go("NetworkManager", null, false).AddComponent<NetworkManager>();
            nm.playerPrefab = playerSyncPrefab;
            nm.spawnPrefabs.Add(enemySyncPrefab);
            nm.onlineScene = "_GameClient_Room";
            nm.offlineScene = "_GameClient_Lobby";

            var go = Kit.Ui("UI_StartNet", canvas);
            var startNet = go.AddComponent<UI_StartNet>();
            SetField(startNet, "networkMgr", nm);
            SetField(startNet, "myClientAPI", api);
            var panelStart = Kit.Ui("PanelStart", go.transform);
            startNet.rtPanelStart = (RectTransform)panelStart.transform;
            Kit.Label("txtTitle", panelStart.transform, "Online");
            Kit.Label("txtName", panelStart.transform, "Name");
            startNet.inputName = InputBox("InputName", panelStart.transform);
            startNet.toggleUseLocalIp = Kit.Ui("ToggleUseLocalIp", panelStart.transform).AddComponent<Toggle>();
            Kit.Label("Label", startNet.toggleUseLocalIp.transform, "Server on this machine");

            var menu = Menu<UI_NetGameMenu>("NetGameMenu", panelStart.transform, new[] { "Online game", "LAN game", "Back" });
            // Entry 2 is the menu's own "back to the title" (OnClick 2), not a plain back.
            menu.bLastBtnIsBack = false;
            menu.btnsRoot.GetChild(1).GetComponent<Button>().onClick.AddListener(startNet.BtnStartLan);
            startNet.ui_netMenu = menu;

            // The spinner (kept across scenes): child 0 shows while a connection is under way.
            var spinner = Kit.Canvas("UI_Lan_Loading").gameObject.AddComponent<UI_Lan_Loading>();
            Kit.Image("imgLoading", spinner.transform, Color.white, false);

            startNet.rtPanelLan = LanLobby(go.transform);
        }

        /// <summary>
        /// The lobby (UI_Lobby): the room list (each room a MyMatchBtn made from the match button
        /// prefab), the buttons create room, join a random room, invade a game, join a room by
        /// name, refresh and back; the create/join window (UI_CreateGame: room name, password,
        /// and, for a new room, the server, the mode and "allow invasion").
        /// </summary>
        static void Lobby()
        {
            var canvas = UiScene("Canvas");
            var go = Kit.Ui("UI_Lobby", canvas);
            var lobby = go.AddComponent<UI_Lobby>();
            Kit.Label("txtTitle", go.transform, "Lobby");
            lobby.serverInfo = Kit.Ui("ServerInfo", go.transform).AddComponent<UI_ServerInfo>();
            lobby.inputZoneName = InputBox("InputZoneName", go.transform);
            lobby.inputCreateCount = InputBox("InputCreateCount", go.transform);
            lobby.tfScrollContent = MatchList(go.transform);
            lobby.matchButtonPrefab = MatchButtonPrefab();

            var btns = Kit.Ui("Btns", go.transform).transform;
            Kit.Button("Btn_CreateRoom", btns, "Create room", lobby.Btn_CreateRoom, 0f);
            Kit.Button("Btn_JoinRandomRoom", btns, "Join a random room", lobby.Btn_JoinRandomRoom, -60f);
            Kit.Button("Btn_InvadeRandomRoom", btns, "Invade a game", lobby.Btn_InvadeRandomRoom, -120f);
            Kit.Button("Btn_JoinAssignedRoom", btns, "Join a room by name", lobby.Btn_JoinAssignedRoom, -180f);
            Kit.Button("Btn_FindRooms", btns, "Refresh", lobby.Btn_FindRooms_gamers, -240f);
            Kit.Button("Btn_LobbyBack", btns, "Back", lobby.BtnBack, -300f);

            lobby.ui_CreateGame = CreateGame(canvas);
        }

        /// <summary>
        /// The LAN panel (UI_LanLobby_msk): create room, find room (the rooms heard by broadcast,
        /// each a match button), back; its DiscoveryCtr with Net_discovery is the one the lobby
        /// finds (DiscoveryCtr.Instance).
        /// </summary>
        static RectTransform LanLobby(Transform parent)
        {
            var panelLan = Kit.Ui("PanelLan", parent, false);
            panelLan.AddComponent<Net_discovery>();
            panelLan.AddComponent<DiscoveryCtr>();
            var lan = panelLan.AddComponent<UI_LanLobby_msk>();
            lan.btnCreateGame = Kit.Button("Btn_CreateLanRoom", panelLan.transform, "Create room", null);
            lan.btnFindRoom = Kit.Button("Btn_FindLanRoom", panelLan.transform, "Find room", null, -60f);
            lan.btnBack = Kit.Button("Btn_LanBack", panelLan.transform, "Back", null, -120f);
            lan.tfScrollContent = MatchList(panelLan.transform);
            lan.matchButtonPrefab = MatchButtonPrefab();
            return (RectTransform)panelLan.transform;
        }

        /// <summary>A scroll view; its content holds the match buttons.</summary>
        static Transform MatchList(Transform parent)
        {
            var scroll = Kit.Ui("Scroll View", parent).AddComponent<ScrollRect>();
            var viewport = Kit.Ui("Viewport", scroll.transform);
            var content = Kit.Ui("Content", viewport.transform);
            scroll.content = (RectTransform)content.transform;
            return content.transform;
        }

        /// <summary>The match button (MyMatchBtn) a room list shows for each room.</summary>
        static GameObject MatchButtonPrefab()
        {
            return Resources.RegisterPrefab("prefab/MatchBtn", cell =>
            {
                cell.AddComponent<RectTransform>().sizeDelta = new Vector2(800f, 60f);
                cell.AddComponent<Image>();
                var button = cell.AddComponent<Button>();
                var match = cell.AddComponent<MyMatchBtn>();
                match.txtIndex = Kit.Label("txtIndex", cell.transform, "");
                match.labelTop = Kit.Label("labelTop", cell.transform, "");
                match.labelBottom = Kit.Label("labelBottom", cell.transform, "");
                match.txtGameMode = Kit.Label("txtGameMode", cell.transform, "");
                match.txtPlaying = Kit.Label("txtPlaying", cell.transform, "");
                match.txtPing = Kit.Label("txtPing", cell.transform, "");
                match.lockImage = Kit.Image("imgLock", cell.transform, Color.white);
                button.onClick.AddListener(match.OnButtonPressed);
            });
        }

        static UI_CreateGame CreateGame(Transform canvas)
        {
            var go = Kit.Ui("UI_CreateGame", canvas);
            var create = go.AddComponent<UI_CreateGame>();
            create.txtTitle = Kit.Label("txtTitle", go.transform, "");
            Kit.Label("txtRoomName", go.transform, "Room name");
            create.roomNameInput = InputBox("InputRoomName", go.transform);
            Kit.Label("txtPassword", go.transform, "Password");
            create.passwordInputField = InputBox("InputPassword", go.transform);
            var onlyForCreate = Kit.Ui("OnlyForCreate", go.transform);
            create.tfOnlyForCreate = onlyForCreate.transform;
            Kit.Label("txtServer", onlyForCreate.transform, "Server");
            create.dropdown = DropdownBox("DropdownServer", onlyForCreate.transform);
            Kit.Label("txtMode", onlyForCreate.transform, "Mode");
            create.dropdownMode = DropdownBox("DropdownMode", onlyForCreate.transform);
            create.toggleAllowedInvade = Kit.Ui("ToggleAllowInvade", onlyForCreate.transform).AddComponent<Toggle>();
            Kit.Label("Label", create.toggleAllowedInvade.transform, "Allow invasion");
            Kit.Button("Btn_CreateOrJoin", go.transform, "OK", create.Btn_CreateOrJoin);
            Kit.Button("Btn_CreateGameClose", go.transform, "Close", create.OnCloseButtonPressed, -60f);
            return create;
        }

        /// <summary>
        /// The room (UI_Room): its name, four player slots (name, Steam avatar, kick button; the
        /// mode shows two or three), the host's start button, back, and the room chat (its text,
        /// input field and send button), with the DiscoveryCtr that broadcasts a LAN room; NetMgr
        /// (its player sync object finds it here; no hero in the room).
        /// </summary>
        static void Room()
        {
            var canvas = UiScene("Canvas");
            Kit.Go("NetMgr").AddComponent<NetMgr>().arrItems = new GameObject[0];

            var go = Kit.Ui("UI_Room", canvas);
            go.AddComponent<Net_discovery>();
            go.AddComponent<DiscoveryCtr>();
            var room = go.AddComponent<UI_Room>();
            room.txtRoomName = Kit.Label("txtRoomName", go.transform, "");
            room.tfPlayerUI_root = Kit.Ui("Players", go.transform).transform;
            room.txtPlayerNames = new Text[4];
            room.avatars = new SteamAvatar[4];
            room.btnKick = new GameObject[4];
            for (int i = 0; i < 4; i++)
            {
                int index = i;
                var slot = Kit.Ui("Player" + i, room.tfPlayerUI_root);
                room.txtPlayerNames[i] = Kit.Label("txtName", slot.transform, "");
                room.avatars[i] = Kit.Ui("avatar", slot.transform).AddComponent<SteamAvatar>();
                room.btnKick[i] = Kit.Button("Btn_Kick" + i, slot.transform, "Kick", () => room.Btn_Kick(index)).gameObject;
            }
            room.btnStart = Kit.Button("Btn_Start", go.transform, "Start", room.Btn_Start, -300f).gameObject;
            Kit.Button("Btn_RoomBack", go.transform, "Back", room.Btn_Back, -360f);
            var chat = room.chatDialog = Kit.Ui("ChatDialog", go.transform).AddComponent<ChatDialog>();
            chat.chatText = Kit.Label("txtChat", chat.transform, "");
            var input = InputBox("InputChat", chat.transform);
            Kit.Button("Btn_ChatSend", chat.transform, "Send", () => chat.OnSendButtonPressed(input.text), -60f);
        }

        /// <summary>
        /// The protect-Li game (mode 1, the room's default): the hero and camera of a level, the
        /// copies of the other players' heroes (three and the invader's; each shows its name), the
        /// enemy root (EnemyContainer, no enemies here), a push door that opens over the network
        /// (tuimen, lianwang), NetMgr with its item list (the door), Network_forMirovio with the
        /// opening air wall, the invasion switch (Network_ruqin), UI_netGame (back to the lobby),
        /// the voice chat root (MyGME), and the level's UI root, which loads _ui_all.
        /// </summary>
        static void NetGame()
        {
            HookArt();
            InputMgr();
            GameObject rig;
            var hero = HeroAndCamera(out rig);
            // The model's default clip, playing from the start (the sync object reads the clip playing).
            hero.GetComponent<Animation>().Play("beiwuqi_daiji");
            var cam = Camera.main.gameObject;
            cam.AddComponent<Thinksquirrel.CShake.CameraShake_new>();
            cam.AddComponent<CameraShake>();

            var others = new GameObject[4];
            for (int i = 0; i < others.Length; i++)
                others[i] = OtherHero(new Vector3(2f * (i + 1), 0f, -2f), rig.transform);
            var enemies = Kit.Go("guai_net");
            enemies.AddComponent<EnemyContainer>().goEnemies = new GameObject[0];
            var door = Door(hero, new Vector3(0f, 0f, 1.5f));

            // Before NetMgr: MyGME's Start gives NetMgr the callback (Act_OnCheckGamerCount) that
            // NetMgr's Start calls with the number of players, which starts voice chat.
            Kit.Go("MyGME").AddComponent<MyGME>();
            var mgr = Kit.Go("NetMgr").AddComponent<NetMgr>();
            mgr.goPlayer = hero;
            mgr.goOther0 = others[0];
            mgr.goOther1 = others[1];
            mgr.goOther2 = others[2];
            mgr.goOtherInvader = others[3];
            mgr.tfEnemyRoot = enemies.transform;
            mgr.arrItems = new[] { door };

            var net = Kit.Go("Network_forMirovio").AddComponent<Network_forMirovio>();
            net.kaichang_kongqiqiang = Kit.Go("kaichang_kongqiqiang", new Vector3(0f, 0f, 3f));
            net.kaichang_kongqiqiang.AddComponent<BoxCollider>().size = new Vector3(10f, 4f, 0.5f);
            net.jiangdinandu = Kit.Go("jiangdinandu", null, false);
            net.netclose = new GameObject[0];
            net.fj_wanjia1 = others[0];
            net.fj_wanjia2 = others[1];
            net.fj_wanjia3 = others[2];

            // The invasion (Network_ruqin): the host's copy of an invader (fuqin_wanjia) and, for the
            // invader, the stick figure it plays as, the blood-palace group it joins and the level's
            // waves it stops (yadianna_guanqia, the goddess defence, whose waves are not built here).
            var ruqin = Kit.Go("Network_ruqin").AddComponent<Network_ruqin>();
            ruqin.fj = hero;
            ruqin.huochairen = Kit.Go("huochairen", hero.transform, false);
            ruqin.yadianna_guanqia = Kit.Go("yadianna_guanqia");
            ruqin.yadianna_guanqia.AddComponent<yadianna_guanqia>().enabled = false;
            ruqin.fuqin_wanjia = others[3];
            ruqin.guai_xuegong_1 = Kit.Go("guai_xuegong_1", null, false);

            var canvas = Kit.Canvas("Canvas_netGame");
            var ui = Kit.Go("UI_netGame", canvas.transform).AddComponent<UI_netGame>();
            ui.canvas = canvas;
            ui.txtHost = Kit.Label("txtHost", canvas.transform, "");
            ui.txtInfo = Kit.Label("txtInfo", canvas.transform, "");
            ui.cams = new[] { cam.GetComponent<Camera>() };
            Kit.Button("Btn_NetGameBack", canvas.transform, "Back to lobby", ui.BtnBack);

            GameUiRoot();
        }

        /// <summary>
        /// The copy of another player's hero (fj_wanjia): the hero's scripts, moved by what comes
        /// over the network (Person_lianwang_wanjia) rather than by the keys, with the player's name above it.
        /// </summary>
        static GameObject OtherHero(Vector3 at, Transform rig)
        {
            var go = Hero(at, rig);
            go.name = "fj_wanjia";
            go.GetComponent<caozuo_nan1>().enabled = false;
            go.AddComponent<Person_lianwang_wanjia>();
            Kit.Go("name", go.transform).AddComponent<TextMesh>();
            return go;
        }

        /// <summary>A push door (tuimen) that opens over the network: two leaves with their opening clips, dust, the camera zones it switches, its sound.</summary>
        static GameObject Door(GameObject hero, Vector3 at)
        {
            var go = Kit.Go("tuimen", at);
            go.AddComponent<MeshRenderer>();
            go.AddComponent<AudioSource>();
            var door = go.AddComponent<tuimen>();
            door.fj = hero;
            door.lianwang = true;
            door.zuomen = Leaf("zuomen", go.transform, "kaimenzuo");
            door.youmen = Leaf("youmen", go.transform, "kaimenyou");
            door.chentu = Kit.Go("chentu", go.transform);
            door.chentu.AddComponent<ParticleSystem>();
            door.tuimienxjupdate = Kit.Go("tuimienxjupdate", go.transform, false);
            door.butuimenxjupdate = Kit.Go("butuimenxjupdate", go.transform);
            door.qteanniu = Kit.Go("qteanniu", go.transform, false);
            return go;
        }

        static GameObject Leaf(string name, Transform parent, string clip)
        {
            var go = Kit.Go(name, parent);
            var anim = go.AddComponent<Animation>();
            anim.playAutomatically = false;
            anim.clip = new AnimationClip(clip, 3f);
            anim.AddClip(anim.clip, clip);
            return go;
        }
    }
}
