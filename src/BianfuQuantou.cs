using UnityEngine;

/// <summary>
/// Holds a reference to guai; it has no per-frame logic.
/// </summary>
public class BianfuQuantou : MonoBehaviour {//近战攻击中，攻击派生成拳头。
	public GameObject guai;

	private void Start(){

	}
	// Update is called once per frame
	void Update () {
		
	}
}
