/// <summary>
/// Scene names compared with zhuangtai.cjname.
/// </summary>
public class GameName
{
	/// <summary>
	/// Each constant's value is its own identifier spelled out, so renaming a constant would not
	/// change the scene name it matches.
	/// </summary>
	public static class SenceName
	{
		public const string _GameClient_Game = "_GameClient_Game";
		public const string _GameClient_Game_pestilence = "_GameClient_Game_pestilence";
		public const string _GameClient_Game_pk = "_GameClient_Game_pk";
		public const string sence_zhulindaroubo = "sence_zhulindaroubo";
	}
}
