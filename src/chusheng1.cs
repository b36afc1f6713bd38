/*
 * While maincc.gamenum is 1, spawns ogject here every 12 seconds, the first after about 2 because
 * timecc starts at 10, and gives each copy's tieqiu_xunlu the same target. The spawner destroys
 * itself once target is within 5 units, which is a squared distance under 25.
 */
using UnityEngine;

public class chusheng1 : MonoBehaviour
{
    public GameObject ogject;
    public GameObject target;
    float timecc = 10;
    void Start()
    {
       
    }

    
    void Update()
    {
        if (Vector3.SqrMagnitude( target.transform.position- this.gameObject.transform.position)<25)
        {
            Destroy(this.gameObject);
        }
        if (maincc.gamenum == 1)
        {
            timecc += Time.deltaTime;
            if (timecc > 12)
            {
                timecc = 0;
                GameObject _tieqiu = Instantiate(ogject, this.gameObject.transform.position, this.gameObject.transform.rotation);
                _tieqiu.GetComponent<tieqiu_xunlu>().target = target;

            }
        }
    }
}
