using UnityEngine;

/// <summary>
/// Tracks whether any camera renders this object, using Unity's renderer visibility callbacks.
/// </summary>
public class jsgongpingmu : MonoBehaviour {

    /// <summary>
    /// Starts true, so the object counts as visible until the first OnBecameInvisible.
    /// </summary>
    public bool lookyes =true;

	// Use this for initialization
	void Start ()
    {

	}


    void OnBecameVisible()
    {
        lookyes = true;
    }

    void OnBecameInvisible()
    {
        lookyes = false;
    }
	// Update is called once per frame
	void Update ()
    {

	}
}
