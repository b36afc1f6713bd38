/*
 * Shakes this object for a set number of steps, then restores its pose. Shake sets the step count
 * and starting strength. Update saves the local position and rotation on the first shaking frame,
 * steps whenever its counter passes 1, decays the strength toward zero, and restores the saved
 * pose once the count reaches zero. Steps add or subtract offsets depending on whether the
 * remaining count is even.
 */
using UnityEngine;

public 
partial class juqing_shake : MonoBehaviour
{
  private float shakenum;
  private int num;
  private float timecc;
  private float multiple = 2f;
  private int num1 = 1;
  private Vector3 oldPos, oldrot;

  private void Start()
  {
  }

  private void Update()
  {
    if (shakenum > 0.0)
    {
      if (this.num == 0)
      {
        this.oldPos = this.transform.localPosition;
        this.oldrot = this.transform.localEulerAngles;
        this.num = 1;
      }
      // The counter uses fixedDeltaTime, not deltaTime. With the default 0.02 s it gains 0.84 per
      // Update, so a step runs every second frame whatever the frame rate.
      this.timecc += Time.fixedDeltaTime * 42f;
      if (timecc > 1.0)
      {
        this.timecc = 0.0f;
        this.Shake_Update();
      }
      this.num1 = 0;
      this.multiple = Mathf.Lerp(this.multiple, 0.0f, Time.fixedDeltaTime * 4f);
    }
    else
    {
      if (this.num1 == 0)
      {
        this.transform.localPosition = this.oldPos;
        this.transform.localEulerAngles = this.oldrot;
        this.num1 = 1;
      }
      this.num = 0;
    }
  }

  public void Shake(float num, float bs)
  {
    this.shakenum = num;
    this.multiple = bs;
  }

  private void Shake_Update()
  {
    if (shakenum % 2.0 == 0.0)
    {
      this.gameObject.transform.position += new Vector3(0.1f * this.multiple, 0.0f, 0.1f * this.multiple);
      this.gameObject.transform.eulerAngles += new Vector3(0.0f * this.multiple, 7f * this.multiple, 0.0f);
    }
    else
    {
      this.gameObject.transform.position -= new Vector3(0.1f * this.multiple, 0.0f, 0.1f * this.multiple);
      this.gameObject.transform.eulerAngles -= new Vector3(0.0f * this.multiple, 7f * this.multiple, 0.0f);
    }
    --this.shakenum;
  }
}
