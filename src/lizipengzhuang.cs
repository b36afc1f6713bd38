using UnityEngine;

public class lizipengzhuang : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Logs each object hit by this object's particles.
    /// </summary>
    void OnParticleCollision(GameObject other)
    {
        Debug.Log(other.gameObject.name);
    }
}
