using UnityEngine;

public class Xhqhard : MonoBehaviour
{
    public GameObject xhqfenshen;
    // Start is called before the first frame update
    void Start()
    {
        // Only difficulty value 6 activates the clone; other values leave it unchanged.
        if (zhuangtai.hard==6) {
            xhqfenshen.SetActive(true);
        }
    }
}
