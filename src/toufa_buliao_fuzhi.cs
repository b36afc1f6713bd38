/*
 * Gives every descendant of this object that lacks a Cloth its own Cloth, then copies the
 * simulation settings, constraint coefficients and collider lists from the Cloth reached through
 * toufa_buliao. Start deactivates the object and disables the component. Unity only calls Update
 * on an active, enabled component, so the copying happens only after other code turns both back
 * on. Once on, the pass repeats every frame.
 */
using UnityEngine;

public class toufa_buliao_fuzhi : MonoBehaviour
{
    private Cloth toufa_buliao;
    private Transform[] hingeJoints;


    void Start()
    {
        gameObject.SetActive(false);
        this.enabled = false;
    }
    void Update()
    {
        // The list is rebuilt each frame, so descendants added later are picked up too.
        hingeJoints = gameObject.GetComponentsInChildren<Transform>();
        foreach (Transform tr in hingeJoints)
        {
            // The null check stops a second Cloth being added to the same descendant on later
            // frames, and the root itself is left out.
            if (tr.gameObject.GetComponent<Cloth>() == null && tr.gameObject != this.gameObject)
            {
                // Each property below reads the source Cloth again and overwrites the new Cloth's
                // own starting values one by one.
                tr.gameObject.AddComponent<Cloth>();
                tr.gameObject.GetComponent<Cloth>().clothSolverFrequency = toufa_buliao.GetComponent<Cloth>().clothSolverFrequency;
                tr.gameObject.GetComponent<Cloth>().solverFrequency = toufa_buliao.GetComponent<Cloth>().solverFrequency;
                tr.gameObject.GetComponent<Cloth>().worldAccelerationScale = toufa_buliao.GetComponent<Cloth>().worldAccelerationScale;
                tr.gameObject.GetComponent<Cloth>().worldVelocityScale = toufa_buliao.GetComponent<Cloth>().worldVelocityScale;
                tr.gameObject.GetComponent<Cloth>().coefficients = toufa_buliao.GetComponent<Cloth>().coefficients;
                tr.gameObject.GetComponent<Cloth>().useVirtualParticles = toufa_buliao.GetComponent<Cloth>().useVirtualParticles;
                tr.gameObject.GetComponent<Cloth>().enableContinuousCollision = toufa_buliao.GetComponent<Cloth>().enableContinuousCollision;
                tr.gameObject.GetComponent<Cloth>().useContinuousCollision = toufa_buliao.GetComponent<Cloth>().useContinuousCollision;
                tr.gameObject.GetComponent<Cloth>().collisionMassScale = toufa_buliao.GetComponent<Cloth>().collisionMassScale;
                tr.gameObject.GetComponent<Cloth>().friction = toufa_buliao.GetComponent<Cloth>().friction;
                // The enabled flag is copied too, so a disabled source leaves the copies disabled.
                tr.gameObject.GetComponent<Cloth>().enabled = toufa_buliao.GetComponent<Cloth>().enabled;
                tr.gameObject.GetComponent<Cloth>().useGravity = toufa_buliao.GetComponent<Cloth>().useGravity;
                tr.gameObject.GetComponent<Cloth>().randomAcceleration = toufa_buliao.GetComponent<Cloth>().randomAcceleration;
                tr.gameObject.GetComponent<Cloth>().externalAcceleration = toufa_buliao.GetComponent<Cloth>().externalAcceleration;
                tr.gameObject.GetComponent<Cloth>().damping = toufa_buliao.GetComponent<Cloth>().damping;
                tr.gameObject.GetComponent<Cloth>().stretchingStiffness = toufa_buliao.GetComponent<Cloth>().stretchingStiffness;
                tr.gameObject.GetComponent<Cloth>().bendingStiffness = toufa_buliao.GetComponent<Cloth>().bendingStiffness;
                tr.gameObject.GetComponent<Cloth>().sleepThreshold = toufa_buliao.GetComponent<Cloth>().sleepThreshold;
                tr.gameObject.GetComponent<Cloth>().capsuleColliders = toufa_buliao.GetComponent<Cloth>().capsuleColliders;
                tr.gameObject.GetComponent<Cloth>().sphereColliders = toufa_buliao.GetComponent<Cloth>().sphereColliders;
            }
        }
    }
}
