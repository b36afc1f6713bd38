/*
 * Serializable wrapper so JsonUtility can read the level's block list.
 */
using System;
using System.Collections.Generic;

namespace ralretix{
	[Serializable]
	public class LevelData{
		public List<BlockData> levelData;
		
		
	}
}
