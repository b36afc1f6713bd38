/*
 * Runs the rat-shooting round: it spawns one instance of each rat prefab moving along its
 * DOTweenPath, tracks where the aim ray meets layer 28 or 29, and fires the shared Arrow only at
 * layer 28 points. canShootAgain stays false until StartGame, and after each shot it stays false
 * until DelayReset reloads the arrow. When the arrow reports a rat hit, that rat is stopped and
 * destroyed and a faster copy of the same prefab is spawned. Instance is set in Awake and is read
 * by Arrow and UI_rat.
 */
using DG.Tweening;
using InControl;
using System.Collections;
using UnityEngine;

namespace ralretix
{
    public class Game_Rat : MonoBehaviour
    {
        public static Game_Rat Instance { get; private set; }

        [Header("para")]
        public float timeRemain = 50;
        public float t = 0.3f;//fly time
        public float durationReduce = 0.96f;
        public float randomDelayMax = 8;//休息秒数
        public float initMinDuration = 15;

        public Camera cam3d;
        public Arrow arrow;
        public GameObject goBall;

        public GameObject[] prefabRats;

        public Vector3 targetPos { get; private set; }
        public Vector3 aimScreenPos { get; set; }
        public bool bAimGround { get; private set; }

        bool canShootAgain;

        private void Awake()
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

        void Start()
        {
            Time.timeScale = 1;
            canShootAgain = false;
            arrow.OnHitRat += OnHitRat;

            for (int i = 0; i < prefabRats.Length; i++)
            {
                var path = prefabRats[i].GetComponentInChildren<DOTweenPath>();

                // Later prefabs get shorter paths: with three prefabs and initMinDuration 15, the
                // durations are 17, 16 and 15. The integer Range gives delays of 0 to 4 s. These
                // values are written to the prefab before it is instantiated, so the copy carries
                // them.
                path.duration = initMinDuration + prefabRats.Length - 1 - i;
                path.delay = Random.Range(0, 5);

                SpawnRat(prefabRats[i], true);
            }
        }

        void Update()
        {
            //屏幕中心发射线,找到箭头下落的位置
            var ray = cam3d.ScreenPointToRay(aimScreenPos);
            RaycastHit oRayRit;
            int iLayerMask =

                1 << 28 |
                1 << 29;

            if (Physics.Raycast(ray, out oRayRit, 1000, iLayerMask))
            {
                targetPos = oRayRit.point;
                // Only layer 28 counts as ground; a layer 29 hit still moves targetPos but turns
                // the aim marker red in UI_rat.
                bAimGround = oRayRit.transform.gameObject.layer == 28;
            }
            else
                bAimGround = false;
        }

        public void StartGame()
        {
            canShootAgain = true;
        }

        public void Shoot(Vector3 screenPos)
        {
            if (canShootAgain)
            {
                //屏幕中心发射线,找到箭头下落的位置
                var ray = cam3d.ScreenPointToRay(screenPos);
                RaycastHit oRayRit;
                int iLayerMask =

                    1 << 28 |
                    1 << 29;

                if (Physics.Raycast(ray, out oRayRit, 1000, iLayerMask))
                {
                    // A shot is refused unless the hit is on layer 28, and canShootAgain is left
                    // untouched so the player can try again at once.
                    if (oRayRit.transform.gameObject.layer != 28)
                        return;
                    targetPos = oRayRit.point;
                }
                else
                    return;

                canShootAgain = false;
                arrow.Shoot(targetPos);
                StartCoroutine(DelayReset());
            }
        }

        IEnumerator DelayReset()
        {
            // The reload waits a fixed 1.2 s whether or not the arrow has landed, and Init then
            // returns it to its start pose.
            yield return new WaitForSeconds(1.2f);
            arrow.Init();
            canShootAgain = true;
        }

        public void PauseGame(bool pause)
        {
            PauseRatsMove(pause);
            CamWave(!pause);
        }

        void SpawnRat(GameObject ratPrefab, bool isInit)
        {
            //随机老鼠的速度
            if (!isInit)
            {
                var path=ratPrefab.GetComponent<DOTweenPath>();
                // Each respawn compounds the speed-up on the prefab: 15 s becomes 14.4 s, then
                // about 13.82 s with the default 0.96. The delay here is a float from 4 to
                // randomDelayMax.
                path.duration *= durationReduce;
                path.delay = Random.Range(4f, randomDelayMax);
            }
            
            //重新生成
            GameObject go = Instantiate(ratPrefab);
            go.transform.SetParent(transform);
        }

        void OnHitRat(Collision collision)
        {
            // RatC.IndexPath must equal the rat's index in prefabRats because it chooses which
            // prefab is respawned.
            SpawnRat(prefabRats[collision.gameObject.GetComponentInChildren<RatC>().IndexPath], false);
            // Disabling the collider and pausing the path stop further hits and movement during
            // the 2 s before Destroy.
            collision.collider.enabled = false;
            var dop = collision.gameObject.GetComponent<DOTweenPath>();
            dop.DOPause();

            var rt=collision.gameObject.GetComponentInChildren<RatC>();
            rt.OnHit();

            Destroy(collision.gameObject,2);
        }

        void PauseRatsMove(bool pause)
        {
            // Spawned rats are parented to this object, so this search finds their paths.
            var paths = GetComponentsInChildren<DOTweenPath>();
            foreach (var path in paths)
            {
                if (pause)
                    path.DOPause();
                else
                    path.DOPlay();

                var ani=path.GetComponentInChildren<Animator>();
                if(ani)
                {
                    ani.enabled = !pause;
                }
            }
        }
        void CamWave(bool wave)
        {
            if(wave)
            {
                cam3d.GetComponent<DOTweenAnimation>().DOPlay();
                cam3d.transform.parent.GetComponent<DOTweenAnimation>().DOPlay();
            }
            else
            {
                cam3d.GetComponent<DOTweenAnimation>().DOPause();
                cam3d.transform.parent.GetComponent<DOTweenAnimation>().DOPause();
            }
               
        }
    }
}
