/// <summary>
/// Names of the top quality levels (QualitySettings indices 4 and 5), used to keep the costliest
/// effects to those levels.
/// </summary>
public class GraphicsQualityMgr
{
	public enum GraphicsQualityLevel
	{
		Ultra = 4,
		SUPERB = 5
	}
}
