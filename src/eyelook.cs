/*
 * Turns this object toward a target, the main camera if none is set, and keeps its local angles
 * within fixed bounds. With kaishi true it follows only while the target is within 2.5 units and
 * otherwise eases back to the local angles recorded in Start. With kaishi false it waits 14
 * seconds, then follows with wider bounds and no return.
 */
using UnityEngine;
using UnityEngine.Audio;

public partial class eyelook : MonoBehaviour
{
    public Transform target;

    public float yupdate;

    public bool kaishi = true;

    /// <summary>
    /// Grows only while kaishi is false and is never reset here, so once it passes 14 the follow
    /// stays on.
    /// </summary>
    private float timecc;
    Vector3 old;

    private void Start()
    {
        old = base.transform.localEulerAngles;
        // An empty target falls back to the main camera, which must exist when Start runs.
        if (this.target == null)
        {
            this.target = Camera.main.gameObject.transform;
        }
    }
    //***********************调整注视范围//***********************
    private void Update()
    {
        if (!kaishi)
        {
            timecc += Time.deltaTime;
            if (timecc > 14f)
            {
                Vector3 b = new Vector3(this.target.position.x, this.target.position.y, this.target.position.z);
                Quaternion quaternion = default(Quaternion);
                quaternion = Quaternion.LookRotation(b - base.transform.position);
                // The look rotation is pitched back 90 degrees before blending.
                quaternion.eulerAngles = quaternion.eulerAngles - new Vector3(90f, 0f, 0f);
                // With t = Time.deltaTime each frame covers that fraction of the remaining turn,
                // about 1/60 at 60 fps, so turning slows as the gap closes.
                base.transform.rotation = Quaternion.Slerp(base.transform.rotation, quaternion, Time.deltaTime * 1f);
                // localEulerAngles are read in 0 to 360. Here pitch is held in 4 to 28 and roll in
                // 160 to 200, and the correction comes after the blend so the next frame starts
                // from the clamped pose.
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
            Vector3 b2 = new Vector3(this.target.position.x, this.target.position.y, this.target.position.z);
            Quaternion quaternion2 = default(Quaternion);
            quaternion2 = Quaternion.LookRotation(b2 - base.transform.position);
            quaternion2.eulerAngles = quaternion2.eulerAngles - new Vector3(90f, 0f, 0f);
            base.transform.rotation = Quaternion.Slerp(base.transform.rotation, quaternion2, Time.deltaTime * 1f);
            // Close follow uses tighter bounds: pitch 8 to 14, roll 168 to 192.
            if (base.transform.localEulerAngles.x > 14f)
            {
                base.transform.localEulerAngles = new Vector3(14f, base.transform.localEulerAngles.y, base.transform.localEulerAngles.z);
            }
            else if (base.transform.localEulerAngles.x < 8f)
            {
                base.transform.localEulerAngles = new Vector3(8f, base.transform.localEulerAngles.y, base.transform.localEulerAngles.z);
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
        else
        {
            // Euler angles are lerped per component toward old, then the close-range bounds are
            // applied again, so old is only reached as far as those bounds allow.
            base.transform.localEulerAngles = Vector3.Lerp(base.transform.localEulerAngles, old, Time.deltaTime * 1f);
            if (base.transform.localEulerAngles.x > 14f)
            {
                base.transform.localEulerAngles = new Vector3(14f, base.transform.localEulerAngles.y, base.transform.localEulerAngles.z);
            }
            else if (base.transform.localEulerAngles.x < 8f)
            {
                base.transform.localEulerAngles = new Vector3(8f, base.transform.localEulerAngles.y, base.transform.localEulerAngles.z);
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
