using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace ralretix
{
    /// <summary>
    /// Ring-toss game. A stage lays out prizes under tfItemRoot (each child is one prize). The
    /// ring (rigiCircle) swings left and right above the prizes; OnBtnA throws it, and after
    /// flyTime it lands where it was aimed, pushed by windForce. A prize whose centre is within
    /// catchRadius of the landing point (on the ground plane) is caught; otherwise the throw is a
    /// miss. A stage has prizes + extraCircles rings. Catching every prize wins the stage (a
    /// stage with no miss counts toward perfectReward, up to 3) and the next StartGame plays the
    /// following stage; running out of rings fails it; winning stage lastStage completes the
    /// game. Stages 10, 20, 30, 40 are prize stages.
    /// Action_GameOver gets 1 for a win, 2 for a fail, 3 when complete.
    /// </summary>
    public class Circle : MonoBehaviour
    {
        public static Circle Instance { get; private set; }

        public Transform tfItemRoot;
        public Rigidbody rigiCircle;
        public Material matOpaque;
        public Vector3 windForce;

        public int lastStage = 40;
        public int extraCircles = 2;
        public float catchRadius = 0.6f;
        public float flyTime = 0.8f;
        public float swingWidth = 2f;
        public float swingSpeed = 1.5f;
        public float throwHeight = 1.5f;

        public int circleUsed;
        public int circleLeft;
        public int perfectReward;
        public int miss;

        public event Action Action_RefreshUI;
        public event Action<int> Action_GameOver;
        public event Action Action_GameStart;
        public event Action Action_OnCaught;

        public int stage = 1;

        List<Transform> listItems = new List<Transform>();
        bool flying;
        bool playing;
        bool won;
        float swingTime;
        Vector3 center;

        void Awake()
        {
            Instance = this;
        }

        public bool IsPrizeStage()
        {
            return stage % 10 == 0;
        }

        /// <summary>
        /// True in a prize stage when exactly one prize is left.
        /// </summary>
        public bool CheckRemainOnly1_InRewardStage()
        {
            return IsPrizeStage() && ActiveItems().Count == 1;
        }

        List<Transform> ActiveItems()
        {
            listItems.RemoveAll(t => t == null);
            return listItems.FindAll(t => t.gameObject.activeSelf);
        }

        public void StartGame()
        {
            StopAllCoroutines();
            // After a won stage the next start plays the following stage; a restart replays it.
            if (won)
            {
                won = false;
                stage++;
            }
            flying = false;
            circleUsed = 0;
            miss = 0;
            if (Action_GameStart != null)
            {
                Action_GameStart();
            }
            listItems.Clear();
            center = transform.position;
            if (tfItemRoot != null)
            {
                Vector3 sum = Vector3.zero;
                for (int i = 0; i < tfItemRoot.childCount; i++)
                {
                    Transform t = tfItemRoot.GetChild(i);
                    t.gameObject.SetActive(true);
                    listItems.Add(t);
                    sum += t.position;
                }
                if (listItems.Count > 0)
                {
                    center = sum / listItems.Count;
                }
            }
            circleLeft = listItems.Count + extraCircles;
            swingTime = 0;
            playing = true;
            PlaceCircle(AimPoint());
            RefreshUI();
        }

        void RefreshUI()
        {
            if (Action_RefreshUI != null)
            {
                Action_RefreshUI();
            }
        }

        Vector3 AimPoint()
        {
            Vector3 right = tfItemRoot != null ? tfItemRoot.right : Vector3.right;
            return center + right * Mathf.Sin(swingTime * swingSpeed) * swingWidth;
        }

        void PlaceCircle(Vector3 aim)
        {
            if (rigiCircle != null)
            {
                rigiCircle.transform.position = aim + Vector3.up * throwHeight;
            }
        }

        void Update()
        {
            if (!playing || flying)
            {
                return;
            }
            swingTime += Time.deltaTime;
            PlaceCircle(AimPoint());
        }

        public void OnBtnA()
        {
            if (!playing || flying || circleLeft <= 0)
            {
                return;
            }
            StartCoroutine(Throw(AimPoint()));
        }

        IEnumerator Throw(Vector3 aim)
        {
            flying = true;
            circleLeft--;
            circleUsed++;
            RefreshUI();
            Vector3 from = aim + Vector3.up * throwHeight;
            Vector3 to = aim + windForce * flyTime;
            float t = 0;
            while (t < flyTime)
            {
                t += Time.deltaTime;
                float k = Mathf.Clamp01(t / flyTime);
                if (rigiCircle != null)
                {
                    rigiCircle.transform.position = Vector3.Lerp(from, to, k) + Vector3.up * Mathf.Sin(k * Mathf.PI) * throwHeight * 0.5f;
                }
                yield return null;
            }

            Transform caught = null;
            float best = catchRadius * catchRadius;
            foreach (Transform item in ActiveItems())
            {
                Vector3 d = item.position - to;
                d.y = 0;
                if (d.sqrMagnitude <= best)
                {
                    best = d.sqrMagnitude;
                    caught = item;
                }
            }
            if (caught != null)
            {
                foreach (Collider c in caught.GetComponentsInChildren<Collider>())
                {
                    c.enabled = false;
                }
                caught.gameObject.SetActive(false);
                if (Action_OnCaught != null)
                {
                    Action_OnCaught();
                }
            }
            else
            {
                miss++;
            }
            flying = false;
            RefreshUI();

            if (ActiveItems().Count == 0)
            {
                playing = false;
                if (miss == 0 && perfectReward < 3)
                {
                    perfectReward++;
                }
                int result = stage >= lastStage ? 3 : 1;
                won = result == 1;
                if (Action_GameOver != null)
                {
                    Action_GameOver(result);
                }
            }
            else if (circleLeft <= 0)
            {
                playing = false;
                if (Action_GameOver != null)
                {
                    Action_GameOver(2);
                }
            }
        }
    }
}
