/*
 * Holds a skill's title and description, as read by Weapon.ReadSkills.
 */
using UnityEngine;
namespace ralretix
{
	public class SpecialSkill
	{
		public string title;
		public string description;
	}


}
