/*
 * Only holds references to fj and fj_wanjia; its Start and Update are empty.
 */
using UnityEngine;
using ralretix;

public class Person_pk_hithe : MonoBehaviour
{
    public GameObject fj;
    public GameObject fj_wanjia;

    private void Start()
    {
    }

    private void Update()
    {
    }
}
