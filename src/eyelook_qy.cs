/*
 * Turns this object toward a target, the main camera if none is set, and keeps its local angles
 * within fixed bounds. With kaishi true it aims at a point 3 units below the target while within
 * 2.5 units, and otherwise eases back to the local angles saved in Start. With kaishi false it
 * waits 14 seconds, then follows the target itself with wider bounds.
 */
using UnityEngine;
using UnityEngine.Audio;

public partial class eyelook_qy : MonoBehaviour
{
    public Transform target;

    public float yupdate;

    public bool kaishi = true;

    /// <summary>
    /// Counts up only while kaishi is false and is not reset here.
    /// </summary>
    private float timecc;
    Vector3 old;

    private void Start()
    {
        old = base.transform.localEulerAngles;
        // Without a target the main camera is used; it must exist when Start runs.
        if (this.target == null)
        {
            this.target = Camera.main.gameObject.transform;
        }
    }

    private void Update()
    {
        if (!kaishi)
        {
            timecc += Time.deltaTime;
            // After 14 seconds the look rotation, pitched back 90 degrees, is blended in by
            // Time.deltaTime per frame. Pitch is then held in 4 to 28 degrees and roll in 160 to
            // 200.
            if (timecc > 14f)
            {
                Vector3 b = new Vector3(this.target.position.x, this.target.position.y, this.target.position.z);
                Quaternion quaternion = default(Quaternion);
                quaternion = Quaternion.LookRotation(b - base.transform.position);
                quaternion.eulerAngles = quaternion.eulerAngles - new Vector3(90f, 0f, 0f);
                base.transform.rotation = Quaternion.Slerp(base.transform.rotation, quaternion, Time.deltaTime * 1f);
                if (base.transform.localEulerAngles.x > 28f)
                {
                    base.transform.localEulerAngles = new Vector3(28f, base.transform.localEulerAngles.y, base.transform.localEulerAngles.z);
                }
                else if (base.transform.localEulerAngles.x < 4f)
                {
                    base.transform.localEulerAngles = new Vector3(4f, base.transform.localEulerAngles.y, base.transform.localEulerAngles.z);
                }
                if (base.transform.localEulerAngles.z > 200f)
                {
                    base.transform.localEulerAngles = new Vector3(base.transform.localEulerAngles.x, base.transform.localEulerAngles.y, 200f);
                }
                else if (base.transform.localEulerAngles.z < 160f)
                {
                    base.transform.localEulerAngles = new Vector3(base.transform.localEulerAngles.x, base.transform.localEulerAngles.y, 160f);
                }
            }
        }
        else if (Vector3.SqrMagnitude(base.gameObject.transform.position - this.target.transform.position) < 6.25f)
        {
            // Reached while the squared distance is under 6.25, that is within 2.5 units; lowering
            // the aim point by 3 tilts the object below a direct look.
            Vector3 b2 = new Vector3(this.target.position.x, this.target.position.y - 3f, this.target.position.z);
            Quaternion quaternion2 = default(Quaternion);
            quaternion2 = Quaternion.LookRotation(b2 - base.transform.position);
            quaternion2.eulerAngles = quaternion2.eulerAngles - new Vector3(90f, 0f, 0f);
            base.transform.rotation = Quaternion.Slerp(base.transform.rotation, quaternion2, Time.deltaTime * 1f);
            // localEulerAngles.x comes back in 0 to 360, so a slight upward tilt reads as, for
            // example, 355. Values above 100 count as below the range and become 1, and values
            // between 12 and 100 become 12, so pitch stays in 1 to 12.
            if (base.transform.localEulerAngles.x > 12f && base.transform.localEulerAngles.x < 100f)
            {
                base.transform.localEulerAngles = new Vector3(12f, base.transform.localEulerAngles.y, base.transform.localEulerAngles.z);
            }
            else if (base.transform.localEulerAngles.x < 1f || base.transform.localEulerAngles.x > 100f)
            {
                base.transform.localEulerAngles = new Vector3(1f, base.transform.localEulerAngles.y, base.transform.localEulerAngles.z);
            }
            // Roll stays in 168 to 192 degrees.
            if (base.transform.localEulerAngles.z > 192f)
            {
                base.transform.localEulerAngles = new Vector3(base.transform.localEulerAngles.x, base.transform.localEulerAngles.y, 192f);
            }
            else if (base.transform.localEulerAngles.z < 168f)
            {
                base.transform.localEulerAngles = new Vector3(base.transform.localEulerAngles.x, base.transform.localEulerAngles.y, 168f);
            }
        }
        else
        {
            // Out of range, each Euler component is lerped toward old by Time.deltaTime and the
            // same bounds are applied, so a saved pose outside them is reached only up to the
            // bounds.
            base.transform.localEulerAngles = Vector3.Lerp(base.transform.localEulerAngles, old, Time.deltaTime * 1f);
            if (base.transform.localEulerAngles.x > 12f && base.transform.localEulerAngles.x < 100f)
            {
                base.transform.localEulerAngles = new Vector3(12f, base.transform.localEulerAngles.y, base.transform.localEulerAngles.z);
            }
            else if (base.transform.localEulerAngles.x < 1f || base.transform.localEulerAngles.x > 100f)
            {
                base.transform.localEulerAngles = new Vector3(1f, base.transform.localEulerAngles.y, base.transform.localEulerAngles.z);
            }
            if (base.transform.localEulerAngles.z > 192f)
            {
                base.transform.localEulerAngles = new Vector3(base.transform.localEulerAngles.x, base.transform.localEulerAngles.y, 192f);
            }
            else if (base.transform.localEulerAngles.z < 168f)
            {
                base.transform.localEulerAngles = new Vector3(base.transform.localEulerAngles.x, base.transform.localEulerAngles.y, 168f);
            }
        }
    }
}
