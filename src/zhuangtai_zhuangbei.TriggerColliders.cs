using UnityEngine;

public partial class zhuangtai_zhuangbei : MonoBehaviour
{
    public static bool tuokuzi = false;
    /// <summary>
    /// Turns every capsule, sphere, box and mesh collider under pifuobj into a trigger, so these
    /// colliders report overlaps through trigger events instead of physically blocking other
    /// bodies. Colliders that are already triggers are left unchanged.
    /// </summary>
    void delete_pengzhuang(GameObject pifuobj)
    {

        // Unity's bool conversion is false for both null and destroyed objects, so either case
        // skips the whole method.
        if (pifuobj)
        {
            // The search includes pifuobj's own colliders but skips those on inactive child
            // objects.
            CapsuleCollider[] chested = pifuobj.GetComponentsInChildren<CapsuleCollider>();
            foreach (CapsuleCollider child in chested)
            {
                if (!child.GetComponent<CapsuleCollider>().isTrigger)
                {
                    child.GetComponent<CapsuleCollider>().isTrigger = true;
                }
            }
            SphereCollider[] chested1 = pifuobj.GetComponentsInChildren<SphereCollider>();
            foreach (SphereCollider child in chested1)
            {
                if (!child.GetComponent<SphereCollider>().isTrigger)
                {
                    child.GetComponent<SphereCollider>().isTrigger = true;
                }
            }
            BoxCollider[] chested2 = pifuobj.GetComponentsInChildren<BoxCollider>();
            foreach (BoxCollider child in chested2)
            {
                if (!child.isTrigger)
                {
                    child.isTrigger = true;
                }
            }
            MeshCollider[] chested3 = pifuobj.GetComponentsInChildren<MeshCollider>();
            foreach (MeshCollider child in chested3)
            {
                if (!child.isTrigger)
                {
                    child.isTrigger = true;
                }
            }
        }
    }
}
