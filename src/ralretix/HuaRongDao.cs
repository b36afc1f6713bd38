/*
 * Runs a sliding-block puzzle on a 6×6 grid. Enabling the object rebuilds the grid cells, spawns
 * blocks from a JSON level chosen by the object's name, and fills the occupancy array Board from
 * those blocks. Each frame reads gamepad and keyboard input, moves a selector marker, and slides
 * the selected block through DoMove, which updates Board and the block indexes before a tween
 * moves the block. Moving the hero right until its right edge reaches the last column wins.
 * Quitting reports the win flag and step count to the caller and destroys the parent object.
 */
using DG.Tweening;
using InControl;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace ralretix {
    public partial class HuaRongDao : MonoBehaviour {
        public GameObject prefabCell;
        public OneBlock prefabBlockV;
        public OneBlock prefabBlockH;
        public Material matHero;

        [Header("children")]
        public Transform cellRoot;
        public Transform blockRoot;
        public Transform tfExit;
        public Transform tfSelected;

        [Space]
        public OneBlock hero;

        [Header("ui")]
        public Transform rootUI;
        public Text txtStep;

        /// <summary>
        /// Set by StartGame and invoked from QuitGame with the win flag and the step count.
        /// </summary>
        private System.Action<bool, int> OnQuitCallback;

        public const int Row = 6, COL = 6;
        /// <summary>
        /// Occupancy indexed [row, column]: 1 where a block covers the cell, 0 where it is free.
        /// </summary>
        private int[,] Board;

        private OneBlock currentBlock;
        /// <summary>
        /// The last block that moved; a move by any other block adds one step.
        /// </summary>
        private OneBlock lastSelected;
        private int step;
        private bool pauseInput;
        private bool isWin;
        private List<OneBlock> listBlock;

        private Vector3 selectedLocalPos = new Vector3(0f, 0f, -0.1f);
        /// <summary>
        /// Edge flag so a left-stick release snaps the selection once per release instead of every
        /// frame.
        /// </summary>
        private bool hasTrigger;
        private bool joyCtlActiveSave;
        List<Vector3> listOriginPos;

        public string LvDataFullPath {
            get {
                return UnityEngine.Application.dataPath + "/Resources/HuaRongDao/" + gameObject.name + ".json";
            }
        }

        /// <summary>
        /// Setting this parents the selector marker to the block and offsets it by -0.1 on z; the
        /// value must not be null.
        /// </summary>
        private OneBlock CurrentBlock {
            set {
                currentBlock = value;
                tfSelected.SetParent(currentBlock.transform);
                tfSelected.localPosition = selectedLocalPos;
            }
            get {
                return currentBlock;
            }
        }

        private void Awake() {
            // Static handle used by OneBlock clicks; the last instance to run Awake is the one
            // kept.
            Instance = this;
        }

        private void OnEnable() {
            GameMgr.IsInLittleGame = true;
            if (cellRoot.childCount > 0) {
                ClearBoardCell();
            }

            CreateBoardCell();
            // Order matters: LoadLevel spawns the blocks and sets hero, which Init then reads to
            // fill Board and select the hero.
            LoadLevel();
            Init();
        }

        private void OnDisable() {
            GameMgr.IsInLittleGame = false;
        }

        private void Update() {
            Update_input();
        }

        public static HuaRongDao Instance {
            get; private set;
        }

        public void StartGame(int level, System.Action<bool, int> OnQuitCallback) {
            // The name must be set before activation, because OnEnable loads the level resource by
            // this name; level 3 gives /level_03.
            gameObject.name = FileNameByLevel(level);
            this.OnQuitCallback = OnQuitCallback;
            gameObject.SetActive(true);
        }

        private void ShowQuitAsk() {
            // Input stays paused until the dialog answers. After a win any answer quits; otherwise
            // answer 1 quits and any other answer resumes play.
            pauseInput = true;
            var msg = isWin ? MsgTips.Dic["HuaRongDao_win"] : MsgTips.Dic["menu_sureQuit"];
            MsgBoxMgr.ShowMsg_1or2Btn(msg, isWin, (okOrCancel) => {
                pauseInput = false;

                //2个桉钮, 点"继续", 直接返回
                if (isWin || okOrCancel == 1) {
                    QuitGame();
                }
            });
        }

        public void QuitGame() {
            if (OnQuitCallback != null) {
                OnQuitCallback.Invoke(isWin, step);
            }

            this.gameObject.SetActive(false);
			ShowUI(false);
			// The puzzle must sit under a parent object, which is destroyed as a whole;
			// deactivating first runs OnDisable, which clears the little-game flag.
			GameObject.Destroy(transform.parent.gameObject);
		}

        private void ShowUI(bool show) {
            rootUI.gameObject.SetActive(show);
        }

        private void Init() {
            ShowUI(true);

            step = 0;
            pauseInput = false;
            isWin = false;

            RefreshBoardCell();
            CurrentBlock = hero;
        }


        public void RefreshBoardCell() {
            // Starts from an all-zero grid and re-marks every block; each block must lie fully
            // inside the 6×6 grid or indexing throws.
            Board = new int[Row, COL];
            OneBlock[] _list = blockRoot.GetComponentsInChildren<OneBlock>();
            listBlock = new List<OneBlock>(_list);

            listOriginPos = new List<Vector3>();
            foreach (OneBlock p in _list) {
                // Re-derives indexX and indexY from the snapped position, so Board follows where
                // the blocks actually sit. A horizontal block of length 2 at indexX 1, indexY 2
                // marks Board[2,1] and Board[2,2].
                p.AlignPosAndScale();
                if (p.isHorV) {
                    for (int _x = p.indexX; _x < p.indexX + p.length; _x++) {
                        Board[p.indexY, _x] = 1;

                    }
                }
                else {
                    for (int _y = p.indexY; _y < p.indexY + p.length; _y++) {
                        Board[_y, p.indexX] = 1;
                    }
                }

                listOriginPos.Add(p.transform.localPosition);
            }

            RefreshBoardDisplay();
        }



        //================load level data
        public static string FileNameByLevel(int lv) {
            // Pads single digits: 7 gives /level_07, 12 gives /level_12.
            return "/level_" + ((lv < 10) ? "0" : string.Empty) + lv;
        }

        public void LoadLevel() {
            var _this = this;
            // With the name /level_03 the key is HuaRongDao/level_03; a missing resource leaves
            // Resources.Load null and .text throws.
            var resKey = string.Format("HuaRongDao{0}", gameObject.name);
            var _data = Resources.Load<TextAsset>(resKey).text;
            LevelData levelData = JsonUtility.FromJson<LevelData>(_data);
            Debug.Log($"loaded level data count:{levelData.levelData.Count}");
            // Parks the selector under this object at the exit while the old blocks are removed.
            _this.tfSelected.SetParent(_this.transform);
            _this.tfSelected.localPosition = _this.tfExit.localPosition;
            // The count is taken once and child 0 is destroyed each time, because DestroyImmediate
            // removes the child at once and shifts the rest down.
            for (int count = _this.blockRoot.childCount, i = 0; i < count; i++) {
                DestroyImmediate(_this.blockRoot.GetChild(0).gameObject);
            }

            foreach (var data in levelData.levelData) {
                var _block = Instantiate(data.isHorV ? _this.prefabBlockH : _this.prefabBlockV);
                _block.isHorV = data.isHorV;
                _block.isHero = data.isHero;
                _block.length = data.length;
                _block.indexX = data.indexX;
                _block.indexY = data.indexY;
                // If several entries are flagged as hero, the last one becomes hero; with none,
                // hero keeps its earlier value.
                if (_block.isHero) {
                    _this.hero = _block;
                    _this.hero.GetComponent<Renderer>().sharedMaterial = _this.matHero;
                    _block.gameObject.name = "blockHero";
                }
                else {
                    _block.gameObject.name = "block";
                }

                _block.transform.SetParent(_this.blockRoot);
                _block.transform.localPosition = _block.Index2Pos();
                // Passing false keeps the indexes read from the data and only snaps the position
                // and sets the scale.
                _block.AlignPosAndScale(false);
            }
        }

        /// <summary>
        /// Mouse clicks select any block, even while input is paused or after a win.
        /// </summary>
        public void OnMouseClickBlock(OneBlock block) {
            CurrentBlock = block;
        }

        void Update_input() {
            if (pauseInput) {
                return;
            }

            var control = InputManager.ActiveDevice;
            // Cancel asks about quitting unless the puzzle is already won.
            if (control.Action2.WasPressed || Input.GetKeyDown(KeyCode.Escape)) {
                if (isWin) {
                    return;
                }

                ShowQuitAsk();
            }

            Update_LeftJoyMove(JoyStickMapping.Instance.LeftJoy_XY);
            // The selector moves freely with the left stick; when the stick is released it snaps
            // to the nearest block once.
            if (JoyStickMapping.Instance.LeftStickJoy_IsReleased) {
                if (!hasTrigger) {
                    hasTrigger = true;
                    OnRelease2Axis(12);
                }
            }
            else {
                hasTrigger = false;
            }

            if (InputManager.ActiveDevice.LeftStick.WasPressed) {
                OnPress12(0);
            }


            if (control.RightStickUp.WasPressed || Input.GetKeyDown(KeyCode.W)) {
                if (isWin) {
                    return;
                }

                // A block moving repeatedly counts as one step until another block moves: right,
                // right on block A, then up on block B gives 2.
                if (DoMove(currentBlock, Dir.up)) {
                    if (lastSelected != currentBlock) {
                        step++;
                        lastSelected = currentBlock;
                    }

                    RefreshBoardDisplay();
                    // SetUpdate(true) runs the 0.3 s tween on unscaled time, so it plays even when
                    // the time scale is zero.
                    currentBlock.transform.DOLocalMove(currentBlock.Index2Pos(), 0.3f).SetUpdate(true);
                    GetComponent<AudioSource>().Play();
                }
            }

            if (control.RightStickDown.WasPressed || Input.GetKeyDown(KeyCode.S)) {
                if (isWin) {
                    return;
                }

                if (DoMove(currentBlock, Dir.down)) {
                    if (lastSelected != currentBlock) {
                        step++;
                        lastSelected = currentBlock;
                    }

                    RefreshBoardDisplay();
                    currentBlock.transform.DOLocalMove(currentBlock.Index2Pos(), 0.3f).SetUpdate(true);
                    GetComponent<AudioSource>().Play();
                }
            }

            if (control.RightStickLeft.WasPressed || Input.GetKeyDown(KeyCode.A)) {
                if (isWin) {
                    return;
                }

                if (DoMove(currentBlock, Dir.left)) {
                    if (lastSelected != currentBlock) {
                        step++;
                        lastSelected = currentBlock;
                    }

                    RefreshBoardDisplay();
                    currentBlock.transform.DOLocalMove(currentBlock.Index2Pos(), 0.3f).SetUpdate(true);
                    GetComponent<AudioSource>().Play();
                }
            }

            // Sets the right stick lower dead zone to 0.6, reapplied every frame.
            InputManager.ActiveDevice.RightStick.LowerDeadZone = 0.6f;
            if (control.RightStickRight.WasPressed || Input.GetKeyDown(KeyCode.D)) {
                if (isWin) {
                    return;
                }

                if (DoMove(currentBlock, Dir.right)) {
                    if (lastSelected != currentBlock) {
                        step++;
                        lastSelected = currentBlock;
                    }

                    RefreshBoardDisplay();
                    var tween = currentBlock.transform.DOLocalMove(currentBlock.Index2Pos(), 0.3f).SetUpdate(true);
                    // The puzzle is won when the hero's right edge reaches the last column: length
                    // 2 at indexX 4 gives 6 >= 6. Only right moves run this check.
                    if (hero.indexX + hero.length >= COL) {
                        MonoBehaviour.print("win");
                        isWin = true;
                        // The hero slides toward the exit over 2 s, then the dialog opens; with
                        // isWin set, move and cancel input are ignored meanwhile.
                        hero.transform.DOLocalMoveX(tfExit.position.x, 2f).SetUpdate(true).OnComplete(() => {
                            ShowQuitAsk();
                        });
                    }

                    GetComponent<AudioSource>().Play();
                }
            }
        }

        private void OnPress12(int result) {
            // Stops the selector's tweens and unparents it so the left stick moves it freely in
            // world space.
            tfSelected.DOKill(false);
            tfSelected.SetParent(null);
        }

        private void OnRelease2Axis(int joystickAxis) {
            // Only axis 12 triggers the snap; FindNearest returns null when there are no blocks,
            // which leaves the selection unchanged.
            if (joystickAxis == 12) {
                var tf = FindNearest();
                if (tf != null) {
                    CurrentBlock = tf.GetComponent<OneBlock>();
                }
            }
        }

        /// <summary>
        /// Scans linearly by squared distance, which keeps the same order as distance without a
        /// square root; on a tie the first block found wins.
        /// </summary>
        private Transform FindNearest() {
            float mini_dis = float.MaxValue;
            Transform ret = null;
            foreach (var p in listBlock) {
                var _tf = p.GetComponent<Transform>();
                var _dis = (tfSelected.position - _tf.position).sqrMagnitude;
                if (_dis < mini_dis) {
                    mini_dis = _dis;
                    ret = _tf;
                }
            }

            return ret;
        }

        private void Update_LeftJoyMove(Vector2 xy) {
            // Moves five units per second on unscaled time: full deflection over 0.02 s moves 0.1
            // units.
            var speed = Time.unscaledDeltaTime * 5f;
            var vec = tfSelected.position;
            vec.x += xy.x * speed;
            vec.y += xy.y * speed;
            tfSelected.position = vec;
        }


        private void CreateBoardCell() {
            for (int _y = 0; _y < Row; _y++) {
                for (int _x = 0; _x < COL; _x++) {
                    GameObject cell = Instantiate(prefabCell);
                    cell.SetActive(true);
                    // Cell (x, y) sits at world (x, -y), so rows grow downward; children are added
                    // row by row, making cell y*COL+x.
                    cell.transform.position = new Vector3(_x, -_y, 0);
                    cell.transform.SetParent(cellRoot);
                    cell.name = $"b{_y}_{_x}";
                }
            }
        }

        private void ClearBoardCell() {
            var tf = cellRoot;
            var name = cellRoot.name;
            // Destroys the whole root at once and replaces it with an empty object of the same
            // name under this object.
            DestroyImmediate(tf.gameObject);
            var go = new GameObject(name);
            go.transform.SetParent(transform);
            cellRoot = go.transform;
        }

        private void RefreshBoardDisplay() {
            if (txtStep) {
                txtStep.text = "step:" + step;
            }
            for (var i = 0; i < Row; i++) {
                for (var j = 0; j < COL; j++) {
                    // The child index i*Row+j matches the row-by-row creation order because Row
                    // and COL are both 6.
                    cellRoot.GetChild(i * Row + j).GetComponentInChildren<TextMesh>().text = string.Empty + Board[i, j];
                }
            }
        }

        /// <summary>
        /// Horizontal blocks move only left or right and vertical ones only up or down; any other
        /// direction returns false. A move marks the cell ahead, frees the trailing cell and shifts
        /// the index by one, without touching the transform.
        /// </summary>
        public bool DoMove(OneBlock block, Dir dir) {
            if (block.isHorV) {
                if (dir == Dir.left) {
                    var _x = block.indexX - 1;
                    var _y = block.indexY;
                    if (_x >= 0) {
                        if (Board[_y, _x] == 0) {
                            Board[_y, _x] = 1;
                            // Example: length 2 at indexX 2 in row 1 moving left takes Board[1,1],
                            // frees Board[1,3] and sets indexX to 1.
                            Board[_y, block.indexX + block.length - 1] = 0;
                            block.indexX--;
                            return true;
                        }
                    }
                }
                else if (dir == Dir.right) {
                    var _x = block.indexX + block.length;
                    var _y = block.indexY;
                    if (_x < COL) {
                        if (Board[_y, _x] == 0) {
                            Board[_y, _x] = 1;
                            Board[_y, block.indexX] = 0;
                            block.indexX++;
                            return true;
                        }
                    }
                }
            }
            else {
                if (dir == Dir.up) {
                    var _x = block.indexX;
                    var _y = block.indexY - 1;
                    if (_y >= 0) {
                        if (Board[_y, _x] == 0) {
                            Board[_y, _x] = 1;
                            // Frees the block's bottom cell, since the block moves up.
                            Board[block.indexY + block.length - 1, _x] = 0;
                            block.indexY--;
                            return true;
                        }
                    }
                }
                else if (dir == Dir.down) {
                    var _x = block.indexX;
                    var _y = block.indexY + block.length;
                    if (_y < Row) {
                        if (Board[_y, _x] == 0) {
                            Board[_y, _x] = 1;
                            Board[block.indexY, _x] = 0;
                            block.indexY++;
                            return true;
                        }
                    }
                }
            }
            return false;
        }

    }
}
