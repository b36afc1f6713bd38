/*
 * Turns this object about its vertical axis in random short bursts. While youshou is set, it also
 * holds six limb objects at fixed local angles each frame and activates yinyue when K is pressed.
 */
using UnityEngine;

public 
class meimo_neiyi : MonoBehaviour
{
  public GameObject heiping;
  public GameObject youshou;
  public GameObject zuoshou;
  public GameObject zuodabi;
  public GameObject zuoxiaobi;
  public GameObject zuojiao;
  public GameObject youjiao;
  public GameObject yinyue;
  private float timecc;

  private void Start()
  {
  }

  private void Update()
  {
    // The integer Random.Range gives 1–9 here, so the counter's rate varies each frame. The object
    // turns 0.25° per frame while the counter is below 1, then pauses until it passes 2 and
    // resets.
    this.timecc += Time.deltaTime * Random.Range(1, 10) * 0.8f;
    if (timecc < 1.0)
      this.gameObject.transform.eulerAngles += new Vector3(0.0f, 0.25f, 0.0f);
    if (timecc > 2.0)
      this.timecc = 0.0f;
    if (!(bool) youshou)
      return;
    this.youshou.transform.localEulerAngles = new Vector3(106f, -41f, -18f);
    this.zuoshou.transform.localEulerAngles = new Vector3(-124f, 11.4f, -62f);
    this.zuodabi.transform.localEulerAngles = new Vector3(9.5f, -67.6f, -16f);
    this.zuoxiaobi.transform.localEulerAngles = new Vector3(9.4f, -0.5f, 130.6f);
    this.youjiao.transform.localEulerAngles = new Vector3(15f, 8f, 15f);
    this.zuojiao.transform.localEulerAngles = new Vector3(-20f, 0.0f, 20f);
    if (!Input.GetKeyDown(KeyCode.K))
      return;
    this.yinyue.SetActive(true);
  }
}
