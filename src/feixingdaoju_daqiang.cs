/*
 * Handles a projectile hitting something on layer 9 or 10, or on layer 12 when zhuangfj is set. On
 * a hit it may cut chuan_move.chuanlife by 3, spawns up to two effects, and destroys up to four
 * linked objects and then itself. buzhuang stops only the layer 9 and 10 reaction.
 */
using UnityEngine;

public class feixingdaoju_daqiang : MonoBehaviour {
	public bool buzhuang;
	public bool zhuangfj;
	public bool fan;
	public GameObject shengcheng1;
	public GameObject shengcheng2;
	public GameObject destoryobject1;
	public GameObject destoryobject2;
	public GameObject destoryobject3;
	public GameObject destoryobject4;
	Quaternion cc;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.layer == 9 || other.gameObject.layer == 10)
		{
			if(buzhuang)return;
			// Life only has to be above zero, so a life of 2 becomes -1.
			if(other.gameObject.name=="yc_xiaochuan_collide"&&chuan_move.chuanlife>0)
			{
				chuan_move.chuanlife-=3;
			}
			if(shengcheng1)
			{
				// With fan set, the spawn rotation is the projectile's Euler angles plus 180 on y;
				// the cc field is overwritten before each use.
				Vector3 a = transform.rotation.eulerAngles;
				if(!fan)
				{
					a+=new Vector3(0,0,0);
				}
				else
				{
					a+=new Vector3(0,180,0);
				}
				cc.eulerAngles = a;
				if(!zhuangfj)
				{
					Instantiate (shengcheng1,transform.position+new Vector3(0,0,0), cc);
				}
				else
				{
					// zhuangfj lifts shengcheng1 0.58 above the hit point here, but only 0.38 on
					// layer 12.
					Instantiate (shengcheng1,transform.position+new Vector3(0,0.58f,0), cc);
				}
			}
			if(shengcheng2)
			{
				Vector3 a = transform.rotation.eulerAngles;
				if(!fan)
				{
					a+=new Vector3(0,0,0);
				}
				else
				{
					a+=new Vector3(0,180,0);
				}
				cc.eulerAngles = a;
				Instantiate (shengcheng2,transform.position+new Vector3(0,0,0), cc);
			}
			if(destoryobject1)
			{
				Destroy (destoryobject1);
			}
			if(destoryobject2)
			{
				Destroy (destoryobject2);
			}
			if(destoryobject3)
			{
				Destroy (destoryobject3);
			}
			if(destoryobject4)
			{
				Destroy (destoryobject4);
			}
			// Destroy is deferred to the end of the frame, so the linked objects and this one are
			// removed together.
			Destroy (gameObject);

		}
		if(zhuangfj)
		{
			if(other.gameObject.layer == 12)
			{
				if(other.gameObject.name=="yc_xiaochuan_collide"&&chuan_move.chuanlife>0)
				{
					chuan_move.chuanlife-=3;
				}
				if(shengcheng1)
				{
					Vector3 a = transform.rotation.eulerAngles;
					if(!fan)
					{
						a+=new Vector3(0,0,0);
					}
					else
					{
						a+=new Vector3(0,180,0);
					}
					cc.eulerAngles = a;
					Instantiate (shengcheng1,transform.position+new Vector3(0,0.38f,0), cc);
				}
				if(shengcheng2)
				{
					Vector3 a = transform.rotation.eulerAngles;
					if(!fan)
					{
						a+=new Vector3(0,0,0);
					}
					else
					{
						a+=new Vector3(0,180,0);
					}
					cc.eulerAngles = a;
					Instantiate (shengcheng2,transform.position+new Vector3(0,0,0), cc);
				}
				if(destoryobject1)
				{
					Destroy (destoryobject1);
				}
				if(destoryobject2)
				{
					Destroy (destoryobject2);
				}
				if(destoryobject3)
				{
					Destroy (destoryobject3);
				}
				if(destoryobject4)
				{
					Destroy (destoryobject4);
				}
				Destroy (gameObject);

			}
		}
	}
}
