/*
 * Each LateUpdate, places the camera a fixed distance behind target and looks at it. The yaw eases
 * toward RotationAngle, and the height eases toward the target's y plus height. The target's own
 * yaw is read but then replaced, so it has no effect. With no target, nothing happens.
 */
using UnityEngine;


public class camerafloow : MonoBehaviour {

    public Transform target;
    public float distance = 10.0f;
    public float height = 10.0f;
    private float heightDamping = 2f;
    private float rotationDamping = 3f;
    public float RotationAngle = 150.0f;
    void LateUpdate()
    {
        if (!target)
        {
            return;
        }
        float wantedRotationAngle = target.eulerAngles.y;
        wantedRotationAngle = RotationAngle;
        float wantedHeight = target.position.y + height;
        float currentRotationAngle = transform.eulerAngles.y;
        float currentHeight = transform.position.y;
        // With rotationDamping 3 at 60 fps, each frame closes about 5% of the yaw gap. The height
        // factor 2*10*deltaTime closes about a third of its gap per frame. Lerp clamps its factor
        // at 1, so at 20 fps or slower the height snaps.
        currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
        currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping * Time.deltaTime * 10);
        Quaternion currentRotation = Quaternion.Euler(0, currentRotationAngle, 0);
        transform.position = target.position;
        // The camera goes back from the target along the eased yaw. Then only its y is replaced by
        // the eased height.
        transform.position -= currentRotation * Vector3.forward * distance;
        transform.position = new Vector3(transform.position.x,currentHeight , transform.position.z);

        transform.LookAt(target);
    }

}
