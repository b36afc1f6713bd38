/*
 * Sets zhuangtai.chentupd to 4 when the object starts.
 */
using UnityEngine;

public class dixing_ceshi : MonoBehaviour
{
    private void Start()
    {
        zhuangtai.chentupd = 4;
    }

    private void Update()
    {
    }
}
