/*
 * Scrolls the texture property named by name diagonally, setting both offset components to
 * Time.time times scrollSpeed, e.g. 5 after ten seconds at 0.5.
 */
using UnityEngine;
using UnityEngine.Audio;

public class offset1 : MonoBehaviour
{
    public Renderer rend;

    public string name = "_MKGlowTex";

    public float scrollSpeed = 0.5f;

    private void Start()
    {
        this.rend = base.GetComponent<Renderer>();
    }

    private void Update()
    {
        float num = Time.time * this.scrollSpeed;
        this.rend.material.SetTextureOffset(this.name, new Vector2(num, num));
    }
}
