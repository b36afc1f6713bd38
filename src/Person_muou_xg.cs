/*
 * Makes this object follow a matching part of another body each frame. Start takes oldname from
 * person, and Example picks the source into oldman. With jiagenjiedian set, every child also gets
 * this component, so each one follows the part of person that has its own name. Update then copies
 * local position, rotation and scale from oldman.
 */
using UnityEngine;

public class Person_muou_xg : MonoBehaviour {
    public GameObject oldman;//结算复制的人
    public bool zhu;//主体
    public bool jiagenjiedian;//加给子节点
    public GameObject person;//手动拖克隆人体到这里
    private AnimationClip zhongjie1_dh;
    private string dhname;
    private Transform[] trancc;
    public string oldname = "fj";//人体看的脚本名称
    Transform[] hingeJoints;
    void Start () {
        oldname = person.name;
        Example();
        if (jiagenjiedian){
            trancc = gameObject.GetComponentsInChildren<Transform>();
            foreach (Transform child in trancc) {

                // Unity's destroyed or missing component compares as false, so only children
                // without the component get one; this object already has it and is skipped.
                if (child.GetComponent<Person_muou_xg>() == false)
                {
                    child.gameObject.AddComponent<Person_muou_xg>();
                    // These fields are set before the new component's Start runs, so its Example
                    // can find a source. Its zhu and jiagenjiedian stay false, so it does not
                    // spread further.
                    child.gameObject.GetComponent<Person_muou_xg>().oldname = oldname;
                    child.gameObject.GetComponent<Person_muou_xg>().person = person;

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
                    // The search includes person itself and stops at the first name match. With no
                    // match, oldman stays null and Update copies nothing.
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
