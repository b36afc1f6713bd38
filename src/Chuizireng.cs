/*
 * Spins an object and glides it toward a point at the target's x and z and the boss's height, then
 * spawns the chuiziwuli prefab there and destroys itself; target must be set before Start.
 */
using UnityEngine;

public class Chuizireng : MonoBehaviour
{
    [HideInInspector]
    public GameObject target ;
    public GameObject boss ;
    float speed = 80;
    float time =1;
    Vector3 pos ;
    float dis ;
    // Start is called before the first frame update
    void Start()
    {
        // The destination is fixed once here, so later target or boss movement is ignored.
        pos = new Vector3(target.transform.position.x , boss.transform.position.y , target.transform.position.z);
    }
    public GameObject baopo ;
    
    void Update()
    {
        if (boss == null) {
            Destroy(gameObject) ;
        }
        gameObject.transform.Rotate(new Vector3(Time.deltaTime * speed, Time.deltaTime * 5 * speed, Time.deltaTime * 2 *speed),Space.Self);
        // time starts at 1 and only grows, so dis keeps the first frame's distance.
        if (time == 1) {
            dis= Vector3.Distance(gameObject.transform.position, pos);
        }
        // The Lerp factor rises by 8 per second, so the approach keeps speeding up.
        time+=Time.deltaTime * 10 *0.8f ;
        gameObject.transform.position = Vector3.Lerp(gameObject.transform.position, pos,Time.deltaTime * time);
        // Climbs 6 units per second until within 40% of the starting distance, then sinks 3 per
        // second.
        if (Vector3.Distance(gameObject.transform.position, pos)< dis*0.4f ) {
            gameObject.transform.position -= new Vector3(0,Time.deltaTime * 3 ,0);
        }else{
            gameObject.transform.position += new Vector3(0,Time.deltaTime * 3 * 2,0);
        }
        if (Vector3.Distance(gameObject.transform.position, pos) < 1) {
            Vector3 rot  = transform.rotation.eulerAngles;
            
            rot +=new Vector3(90,Random.Range(0,350),Random.Range(0,350));
            cc.eulerAngles = rot;
            rot = gameObject.transform.eulerAngles;
            cc.eulerAngles = rot;
            GameObject xifenbao = Instantiate(chuiziwuli, gameObject.transform.position, cc);
            Destroy(gameObject);
        }
    }
    public GameObject chuiziwuli;
    private Quaternion cc;
}
