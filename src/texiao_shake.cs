using UnityEngine;

/// <summary>
/// Asks for a camera shake every frame for as long as this object is active.
/// </summary>
public class texiao_shake : MonoBehaviour {
    public float beishu = 2;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 0.1f, beishu);
	}
}
