using UnityEngine;

/// <summary>
/// Head-look of the nan1 hero ("fj"), like Lookcaozuo2/3/4 for the others: while the camera rig
/// target (the object with MouseLookcc) holds fj and fj is controlled and idle, fj's head
/// follows the cursor (CursorHit on lookxiangji_nan1) with the HeadLookController limits
/// opened; otherwise the limits close and the look object is hidden after a second.
/// </summary>
public class Lookcaozuo : MonoBehaviour
{
	public GameObject target;
	public GameObject lookxiangji_nan1;
	public GameObject lookme;
	public GameObject nan1;
	float kaiqitime;
	float lookpdtime;

	void Start()
	{
		if (lookxiangji_nan1 == null || nan1 == null)
		{
			enabled = false;
		}
	}

	void SetLimits(float angle0, float bend0, float angle1, float bend1)
	{
		HeadLookController h = lookxiangji_nan1.GetComponent<HeadLookController>();
		if (h == null)
		{
			return;
		}
		h.segments[0].maxAngleDifference = angle0;
		h.segments[0].maxBendingAngle = bend0;
		h.segments[1].maxAngleDifference = angle1;
		h.segments[1].maxBendingAngle = bend1;
	}

	void Close()
	{
		SetLimits(0, 0, 0, 0);
		lookpdtime += Time.deltaTime;
		if (lookpdtime > 1)
		{
			lookxiangji_nan1.SetActive(false);
		}
	}

	void Update()
	{
		bool xuanzhong = target != null && target.GetComponent<MouseLookcc>() != null && target.GetComponent<MouseLookcc>().person == nan1;
		bool kongzhi = nan1.GetComponent<caozuo_nan1>() != null && nan1.GetComponent<caozuo_nan1>().enabled;
		bool daiji = nan1.GetComponent<PersonAnimation_nan1>() != null && nan1.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.idle;
		if (lookme != null && lookme.activeSelf != xuanzhong)
		{
			lookme.SetActive(xuanzhong);
		}
		if (xuanzhong && kongzhi && daiji)
		{
			kaiqitime += Time.deltaTime;
			if (kaiqitime > 2)
			{
				lookxiangji_nan1.SetActive(true);
				lookpdtime = 0;
				SetLimits(20, 10, 20, 50);
				if (lookxiangji_nan1.GetComponent<CursorHit>() != null)
				{
					lookxiangji_nan1.GetComponent<CursorHit>().enabled = true;
				}
			}
		}
		else
		{
			kaiqitime = 0;
			if (lookxiangji_nan1.GetComponent<CursorHit>() != null)
			{
				lookxiangji_nan1.GetComponent<CursorHit>().enabled = false;
			}
			Close();
		}
	}
}
