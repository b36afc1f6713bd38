/// <summary>
/// Settings read at load time. shezhi_level names the quality levels the settings menu offers:
/// the last three of the six quality levels (low, medium, high).
/// </summary>
public class huoquPeizhiLoad
{
	public enum shezhi_level
	{
		di = 3,
		zhong = 4,
		gao = 5
	}
}
