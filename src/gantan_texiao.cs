using UnityEngine;

/// <summary>
/// Holds references to sound objects set in the editor; no logic runs on them here.
/// </summary>
public class gantan_texiao :MonoBehaviour {
    public GameObject xmyshengyin;
    public GameObject xlxshengyin;
    public GameObject Bxmyshengyin;
    public GameObject Dlxshengyin;
    public GameObject Shixueshengyin;//适用于尸魔旋风和吸灵符敢碰厅
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
