using UnityEngine;

/// <summary>
/// Camera collision (on the main camera). target is the camera rig (MouseLookcc and
/// MouseLookcc1), camcc the camera object under it, julicc the wanted distance behind the
/// rig's head point (5.5 normally, bosses widen it). A ray from the head point back toward the
/// camera pulls it in front of walls at once; without a hit it eases back out to julicc. pdcc
/// is set by MouseLookcc1 while the view settles and makes the ease-out twice as fast for that
/// frame.
/// </summary>
public class xiangjipz : MonoBehaviour
{
	public GameObject target;
	public float julicc = 5.5f;//相机距离
	public GameObject camcc;
	public static bool pdcc;
	public float zuixiao = 0.8f;//最近距离
	public Vector3 toubu = new Vector3(-0.05f, 1.58f, 0f);//头部点
	float dangqian = -1f;

	bool bushizhangai(RaycastHit hit)
	{
		GameObject g = hit.collider.gameObject;
		return hit.collider.isTrigger || g.layer == 8 || g.layer == 12 || g.layer == 13 || g.layer == 14 || g.layer == 30 || g.name == "xiangjiCube" || g.name == "fj" || g.name == "lh" || g.name == "qy" || g.name == "welnetro";
	}

	void LateUpdate()
	{
		if (target == null || camcc == null)
		{
			return;
		}
		if (dangqian < 0)
		{
			dangqian = julicc;
		}
		Vector3 tou = target.transform.TransformPoint(toubu);
		Vector3 hou = -target.transform.forward;
		float juli = julicc;
		foreach (RaycastHit hit in Physics.RaycastAll(new Ray(tou, hou), julicc))
		{
			if (!bushizhangai(hit))
			{
				juli = Mathf.Min(juli, Mathf.Max(zuixiao, Vector3.Distance(tou, hit.point) - 0.2f));
			}
		}
		if (juli < dangqian)
		{
			dangqian = juli;
		}
		else
		{
			dangqian = Mathf.Lerp(dangqian, juli, Time.deltaTime * (pdcc ? 6f : 3f));
		}
		pdcc = false;
		camcc.transform.localPosition = new Vector3(toubu.x, toubu.y, -dangqian);
	}
}
