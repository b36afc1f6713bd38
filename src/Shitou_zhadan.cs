/*
 * Moves the child moxing1 along negative local z while a CharacterController on layer 8 or 12
 * stays in the trigger, at 15 per second down to -1.2, and shows chentu once it passes -1.1.
 * Update pulls moxing1 back toward zero at a rate set by zhuangtai.hard, so it sinks only while
 * something stays inside. After chentu has shown, rising back to -0.99 or above spawns baozha,
 * shakes the camera and destroys the object.
 */
using System;
using UnityEngine;
public class Shitou_zhadan : MonoBehaviour {
	public GameObject moxing1;
	public GameObject chentu;
	public GameObject baozha;  
    private bool chentupd;
    Quaternion cc;
	void Start () {
		
	}
	
	private void OnTriggerStay(Collider other)
	{
        if (other.gameObject.layer == 8 || other.gameObject.layer == 12)
        {
            CharacterController component = other.gameObject.GetComponent<CharacterController>();
            if (component)
            {
                if (this.moxing1.transform.localPosition.z > -1.2f)
                {
                    this.moxing1.transform.localPosition -= new Vector3(0f, 0f, Time.deltaTime * 15f);
                }
                if (this.moxing1.transform.localPosition.z < -1.1f && !this.chentupd)
                {
                    this.chentupd = true;
                    this.chentu.SetActive(true);
                }
            }
        }
    }
	
	
	void Update () {
		// Both branches act only while z is below 0. For hard values outside 1 to 6, nothing pulls
		// moxing1 back.
		if (this.moxing1.transform.localPosition.z < 0f)
		{
            if (moxing1.transform.localPosition.z >= -0.99f && chentupd)
            {
                Vector3 v = base.transform.rotation.eulerAngles;
                v = new Vector3(-90, v.y, v.z);
                // The x angle ends at -90 - 270 = -360, the same as 0, so the spawned effect keeps
                // only this object's yaw and roll.
                v += new Vector3(-270f, 0, 0);
                cc.eulerAngles = v;
                
                UnityEngine.Object.Instantiate<GameObject>(this.baozha, base.transform.position + new Vector3(0f, 0.7f, 0f), cc);
				Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
				UnityEngine.Object.Destroy(base.gameObject);
			}
			else
			{
				if (zhuangtai.hard == 1 || zhuangtai.hard == 2)
				{
					this.moxing1.transform.localPosition += new Vector3(0f, 0f, Time.deltaTime * 1.9f);
				}
				else if (zhuangtai.hard == 3 || zhuangtai.hard == 4)
				{
					this.moxing1.transform.localPosition += new Vector3(0f, 0f, Time.deltaTime * 2.7f);
				}
				else if (zhuangtai.hard == 5 || zhuangtai.hard == 6)
				{
					this.moxing1.transform.localPosition += new Vector3(0f, 0f, Time.deltaTime * 3.6f);
				}
			}
		}       
	}
}
