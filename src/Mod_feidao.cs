/*
 * When the shared mod flag is set, takes entry 6 of the workshop weapon list as a replacement
 * model and swaps it in for this object's own meshes at start. The child renderers are hidden, and
 * a copy of the model is parented here with a fixed local pose. One clone name gets a different
 * pose plus its own physics body and box collider.
 */
using UnityEngine;
public class Mod_feidao : MonoBehaviour {
    private GameObject pifu;
    private GameObject pifuobj;
    void Start () {
        if (zhuangtai.mod == true)
        {
            zhuangtai.mod_feidao = (GameObject)ralretix.WorkshopHelp.ArrWeapon[6];
            pifu = zhuangtai.mod_feidao;
        }
        // pifuobj is always null here, so only the model matters; with the mod flag off, pifu
        // stays null and the object keeps its own meshes.
        if (pifu && pifuobj == null)
        {
            MeshRenderer[] m = this.gameObject.GetComponentsInChildren<MeshRenderer>();
            for (int i = 0; i < m.Length; i++)
            {
                // The renderer search also returns this object, so it is skipped; deactivating it
                // would also hide the copy parented to it.
                if (m[i].gameObject != this.gameObject)
                {
                    m[i].gameObject.SetActive(false);
                }
            }
            pifuobj = Instantiate(pifu);
            pifuobj.SetActive(true);
            pifuobj.transform.parent = this.gameObject.transform;
            pifuobj.transform.localPosition = new Vector3(0.0f,0.0f, 0.25f);
            pifuobj.transform.localEulerAngles = new Vector3(180f, 0.0f, 0.0f);
            pifuobj.transform.localScale = new Vector3(0.4f, 0.4f, 0.676f);
            // The name only matches an instance spawned from a prefab of that name, because Unity
            // appends "(Clone)" to spawned objects.
            if (this.gameObject.name== "jian_broke(Clone)")
            {
                pifuobj.transform.localPosition = new Vector3(0.0f, 0.0f, -0.18f);
                pifuobj.transform.localEulerAngles = new Vector3(0.0f, 0.0f, 0.0f);
                pifuobj.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
                pifuobj.AddComponent<Rigidbody>();
                pifuobj.AddComponent<BoxCollider>();
            }
            
        }
       
    }
}
