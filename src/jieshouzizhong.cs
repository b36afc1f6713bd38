using UnityEngine;

/// <summary>
/// Hand-back after a scripted finisher: gives the hero its own movement again (the finisher
/// moved it by animation). daima says which exit was taken (23 the normal end, 15 the
/// anti-stall exit); the last call is kept in zuihoudaima and zuihoulaiyuan.
/// </summary>
public class jieshouzizhong
{
	public static int zuihoudaima;
	public static GameObject zuihoulaiyuan;

	public static void shouji_zizhong(GameObject laiyuan, int daima, GameObject zhujue)
	{
		zuihoudaima = daima;
		zuihoulaiyuan = laiyuan;
		if (zhujue == null)
		{
			return;
		}
		CharacterController c = zhujue.GetComponent<CharacterController>();
		if (c != null)
		{
			c.enabled = true;
		}
		if (zhujue.GetComponent<PersonAttack_nan1>() != null)
		{
			zhujue.GetComponent<PersonAttack_nan1>().stop = false;
		}
	}
}
