/*
 * Each frame sets the material's shader to Shader.Find("DiffuseXrayCombined").
 */
using UnityEngine;

public class jianshi : MonoBehaviour
{
    private void Start()
    {
    }

    private void Update()
    {
        base.gameObject.GetComponent<Renderer>().material.shader = Shader.Find("DiffuseXrayCombined");
    }
}
