/*
 * Drives a camera's rotation from mouse or gamepad input once per frame in LateUpdate, after the
 * game's Update logic has run. Nothing happens while time is paused or while the static flags
 * zhuangtai.ui or BossCaozuo.kaichangpd are set. The pitch limits come from maincc.gamenum. Three
 * modes are offered: free yaw and pitch, yaw only, or pitch only. In pitch-only mode with gamenum
 * 2, the code eases pitch toward preset angles after the mouse has been idle, or toward a
 * distance-based angle during certain attacks of the person object. stoppd then briefly blocks
 * mouse pitch so the eased angle is not overridden.
 */
using UnityEngine;
public class MouseLookcc1 : MonoBehaviour
{
	public enum RotationAxes
	{
		MouseXAndY = 0,
		MouseX = 1,
		MouseY = 2
	}
	public RotationAxes axes;
	public float sensitivityX = 15f;
	public float sensitivityY = 15f;
	public float minimumX = -360f;
	public float maximumX = 360f;
	public float minimumY = -60f;
	public float maximumY = 60f;
	/// <summary>
	/// Accumulated pitch in degrees; it is applied negated to the X Euler angle, so a positive
	/// value gives a negative X angle.
	/// </summary>
	private float rotationY;
	/// <summary>
	/// Grows by 1.2 per second. Mouse pitch is read only while it is above 2, so resetting it to 0
	/// blocks mouse pitch for about 2 / 1.2 ≈ 1.67 seconds.
	/// </summary>
	private float stoppd = 2f;
	public GameObject person;
	/// <summary>
	/// Seconds of near-zero vertical mouse input. Above 2.5 with gamenum 2, pitch starts easing
	/// back to a preset angle.
	/// </summary>
	private float time;
	public GameObject pengzhuang;
	public GameObject pengzhuang_xj;
	private void LateUpdate()
	{
		// Returning before any input is read means mouse motion during a pause is not applied
		// afterwards.
		if (Time.timeScale == 0)
			return;
		if (zhuangtai.ui)
			return;
		if (BossCaozuo.kaichangpd)
			return;
		// These limits are rewritten every frame, so pitch stays within ±20 degrees when gamenum
		// is 2 and ±40 otherwise.
		if (maincc.gamenum == 2)
		{
			minimumY = -20;
			maximumY = 20;
		}
		else
		{
			minimumY = -40;
			maximumY = 40;
		}
		if (axes == RotationAxes.MouseXAndY)
		{
			// Yaw builds on the current local Y angle without a clamp; only pitch is clamped.
			float rotationX = transform.localEulerAngles.y + Input.GetAxis("mouse x") * sensitivityX;
			rotationY += Input.GetAxis("mouse y") * sensitivityY;
			rotationY = Mathf.Clamp(rotationY, minimumY, maximumY);
			transform.localEulerAngles = new Vector3(-rotationY, rotationX, 0);
		}
		else if (axes == RotationAxes.MouseX)
		{
			// Yaw-only mode turns about the local Y axis and leaves pitch untouched.
			transform.Rotate(0, Input.GetAxis("mouse x") * sensitivityX, 0);
		}
		else
		{
			stoppd += Time.deltaTime * 1.2f;
			if (stoppd > 2f)
			{
				rotationY += Input.GetAxis("mouse y") * sensitivityY;
			}
			// The clamp runs before the automatic adjustments and gamepad input below, so values
			// they set are clamped only on the next frame.
			rotationY = Mathf.Clamp(rotationY, minimumY, maximumY);
			// Dead zone: with sensitivityY 15, raw mouse y below 0.012 in size counts as idle.
			if (Input.GetAxis("mouse y") * sensitivityY < 0.18f && Input.GetAxis("mouse y") * sensitivityY > -0.18f)
			{
				time += Time.deltaTime;
			}
			else
			{
				// Mouse movement that stoppd is ignoring does not reset the idle timer, so an
				// automatic adjustment keeps running.
				if (stoppd > 2f)
				{
					time = 0;
				}
				else
				{
					time += Time.deltaTime;
				}
			}
			if (maincc.gamenum == 2)
			{
				// Once the mouse has been idle for 2.5 seconds, pitch eases toward -15.6 on the
				// ground or -18 in the air. At 60 fps a t of deltaTime * 1.5 moves about 2.5% of
				// the remaining gap each frame.
				if (time > 2.5f)
				{
					if (person.GetComponent<CharacterController>().isGrounded == true)
					{
						rotationY = Mathf.Lerp(rotationY, -15.6f, Time.deltaTime * 1.5f);
					}
					else
					{
						rotationY = Mathf.Lerp(rotationY, -18f, Time.deltaTime * 3f);
					}
					xiangjipz.pdcc = true;
				}
				// Each person name selects its own attack component, attack state, animation clip
				// and clip-time threshold. The chains that follow share the same structure.
				if (person.name == "fj")
				{
					if (person.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongshangtiao)
					{
						if (MouseLookcc.layuan == true)
						{
							if (person.GetComponent<Animation>()["kongzhongshangtiao"].time > 0.5f)
							{
								if (person.GetComponent<PersonAnimation_nan1>() != null && person.GetComponent<PersonAnimation_nan1>() != null)
								{
									// The target must exist, and its name must not be any of the
									// listed names, for the adjustment to apply.
									if (person.GetComponent<PersonAnimation_nan1>().target_guai != null && person.GetComponent<PersonAnimation_nan1>().target_guai.name != "hit_youshou" && person.GetComponent<PersonAnimation_nan1>().target_guai.name != "hit_zuoshou" && person.GetComponent<PersonAnimation_nan1>().target_guai.name != "hit_tou" && person.GetComponent<PersonAnimation_nan1>().target_guai.name != "hit_youjiao" && person.GetComponent<PersonAnimation_nan1>().target_guai.name != "hit_zuojiao" && person.GetComponent<PersonAnimation_nan1>().target_guai.name != "Bip001 L Calf" && person.GetComponent<PersonAnimation_nan1>().target_guai.name != "Bip001 R Calf" && person.GetComponent<PersonAnimation_nan1>().target_guai.name != "Bip001 Head" && person.GetComponent<PersonAnimation_nan1>().target_guai.name != "ys_prefab" && person.GetComponent<PersonAnimation_nan1>().target_guai.name != "shitouguai_prefab" && person.GetComponent<PersonAnimation_nan1>().target_guai.name != "shaerdanhit_tou")
									{
										// The target pitch falls as julicc grows: julicc 5.5 gives
										// 27, and julicc 8 gives 27 - 2.5 * 3.6 = 18. Setting time
										// to 2.3 leaves 0.2 idle seconds before the preset easing
										// resumes, and zeroing stoppd blocks mouse pitch.
										rotationY = Mathf.Lerp(rotationY, 27f - (pengzhuang.GetComponent<xiangjipz>().julicc - 5.5f) * 3.6f, Time.deltaTime * 5f);
										time = 2.3f;
										stoppd = 0f;
									}
								}
							}
						}
					}
				}
				else if (person.name == "lh")
				{
					if (person.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmzhongji)
					{
						if (MouseLookcc.layuan == true)
						{
							if (person.GetComponent<Animation>()["dimianshangtiao"].time > 0.8f)
							{
								if (person.GetComponent<PersonAnimation_nan2>() != null && person.GetComponent<PersonAnimation_nan2>() != null)
								{
									if (person.GetComponent<PersonAnimation_nan2>().target_guai != null && person.GetComponent<PersonAnimation_nan2>().target_guai.name != "hit_youshou" && person.GetComponent<PersonAnimation_nan2>().target_guai.name != "hit_zuoshou" && person.GetComponent<PersonAnimation_nan2>().target_guai.name != "hit_tou" && person.GetComponent<PersonAnimation_nan2>().target_guai.name != "hit_youjiao" && person.GetComponent<PersonAnimation_nan2>().target_guai.name != "hit_zuojiao" && person.GetComponent<PersonAnimation_nan2>().target_guai.name != "Bip001 L Calf" && person.GetComponent<PersonAnimation_nan2>().target_guai.name != "Bip001 R Calf" && person.GetComponent<PersonAnimation_nan2>().target_guai.name != "Bip001 Head" && person.GetComponent<PersonAnimation_nan2>().target_guai.name != "ys_prefab" && person.GetComponent<PersonAnimation_nan2>().target_guai.name != "shitouguai_prefab" && person.GetComponent<PersonAnimation_nan2>().target_guai.name != "shaerdanhit_tou")
									{
										rotationY = Mathf.Lerp(rotationY, 27f - (pengzhuang.GetComponent<xiangjipz>().julicc - 5.5f) * 3.6f, Time.deltaTime * 5f);
										// With time set to 2.2, the preset easing waits 0.3 idle
										// seconds after this branch stops applying.
										time = 2.2f;
										stoppd = 0f;
									}
								}
							}
						}
					}
				}

				else if (person.name == "qy")
				{
					if (person.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.dmshangtiao2)
					{
						if (MouseLookcc.layuan == true)
						{
							if (person.GetComponent<Animation>()["dimianshangti"].time > 0.25f)
							{
								if (person.GetComponent<PersonAnimation_nv2>() != null && person.GetComponent<PersonAnimation_nv2>() != null)
								{
									if (person.GetComponent<PersonAnimation_nv2>().target_guai != null && person.GetComponent<PersonAnimation_nv2>().target_guai.name != "hit_youshou" && person.GetComponent<PersonAnimation_nv2>().target_guai.name != "hit_zuoshou" && person.GetComponent<PersonAnimation_nv2>().target_guai.name != "hit_tou" && person.GetComponent<PersonAnimation_nv2>().target_guai.name != "hit_youjiao" && person.GetComponent<PersonAnimation_nv2>().target_guai.name != "hit_zuojiao" && person.GetComponent<PersonAnimation_nv2>().target_guai.name != "Bip001 L Calf" && person.GetComponent<PersonAnimation_nv2>().target_guai.name != "Bip001 R Calf" && person.GetComponent<PersonAnimation_nv2>().target_guai.name != "Bip001 Head" && person.GetComponent<PersonAnimation_nv2>().target_guai.name != "ys_prefab" && person.GetComponent<PersonAnimation_nv2>().target_guai.name != "shitouguai_prefab" && person.GetComponent<PersonAnimation_nv2>().target_guai.name != "shaerdanhit_tou")
									{
										// The target here is gentler: julicc 8 gives 12 - 2.5 *
										// 1.6 = 8.
										rotationY = Mathf.Lerp(rotationY, 12f - (pengzhuang.GetComponent<xiangjipz>().julicc - 5.5f) * 1.6f, Time.deltaTime * 5f);
										time = 2.2f;
										stoppd = 0f;
									}
								}
							}
						}
					}
				}
				else if (person.name == "welnetro")
				{
					if (person.GetComponent<PersonAttack_nv1>().state == PersonAttack_nv1.Hero_Attack.bing1)
					{
						if (MouseLookcc.layuan == true)
						{
							if (person.GetComponent<Animation>()["bing1"].time > 0.55f)
							{
								if (person.GetComponent<PersonAnimation_nv1>() != null && person.GetComponent<PersonAnimation_nv1>() != null)
								{
									if (person.GetComponent<PersonAnimation_nv1>().target_guai != null && person.GetComponent<PersonAnimation_nv1>().target_guai.name != "hit_youshou" && person.GetComponent<PersonAnimation_nv1>().target_guai.name != "hit_zuoshou" && person.GetComponent<PersonAnimation_nv1>().target_guai.name != "hit_tou" && person.GetComponent<PersonAnimation_nv1>().target_guai.name != "hit_youjiao" && person.GetComponent<PersonAnimation_nv1>().target_guai.name != "hit_zuojiao" && person.GetComponent<PersonAnimation_nv1>().target_guai.name != "Bip001 L Calf" && person.GetComponent<PersonAnimation_nv1>().target_guai.name != "Bip001 R Calf" && person.GetComponent<PersonAnimation_nv1>().target_guai.name != "Bip001 Head" && person.GetComponent<PersonAnimation_nv1>().target_guai.name != "ys_prefab" && person.GetComponent<PersonAnimation_nv1>().target_guai.name != "shitouguai_prefab" && person.GetComponent<PersonAnimation_nv1>().target_guai.name != "shaerdanhit_tou")
									{
										// julicc 8 gives 10 - 2.5 * 1.2 = 7, eased at rate 4
										// instead of 5.
										rotationY = Mathf.Lerp(rotationY, 10f - (pengzhuang.GetComponent<xiangjipz>().julicc - 5.5f) * 1.2f, Time.deltaTime * 4f);
										time = 2.2f;
										stoppd = 0f;
									}
								}
							}
						}
					}
				}
			}
			// Gamepad input adds to pitch after the mouse and automatic steps.
			if (zhuangtai.shoubing)
			{
				if (Input.GetAxis("youyaogan_y") != 0)
				{
					// Right stick Y adds 0.6 degrees per unit each frame, with no deltaTime
					// scaling.
					rotationY += Input.GetAxis("youyaogan_y") * 0.6f;
				}
				if (ralretix.JoyStickMapping.Instance != null)
				{
					if (ralretix.JoyStickMapping.Instance.RightStickButton_WasPressed)
					{
						// Pressing the right stick snaps pitch to -9.
						rotationY = -9f;
					}
				}
			}
			// Only pitch changes here; the current local yaw is kept.
			transform.localEulerAngles = new Vector3(-rotationY, transform.localEulerAngles.y, 0);
		}
	}

	void Start()
	{
		// Make the rigid body not change rotation
		if (GetComponent<Rigidbody>())
            GetComponent<Rigidbody>().freezeRotation = true;
		// Starting pitch becomes -5, which gives an X Euler angle of 5 on the first frame.
		rotationY -= 5;
    }
}
