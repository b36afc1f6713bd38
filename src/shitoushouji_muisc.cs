using UnityEngine;

public class shitoushouji_muisc : MonoBehaviour {
    public AudioClip[] yinxiao;

    // Use this for initialization
    private void Start()
    {
        // Picks one clip at random; int Random.Range excludes the upper bound, so every index is
        // valid.
        GetComponent<AudioSource>().clip = yinxiao[Random.Range(0, yinxiao.Length)];
        GetComponent<AudioSource>().Play();
    }

    // Update is called once per frame
    private void Update()
    {
    }
}
