/*
 * Wealth ranking tab that reuses TabSkill's row and cache; the override routes calls through the
 * WealthDataProvider property, since `new` does not affect TabSkill's own code.
 */
using UnityEngine;

public class TabWealth: TabSkill 
{
	protected override void AfterRequestCallback (int error)
	{
		if (error == Constant.Error.None) {
			provider.HiliColor = "[FFFF00]";
			rowSelf.SetRowData(provider.SetRowData((int)provider.GetResponse().myPosition, GetSelfInfo()));
			provider.HiliColor = null;
			btnChangeName.SetActive(true); 
		} else {
			btnChangeName.SetActive(false);	
		}
	}	
	
	public new WealthDataProvider provider { get { return dataProvider as WealthDataProvider; } }
}
