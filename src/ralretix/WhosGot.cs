/*
 * Runs a shell game with three cups in tfs, one of which parents goCoin. Play shows the coin, then
 * for moveTimes rounds sorts the cups by local x, draws a shuffle in RandMove, and tweens each cup
 * along one of three stored paths for oneMoveDuration before it enables guessing. Slots 1 to 3
 * come from local x with ±0.5 boundaries, so the cups must come to rest clearly left, centre or
 * right. OnCorrect speeds up and lengthens the next round after a right guess and resets both
 * after a wrong one.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;

namespace ralretix
{
    enum PathSelect
    {
        up,
        middle,
        down
    }

    public class Game_Which : MonoBehaviour
    {
        public static Game_Which Instance { get; private set; }

        [Header("para")]
        public int moveTimes = 8;
        public float oneMoveDuration = 0.25f;

        public Transform[] tfs;
        public DOTweenPath path1_2;
        public DOTweenPath path1_3;
        public DOTweenPath path2_3;
        public Camera cam;
        public GameObject goCoin;
        public DOTweenAnimation doTweenAnim;

        public RectTransform rtBtns;

        /// <summary>
        /// Curve choice for each cup in listTf order; RandMove fills it and Play reads it.
        /// </summary>
        PathSelect[] pathSelects = new PathSelect[3];

        private float originOneMoveDuration;
        private int originMoveTimes;

        public bool CanFind { get; set; }

        private List<Transform> listTf;

        AudioSource _audio;

        /// <summary>
        /// Target slot for the cup now in slot 1, 2 or 3; -1, or the start slot, leaves that cup in
        /// place.
        /// </summary>
        private int slot1MoveTo;
        private int slot2MoveTo;
        private int slot3MoveTo;

        void Awake()
        {
            Instance = this;
        }

        void OnEnable()
        {
            GameMgr.IsInLittleGame = true;
        }

        void OnDisable()
        {
            GameMgr.IsInLittleGame = false;
        }

        // Use this for initialization
        void Start()
        {
            Time.timeScale = 1;

            listTf = new List<Transform>(tfs); 
            CanFind = false;
            goCoin.SetActive(false);

            originOneMoveDuration = oneMoveDuration;
            originMoveTimes = moveTimes;

            _audio = GetComponent<AudioSource>();
        }
        
        public void StartGame()
        {
            StartCoroutine(Play());
        }
        public void OnCorrect(bool correct)
        {
            if (correct)
            {
                // After a right guess, each move is 0.01 s shorter and there is one more move, so
                // 0.25 s × 8 becomes 0.24 s × 9.
                oneMoveDuration -= 0.01f;
                moveTimes++;
            }
            else
            {
                oneMoveDuration = originOneMoveDuration;
                moveTimes = originMoveTimes;
            }
        }

        public void ShowCoin()
        {
            goCoin.SetActive(true);
            // Raises child 0 of the coin's parent to local y 1.5 over 0.8 s, then lowers it to 0.5
            // over another 0.8 s.
            goCoin.transform.parent.GetChild(0).DOLocalMoveY(1.5f,0.8f).OnComplete(() =>
            {
                goCoin.transform.parent.GetChild(0).DOLocalMoveY(0.5f, 0.8f);
            });
        }

        public void ShowSelected(int slot)
        {
            var tf = SlotToTransform(slot);
            goCoin.SetActive(true);
            tf.GetChild(0).DOLocalMoveY(1.5f, 0.8f).OnComplete(() =>
            {
                tf.GetChild(0).DOLocalMoveY(0.5f, 0.8f);
            });
        }

        void ShowBtns(bool show)
        {
            var imgs=rtBtns.GetComponentsInChildren<UnityEngine.UI.Image>();
            foreach (var item in imgs)
            {
                item.DOColor(show? Color.white: new Color(1,1,1,0), 0.5f);
            }
        }
        IEnumerator Play()
        {
            ShowBtns(false);
            ShowCoin();

            // The 2 s wait covers the 1.6 s lift and drop in ShowCoin before the coin is hidden.
            yield return new WaitForSeconds(2);

            goCoin.SetActive(false);

            for (int i=0;i<moveTimes;i++)
            {
                // The wait equals the tween length, so each round starts as the previous tweens
                // finish.
                yield return new WaitForSeconds(oneMoveDuration);

                RandMove();

                // listTf was just sorted by x, so indices 0, 1 and 2 are the cups in slots 1, 2
                // and 3, matching slot1MoveTo to slot3MoveTo and pathSelects.
                Move(listTf[0], TransformToSlot(listTf[0]), slot1MoveTo,pathSelects[0]);
                Move(listTf[1], TransformToSlot(listTf[1]), slot2MoveTo,pathSelects[1]);
                Move(listTf[2], TransformToSlot(listTf[2]), slot3MoveTo,pathSelects[2]);

                var camPos = cam.transform.position + new Vector3(Random.Range(-0.8f, 0.8f), 0, -1);
                AudioSource.PlayClipAtPoint(_audio.clip, camPos,Random.Range(0.6f,1f));
            }

            yield return new WaitForSeconds(0.5f);

            CanFind = true;
            ShowBtns(true);
        }

        void Move(Transform tf, int slotBegin, int slotEnd,PathSelect pathSelect)
        {
            bool roBack = true;
            // Stored paths run from the lower slot to the higher one, so moves toward a lower slot
            // reverse the waypoints.
            if(   (slotBegin==1&&slotEnd==2) || (slotBegin == 1 && slotEnd == 3) || (slotBegin == 2 && slotEnd == 3))
            {
                roBack = false;
            }

            DOTweenPath path=null;

            // The slot sum identifies the pair: 1+2=3, 1+3=4 and 2+3=5. A cup staying put sums to
            // 2, or to 1 or 2 with the -1 marker, so no path is found and it does not move.
            switch (slotBegin + slotEnd)
            {
                case 3:
                    path = path1_2;
                    break;
                case 4:
                    path = path1_3;
                    break;
                case 5:
                    path = path2_3;
                    break;
            }

            if(path)
            {
                List<Vector3> list = new List<Vector3>(path.wps);
                if(roBack)
                    list.Reverse();

                var beizern = list.ToArray();
                // beizern[1] is the bend, so wps needs at least two points: middle flattens its z,
                // down mirrors it, and up keeps it, which gives crossing cups distinct arcs.
                switch (pathSelect)
                {
                    case PathSelect.middle:
                        beizern[1].z = 0;
                        break;
                    case PathSelect.down:
                        beizern[1].z *= -1;
                        break;

                    case PathSelect.up:
                        break;
                    default:
                        break;
                }
                tf.GetComponent<Rigidbody>().DOPath(beizern,oneMoveDuration,PathType.CatmullRom).SetEase(Ease.Linear);
            }
            

           
        }

        int TransformToSlot(Transform tf)
        {
            // For example, x = -1.2 gives slot 1, x = 0.3 gives slot 2, and x = 0.9 gives slot 3.
            if (tf.localPosition.x < -0.5f)
                return 1;
            else if(tf.localPosition.x > 0.5f)
                return 3;
            else
                return 2;
        }
        Transform SlotToTransform(int slot)
        {
            // Returns the first cup inside the band for slot, or null if none is there.
            foreach (var tf in tfs)
            {
                if(tf.localPosition.x<-0.5f&&slot==1)
                {
                    return tf;
                }
                else if(tf.localPosition.x>0.5f&&slot==3)
                {
                    return tf;
                }
                else if(tf.localPosition.x<0.5f)
                {
                    if(tf.localPosition.x > -0.5f&&slot==2)
                    {
                        return tf;
                    }
                }
            }

            return null;
        }

        void RandMove()
        {
            //sort listTf
            listTf.Sort((a, b) =>
            {
                // Compares local x directly, so cups less than one unit apart still order left to
                // right.
                return a.localPosition.x.CompareTo(b.localPosition.x);
            });

            slot1MoveTo = -1;
            slot2MoveTo = -1;
            slot3MoveTo = -1;
            // The integer Range yields 1 to 3; a result of 1 keeps slot 1 in place and swaps cups
            // 2 and 3.
            slot1MoveTo = Random.Range(1,4);
            if(slot1MoveTo==1)
            {
                slot2MoveTo = 3;
                slot3MoveTo = 2;
            }
            else if(slot1MoveTo==2)
            {
                // Range(0,100) > 50 holds for 49 of 100 values. Slot 2 then either swaps with slot
                // 1 while slot 3 stays, or goes to 3 while slot 3 rotates to 1.
                slot2MoveTo = Random.Range(0, 100) > 50 ? 1 : 3;
                if(slot2MoveTo==3)
                {
                    slot3MoveTo = 1;
                }
            }
            else if(slot1MoveTo==3)
            {
                // Likewise, slot 3 either swaps with slot 1 while slot 2 stays, or goes to 2 while
                // slot 2 rotates to 1.
                slot3MoveTo = Random.Range(0, 100) > 50 ? 1 : 2;
                if(slot3MoveTo==2)
                {
                    slot2MoveTo = 1;
                }
            }

            //calc path
            //for slot 1 -> 2 or 3
            if (slot1MoveTo == 2 && slot2MoveTo != 1)
                pathSelects[0] = PathSelect.middle;
            else
                pathSelects[0] = PathSelect.down;

            //for slot 3 -> 1 or 2
            if (slot3MoveTo == 2 && slot2MoveTo != 3)
                pathSelects[2] = PathSelect.middle;
            else
                pathSelects[2] = PathSelect.up;

            //for slot 2-> any different path
            if (slot2MoveTo == 1 && slot1MoveTo == 2)
                pathSelects[1] = PathSelect.up;
            else if (slot2MoveTo == 3 && slot3MoveTo == 2)
                pathSelects[1] = PathSelect.down;
            else
                pathSelects[1] = PathSelect.middle;
        }

        /// <summary>
        /// The answer is the slot of goCoin's parent, so the coin must stay parented to its cup.
        /// </summary>
        public int CorrectSlot()
        {
            //correct coin slot
            return TransformToSlot(goCoin.transform.parent);
        }
    }

}
