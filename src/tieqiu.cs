using UnityEngine;

public partial class tieqiu : MonoBehaviour
{
    public float speed = 3.0F;
    public float jumpSpeed = 8.0F;
    public float gravity = 20.0F;
    Vector3 moveDirection;
    void Update()
    {
        // Speed rises by 3 per second without limit, so the ball keeps speeding up until it hits
        // tieqiushifang.
        speed += Time.deltaTime * 3;
        CharacterController controller = GetComponent<CharacterController>();
        if (controller.isGrounded)
        {
            // Forward motion is set only on the ground; in the air the last heading is kept and
            // only gravity adds to it. The step is taken per second (the step a frame of 1/60 s
            // made), so the ball keeps its speed (speed / 6 a second) at any frame rate.
            moveDirection = new Vector3(0, 0, 10f / 60f);
            moveDirection = transform.TransformDirection(moveDirection);
            moveDirection *= speed;
        }
        moveDirection.y -= gravity * Time.deltaTime;
        controller.Move(moveDirection * Time.deltaTime);
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name == "tieqiushifang")
        {
            Destroy(this.gameObject);
        }

    }
}
