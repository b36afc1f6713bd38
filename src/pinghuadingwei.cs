/*
 * Moves this object toward end plus the offset pos, easing by deltaTime * speed each frame. With
 * fanshe set, it instead snaps to end's x and z.
 */
using UnityEngine;

public partial class pinghuadingwei : MonoBehaviour
{
    public GameObject end;
    public float speed = 1;
    public bool fanshe;
    public Vector3 pos;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // With fanshe on, pos.y is added to the object's own height every frame, so the height
        // changes by pos.y each frame rather than being set once.
        if (fanshe == false)
            gameObject.transform.position = Vector3.Lerp(gameObject.transform.position, end.transform.position + pos, Time.deltaTime * speed);
        else
            gameObject.transform.position = new Vector3(end.transform.position.x, gameObject.transform.position.y + pos.y, end.transform.position.z);
    }
}
