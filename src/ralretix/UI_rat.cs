/*
 * Runs the rat game's HUD and input on top of UI_GameBase. Each frame it moves the aim marker and
 * the camera from the left stick, passes the marker's screen position to Game_Rat, fires on
 * confirm, and counts down the timer. Arrow rat hits raise the score and can grant a one-time
 * reward item, announced through Action_OnReward. When time runs out, input and the game are
 * paused and a message box leads to QuitGame.
 */
using DG.Tweening;
using I2.Loc;
using InControl;
using System;
using System.Collections;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace ralretix
{
    public class UI_rat : UI_GameBase
    {
        public static UI_rat Instance { get; private set; }

        [Space]
        public Arrow arrow;
        public Game_Rat game;
        public Text txtTime;
        public RectTransform rtAim;
        public Camera camUI;
        public Camera cam3d;
        public Text txtGameOver;

        public Action Action_OnReward;

        void OnEnable()
        {
            Instance = this;
        }

        void Start()
        {
            arrow.OnHitRat += OnHitRat;
        }

        void Update()
        {
            // pauseInput comes from the base class and freezes aiming, shooting and the timer; it
            // is set here once time runs out.
            if (pauseInput)
                return;

            rtAim.GetComponent<Image>().color = Game_Rat.Instance.bAimGround ? Color.white : Color.red;

            Update_Input();

            // The clock runs 1.1 times faster than real time, so 50 s lasts about 45.5 real
            // seconds; the display truncates, so 12.7 shows as 12.
            game.timeRemain -= Time.deltaTime * 1.1f;
            if (game.timeRemain < 0)
            {
                game.timeRemain = 0;
                pauseInput = true;
                game.PauseGame(true);
                StartCoroutine(DelayShowMsg());
            }

            txtTime.text = string.Empty + (int)game.timeRemain;
        }

        IEnumerator DelayShowMsg()
        {
            txtGameOver.GetComponent<Localize>().OnLocalize(true);
            // Waiting one frame lets the localized text reach txtGameOver before it is read.
            yield return null;
            string s = txtGameOver.text;
            // Any button on the box quits, whatever its index.
            MsgBoxMgr.ShowMsg_1or2Btn(s, true, new Action<int>(n =>
            {
                QuitGame();
            }));
        }

        void Update_Input()
        {
            if (InputManager.ActiveDevice.Action2.WasPressed|| Input.GetKeyDown(KeyCode.Escape))
            {
                game.PauseGame(true);
                // The callback passed here unpauses the rats and the camera.
                ShowQuitAsk(() => { game.PauseGame(false); });
            }

            Game_Rat.Instance.aimScreenPos = camUI.WorldToScreenPoint(rtAim.position);

            if (InputManager.ActiveDevice.Action1.WasPressed|| Input.GetKeyDown(KeyCode.Return))
            {
                game.Shoot(Game_Rat.Instance.aimScreenPos);
            }

            Update_LeftJoyMove(JoyStickMapping.Instance.LeftJoy_XY);
        }

        void Update_RightJoyCam(Vector2 xy)
        {
            float speed = Time.unscaledDeltaTime * 5;

            Vector3 rot = cam3d.transform.rotation.eulerAngles;
            rot.x -= xy.y * speed;
            if (rot.x < 10)
                rot.x = 10;
            else if (rot.x > 20)
                rot.x = 20;

            rot.y += xy.x * speed;

            // Euler yaw reads 0 to 360, so the allowed window is 342 to 360 plus 0 to 18, which is
            // 18 degrees either side of forward; 19 snaps to 18, and 340 snaps to 342.
            if(rot.y<342&&rot.y>180)
            {
                rot.y = 342;
            }
            else if (rot.y < 180 && rot.y > 18)
            {
                rot.y = 18;
            }

            cam3d.transform.rotation = Quaternion.Euler(rot);
        }
        
        void Update_LeftJoyMove(Vector2 xy)
        {
            // Unscaled time makes aiming independent of timeScale; the marker is clamped to ±8.6
            // by ±3.7 in world units.
            float speed =Time.unscaledDeltaTime * 2.58f;
            Vector3 pos = rtAim.position;

            pos.x += xy.x * speed;
            if (pos.x < -8.6f)
                pos.x = -8.6f;
            else if (pos.x > 8.6f)
                pos.x = 8.6f;

            pos.y += xy.y * speed;
            if (pos.y < -3.7f)
                pos.y = -3.7f;
            else if (pos.y > 3.7f)
                pos.y = 3.7f;

            rtAim.position = pos;

            // The same stick input also pans the camera, so the aim and the view move together.
            Update_RightJoyCam(xy);
        }
        void OnHitRat(Collision collision)
        {
            isWin = true;
            Score++;
            txtScore.text = string.Empty + Score;
            Reward();
        }

        protected override bool GetBoolShowStartMsgBox()
        {
            return true;
        }

        protected override Action<object> GetActStartGame()
        {
            return o => { game.StartGame(); };
        }
        void ShowHudDamageText(Transform tf)
        {
            HUDTextInfo info = new HUDTextInfo(tf, "- " + 1);
            info.Color = Color.red;
            // The integer Range excludes its upper bound, so size is 30 to 44 and speed is 10 to
            // 19; the side is left or right with even odds.
            info.Size = UnityEngine.Random.Range(30, 45);
            info.Speed = UnityEngine.Random.Range(10, 20);
            info.VerticalAceleration = -1;
            info.VerticalFactorScale = UnityEngine.Random.Range(1.2f, 3);
            info.VerticalPositionOffset = 0.5f;
            info.Side = (UnityEngine.Random.Range(0, 2) == 1 ? bl_Guidance.RightUp : bl_Guidance.LeftUp);
            bl_UHTUtils.GetHUDText.NewText(info);
        }

        void Reward()
        {
            //reward is an cloth
            int id = 0;
            // Only exact scores match, so each reward is tried once, on the hit that reaches that
            // score.
            switch (Score)
            {
                case 3:
                    id = 6000602;
                    break;
                case 6:
                    id = 6000502;
                    break;
                case 9:
                    id = 6000802;
                    break;
                case 12:
                    id = 6013102;
                    break;
            }

            // An item already in the bag is not granted again and raises no event.
            if (id != 0 && Equipment.listInBag.Count(e => e.id == id) == 0)
            {
                print("Reward:" + id);
                Equipment.PickEquip(id, true);

                if (Action_OnReward != null)
                    Action_OnReward();
            }
        }
    }

}
