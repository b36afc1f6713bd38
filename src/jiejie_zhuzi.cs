/*
 * Each frame, deactivates this object once every zhuzi entry is destroyed or unassigned. An empty
 * array deactivates it on the first frame.
 */
using UnityEngine;

public 
class jiejie_zhuzi : MonoBehaviour
{
  public GameObject[] zhuzi;

  private void Start()
  {
  }

  private void Update()
  {
    bool flag = false;
    for (int index = 0; index < this.zhuzi.Length; ++index)
    {
      if ((bool) this.zhuzi[index])
        flag = true;
    }
    if (flag)
      return;
    this.gameObject.SetActive(false);
  }
}
