/*
 * Drives one reusable arrow: while resting it turns toward Game_Rat's aim point, Shoot launches it
 * on a timed ballistic arc, and its first collision swaps the visible body for a fading copy and
 * reports rat hits through OnHitRat. Start caches the rest pose that Init later restores, so Init
 * must not run before Start. While the rigidbody is kinematic, Update keeps yawing the arrow
 * toward Game_Rat.Instance.targetPos, which sets the facing that Shoot's local launch vector
 * depends on.
 */
using DG.Tweening;
using System;
using UnityEngine;

namespace ralretix
{
    public partial class Arrow : MonoBehaviour
    {
        public GameObject prefabArrowBody;

        public Action<Collision> OnHitRat;

        public AudioClip[] audios;//0-shoot|1-hit ground|2-hit rat
        Rigidbody rigidArrow;
        /// <summary>
        /// Set on the first collision and cleared by Init; while it is set, Update stops steering
        /// the arrow along its velocity.
        /// </summary>
        bool hit;
        AudioSource _audio;

        [Header("para")]
        public float t=0.3f;
        Vector3 originPos, lastPos, lastScale;
        Quaternion originRot, lastRot;

        void Start()
        {
            rigidArrow = GetComponent<Rigidbody>();

            originPos = transform.position;
            originRot = transform.localRotation;

            _audio = GetComponent<AudioSource>();
        }

        void Update()
        {
            if (!hit)
            {
                // Facing a point one velocity vector ahead keeps the nose along the flight path.
                Vector3 targetPos = transform.position + rigidArrow.velocity;
                rigidArrow.transform.LookAt(targetPos);
            }

            var arrowBody = transform.GetChild(0);
            // The child's world pose is recorded every frame so the replacement body in
            // OnCollisionEnter appears exactly where the arrow was last drawn.
            lastPos = arrowBody.position;
            lastRot = arrowBody.rotation;
            lastScale = arrowBody.lossyScale;

            if(rigidArrow.isKinematic)//if not fly, look to target
                RotToTarget(Game_Rat.Instance.targetPos);
        }

        void OnCollisionEnter(Collision collision)
        {
            //有碰撞
            transform.GetChild(0).gameObject.SetActive(false);

            //交换模型
            Transform tfBody = Instantiate(prefabArrowBody).transform;
            tfBody.position = lastPos;
            tfBody.rotation = lastRot;
            tfBody.localScale = lastScale;
            // The copy starts fading at 1.4 s, is fully transparent at 1.9 s, and is destroyed at
            // 2 s.
            tfBody.GetComponent<Renderer>().material.DOFade(0, 0.5f).SetDelay(1.4f);
            Destroy(tfBody.gameObject,2);

            hit = true;

            //禁用碰撞
            GetComponent<Collider>().enabled = false;

            print("hit:" + collision.gameObject.name);
            if (collision.gameObject.name.Contains("rat"))
            {
                if (OnHitRat != null)
                    OnHitRat(collision);
                PlaySound(2);
            }
            else
            {
                PlaySound(1);
            }
                
        }

        public void Init()
        {
            hit = false;
            rigidArrow.velocity = Vector3.zero;

            transform.position = originPos;
            transform.localRotation = originRot;

            rigidArrow.isKinematic = true;

            GetComponent<Collider>().enabled = true;
            transform.GetChild(0).gameObject.SetActive(true);
        }

        public void RotToTarget(Vector3 targetPos)
        {
            Vector3 gunPos = rigidArrow.transform.position;
            Vector3 lookPos = gunPos;
            //设置y轴相同(水平方向)
            lookPos.y = targetPos.y;
            // lookPos is moved to the target's height, so the direction has zero y and the
            // rotation is a pure yaw; for example, an arrow at (0,1,0) and a target at (3,0,4)
            // give the direction (3,0,4).
            Quaternion towards = Quaternion.FromToRotation(Vector3.forward, targetPos-lookPos);
            rigidArrow.transform.localRotation = towards;
        }
        public void Shoot(Vector3 targetPos)
        {
            rigidArrow.isKinematic = false;
            
            //水平初速度
            Vector3 fireOrigin = transform.position;
            fireOrigin.y = 0;
            Vector3 targetOrigin = targetPos;
            targetOrigin.y = 0;
            float x = (fireOrigin - targetOrigin).magnitude;
            //竖直方向初速度
            float y = targetPos.y - transform.position.y;
            float g = -9.81f;
            // Picks a velocity that reaches the target in exactly t seconds: A = x/t, and B makes
            // B*t + 0.5*g*t^2 equal the height change y. With x = 6, y = -1 and t = 0.3, A = 20
            // and B ≈ -3.33 + 1.47 = -1.86. The result is exact only while Physics.gravity.y is
            // -9.81.
            float A = x / t;
            float B = y / t - 0.5f * g * t;

            //沿着箭头方向发射
            rigidArrow.AddForce(rigidArrow.transform.TransformVector(new Vector3(0, B, A)), ForceMode.VelocityChange);

            PlaySound(0);
        }

        void PlaySound(int index)
        {
            // While the rat-hit clip is playing, every other request is dropped so that clip is
            // never cut off.
            if(_audio.isPlaying&&_audio.clip==audios[2])
            {
                return;
            }

            _audio.clip = audios[index];
            switch (index)
            {
                case 0:
                    _audio.time = 0;
                    _audio.volume = 0.3f;
                    break;
                case 1:
                    _audio.time = 0;
                    _audio.volume = 0.06f;
                    break;
                case 2:
                    _audio.time = 0;
                    _audio.volume = 0.5f;
                    break;
            }
            
            _audio.Play();
        }
    }

}
