/*
 * Grows a Projector's far clip plane and field of view over time and slides it horizontally toward
 * fj for the first 0.58 seconds. After that it instantiates yunshi once, 3.58 units below, tilted
 * -90 degrees on x from its own rotation, and it destroys itself after 1.38 seconds.
 */
using UnityEngine;

public partial class Wmyunshishadow : MonoBehaviour {
    public GameObject yunshi;
    public GameObject fj;
    private float timecc;
    private bool pd;
    Quaternion cc;
    public Wmyunshishadow() {
        cc = default(Quaternion);
    }
    void Start() {
    }
    void Update() {
        gameObject.GetComponent<Projector>().farClipPlane += Time.deltaTime*58;
        gameObject.GetComponent<Projector>().fieldOfView += Time.deltaTime*68;
        timecc += Time.deltaTime;
        if (timecc < 0.58f) {
            gameObject.transform.position = new Vector3(Mathf.Lerp(gameObject.transform.position.x, fj.transform.position.x, Time.deltaTime*8), gameObject.transform.position.y, Mathf.Lerp(gameObject.transform.position.z, fj.transform.position.z, Time.deltaTime*8));
        }
        // Setting pd makes the spawn happen in a single frame.
        if (timecc > 0.58000004f && !pd) {
            pd = true;
            Vector3 cs = transform.rotation.eulerAngles;
            cs += new Vector3(-90, 0, 0);
            cc.eulerAngles = cs;
            GameObject dd = Instantiate(yunshi, transform.position + new Vector3(0, -3.58f, 0), cc);
        }
        if (timecc > 1.38f) {
            Destroy(gameObject);
        }
    }
}
