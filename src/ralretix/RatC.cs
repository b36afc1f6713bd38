/*
 * Plays a rat's death and its turning on patrol. OnHit detaches the rat, fires the die trigger,
 * bursts three particle emitters, and fades and destroys it after 2 s. TurnBack flips the rat's
 * facing and pauses the parent DOTweenPath for a random moment.
 */
using UnityEngine;
using DG.Tweening;

namespace ralretix
{
    public class RatC : MonoBehaviour
    {
        public int IndexPath;
        public Transform tfParticleRoot;
        public MeshParticleEmitter ps0;
        public ParticleSystem ps1;
        public ParticleSystem ps2;

        Animator _anim;
        
        ParticleSystem ps;

        // Use this for initialization
        void Start()
        {
            _anim=GetComponent<Animator>();
        }

        public void OnHit()
        {
            transform.SetParent(null);
            _anim.SetTrigger("triggerDie");

            tfParticleRoot.localPosition = Vector3.zero;

            //粒子
            ps0.Emit(20);
            ps1.Emit(20);
            ps2.Emit(20);

            Destroy(gameObject, 2);
            transform.GetComponentInChildren<Renderer>().material.DOColor(new Color(1, 1, 1, 0), 0.5f).SetDelay(1.4f);
        }

        public void TurnBack()
        {
            var rotEuler = transform.localRotation.eulerAngles;
            // The 5 degree tolerance absorbs float drift: y = 178 flips to 0, and y = 3 flips to
            // 180.
            if (Mathf.Abs(rotEuler.y - 180) < 5)
            {
                rotEuler.y = 0f;
            }
            else
            {
                rotEuler.y = 180;
            }

            transform.localRotation = Quaternion.Euler(rotEuler);

            RandomPause();
        }

        void RandomPause()
        {
            var p = transform.parent.GetComponent<DOTweenPath>();
            if (p)
            {
                p.DOPause();
                // Invoke calls DOPlay on the path by name after an integer delay of 0, 1 or 2 s.
                p.Invoke("DOPlay", Random.Range(0,3));
            }
        }
    }
}
