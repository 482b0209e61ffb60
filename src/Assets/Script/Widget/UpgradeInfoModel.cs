/// <summary>
/// Finds a car's upgrade row by scanning UpgradeInfoData.datas for the row whose first entry has
/// that CarId, and returns an empty array when none matches.
/// </summary>
public class UpgradeInfoModel {

	public static UpgradeInfo[] GetUpgradeArray(int carId) {
		for (int i = 0; i < UpgradeInfoData.datas.Length; i++) {
			if (carId == UpgradeInfoData.datas [i] [0].CarId) {
				return UpgradeInfoData.datas [i];
			}
		}
		return new UpgradeInfo[0];
	}
	
	public static int GetCrashLevelCount(UpgradeInfo[] upgradeArray) {
		int count = 1;
		foreach (UpgradeInfo upgrade in upgradeArray) {
		}
		return count;
	}
}
