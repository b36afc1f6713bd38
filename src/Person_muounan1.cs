/*
 * Does the same mirroring as the other body script, but each copy finds its own source body by
 * name. Start walks up from this object to the ancestor named oldname and keeps it as person.
 * Example picks oldman from person, and jiagenjiedian spreads the component to every child. Update
 * copies the local transform from oldman each frame.
 */
using UnityEngine;

public class Person_muounan1 : MonoBehaviour {
    public GameObject oldman;//结算复制的人
    public bool zhu;//主体
    public bool jiagenjiedian;//加给子节点
    private GameObject person;//手动拖克隆人体到这里
    private AnimationClip zhongjie1_dh;
    private string dhname;
    private Transform[] trancc;
    public string oldname = "fj";//人体看的脚本名称
    Transform[] hingeJoints;
    void Start () {
        // The returned array includes this object itself. If several objects match, the last one
        // in the array is kept; if none match, person stays null.
        Transform[] oldtrans = gameObject.GetComponentsInParent<Transform>();
        foreach (Transform child in oldtrans) {
            if (child.gameObject.name == oldname)
            {
                person = child.gameObject;
            }
        }

        Example();
        if (jiagenjiedian){
            trancc = gameObject.GetComponentsInChildren<Transform>();
            foreach (Transform child in trancc) {

                if (child.GetComponent<Person_muounan1>() == false)
                {
                    child.gameObject.AddComponent<Person_muounan1>();
                    // Only oldname is passed on. Each added component runs its own Start later and
                    // finds person by walking up its own parents.
                    child.gameObject.GetComponent<Person_muounan1>().oldname = oldname;

                }
            }
        }
    }
    void Update () {
        if (zhu){
            
        }else
        {
            if (oldman != null)
            {
                gameObject.transform.localPosition = oldman.transform.localPosition;
                gameObject.transform.localEulerAngles = oldman.transform.localEulerAngles;
                gameObject.transform.localScale = oldman.transform.localScale;
            }
        }
    }
    private void Example() {
        if (zhu){

                    if (oldman == null)
                    {
   
                            oldman = person;
                    
                    }
            
        }else
        {

                    if (oldman == null)
                    {
                // Skips the search when no ancestor was named oldname. The zhu branch above has no
                // such check and assigns person even when it is null.
                if (person){
                    hingeJoints = person.gameObject.GetComponentsInChildren<Transform>();
                    foreach (Transform child in hingeJoints){
                        if (child.gameObject.name == gameObject.name){
                            oldman = child.gameObject;
                            break;
                        }
                    }
                }
                     
                }
                
            
        }
    }
}
