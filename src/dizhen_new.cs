/*
 * After kaishizhendong seconds, grows a strength fudu by 0.1 per second. Each frame it shakes the
 * main camera at ten times fudu and shoubing_shake at fudu, restarting yinxiao1 whenever it is
 * silent. Once fudu reaches 1.58, about 15.8 s later, the sound is stopped.
 */
using UnityEngine;

public 
class dizhen_new : MonoBehaviour
{
  public float kaishizhendong = 1f;
  public GameObject yinxiao1;
  private float fudu;
  private float time;

  private void Start()
  {
  }

  private void Update()
  {
    this.time += Time.deltaTime;
    if (time <= (double) this.kaishizhendong)
      return;
    this.fudu += Time.deltaTime * 0.1f;
    if (fudu < 1.58000004291534)
    {
      if (!this.yinxiao1.GetComponent<AudioSource>().isPlaying)
        this.yinxiao1.GetComponent<AudioSource>().Play();
      Camera.main.GetComponent<CameraShake>().Shake(this.gameObject, 0.1f, this.fudu * 10f);
      shoubing_shake.Shake(this.gameObject, 0.1f, this.fudu);
    }
    else
    {
      if (!this.yinxiao1.GetComponent<AudioSource>().isPlaying)
        return;
      this.yinxiao1.GetComponent<AudioSource>().Stop();
    }
  }
}
