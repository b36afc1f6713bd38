/*
 * Each frame, moves this object to guai's position plus offset pos; it does nothing while guai is
 * null.
 */
using UnityEngine;

public partial class ysgongji1 : MonoBehaviour
{

    public GameObject guai;
    public Vector3 pos;
    void Start()
    {
      
    }
    void Update()
    {
        if(guai!=null)
        {
            this.gameObject.transform.position = guai.transform.position + pos;
        }
       
    }
}
