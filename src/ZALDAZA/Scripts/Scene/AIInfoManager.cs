/*
 * Returns the AIInfoData group whose first entry has the given level id, or null when the id is
 * outside 0 to 62 or nothing matches.
 */
using UnityEngine;

public class AIInfoManager {
	public AIInfoManager () {
	}
	
	public static AIInfo[] GetAIInfosByLevelId(int levelId){
		if (levelId < 0 || levelId > 62) {
			return null;
		}
		for (int i = 0; i < AIInfoData.datas.Length; i++) {
			if (AIInfoData.datas[i][0].LevelId == levelId) {
				return AIInfoData.datas[i];
			}
		}
		return null;
	}

}
