/*
 * Makes the object wander: every three seconds it turns a random 20–339 degrees about the up axis,
 * and each frame it moves forward at speed units per second.
 */
using UnityEngine;

namespace ralretix
{
    public class PlayCtr_Local : MonoBehaviour
    {

        float time;
        public float speed = 1;


        // Update is called once per frame
        void Update()
        {
            time += Time.deltaTime;
            if (time > 3)
            {
                time = 0;
                transform.Rotate(Vector3.up, Random.Range(20, 340));
            }

            transform.Translate(speed * Vector3.forward * Time.deltaTime, Space.Self);
        }
    }
}
