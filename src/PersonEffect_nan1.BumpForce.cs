/*
 * Pushes nearby rigidbodies outward with an explosion impulse, but only at quality level 5, above
 * 45 fps and outside one named scene.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public partial class PersonEffect_nan1 : MonoBehaviour
{

	private void BumpForce(float radius, float power, float height)
	{
		if (!(zhuangtai.cjname == "_GameClient_Game_pestilence") && QualitySettings.GetQualityLevel() == 5 && fps.fpscc > 45f)
		{
			Vector3 position = transform.position;
			// Both the search sphere and the force falloff radius are 1.2 times the given radius,
			// so a radius of 5 reaches 6 units.
			colliders = Physics.OverlapSphere(position, radius * 1.2f);
			Collider[] array = colliders;
			foreach (Collider collider in array)
			{
				if ((bool)collider.GetComponent<Rigidbody>())
				{
					if ((bool)collider.gameObject.GetComponent<wupindiaoluo>())
					{
						continue;
					}
					// VelocityChange ignores mass, so a power of 10 gives every body up to 13
					// units of velocity, fading with distance.
					collider.GetComponent<Rigidbody>().AddExplosionForce(power * 1.3f, position, radius * 1.2f, height, ForceMode.VelocityChange);
				}
			}
		}
	}
}
