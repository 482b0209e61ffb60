/*
 * Runs a ranking tab whose self row comes from a cached EntityUserInfo snapshot of local stats.
 * OnStart creates that row, and a successful request fills it highlighted and shows the
 * change-name button. TabWealth reuses this row, cache and GetSelfInfo.
 */
using UnityEngine;

public class TabSkill: TabContent 
{
	public GameObject btnChangeName;
	public UILabel labelChangeName;	
	
	protected TableRow rowSelf;
	protected EntityUserInfo userInfo;
	
	protected override void OnStart ()
	{		
		rowSelf = tableWidget.CreateRow(self);
		rowSelf.gameObject.GetComponent<AbstractWidget>().needScale = false;	
		labelChangeName.text = i18n.GetString(292);
	}

	public EntityUserInfo GetSelfInfo()
	{
		// The snapshot of counts, coins and other stats is taken on the first call only;
		// afterwards InvalidateData refreshes just the name and icon. A null unlock array counts
		// as 0.
		if (userInfo == null) {
			userInfo = new EntityUserInfo(); 
			userInfo.name = GameSettings.HeroName;
			userInfo.icon = GameSettings.AvatarIndex;
			int[] fCars = CarInfoManager.GetUnlockCars();
			userInfo.car = (fCars == null)? 0: fCars.Length;
			int[] fPaints = PaintInfoManager.GetUnlockedPaints();
			userInfo.paint = (fPaints == null)? 0: fPaints.Length;
			userInfo.coin = GameSettings.CountCoin;
			userInfo.n2o = GameSettings.CountN2O;
			userInfo.skill = ArchiveInfoManager.SkillPoint;
			userInfo.star = LevelInfoManager.StarCount;
			userInfo.exam = ArchiveInfoManager.PassCount;
			userInfo.wealth = WealthManager.Wealth;
		}
		return userInfo;
	}
	
	public override void InvalidateData()
	{
		if (userInfo != null) {
			userInfo.name = GameSettings.HeroName;
			userInfo.icon = GameSettings.AvatarIndex;
		}
		base.InvalidateData();
	}
	
	protected override void AfterRequestCallback (int error)
	{
		if (error == Constant.Error.None) {
			// The highlight color is applied only while the self row is built.
			provider.HiliColor = "[FFFF00]";
			rowSelf.SetRowData(provider.SetRowData((int)provider.GetResponse().myPosition, GetSelfInfo()));
			provider.HiliColor = null;
			btnChangeName.SetActive(true); 
		} else {
			btnChangeName.SetActive(false);	
		}
	}
	
	public override void OnBottomBarClicked ()
	{
		base.OnBottomBarClicked();	
	}

	public SkillDataProvider provider { get { return dataProvider as SkillDataProvider; } }
}
