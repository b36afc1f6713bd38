using UnityEngine;

/// <summary>
/// Hit-effect choice on the hero tagged Player: xuanzhong is the index of the selected effect
/// set (2 makes enemies use their second hit effect).
/// </summary>
public class PersonTexiao : MonoBehaviour
{
	public int xuanzhong = 1;//选中的特效
}
