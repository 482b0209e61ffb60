/*
 * Fills the archivement dialog from ArchiveInfoData and WealthLevelData. A detail area shows one
 * entry's skill-point progress and the wealth level at the same index. A strip of three icons
 * shows a window of entries starting at indexArchive. InitDialog must run first to wire the
 * buttons and show the player's current state. Icon clicks redraw the detail area, and Next and
 * Previous move the strip.
 */
using UnityEngine;

public class ArchiveDialogView : AbstractView {
	
	private CommonController commonController;
	public UITexture mask;
	public GameObject panMain;
	public GameObject containerArchivement;
	public ImageButtonWidget btnCloseArchivement;
	public UISprite imgArchivement;
	public UISprite imgBargeForeground;
	public UISprite imgBarge;
	public UILabel labelArchivement;
	public UILabel labelArchivementHint;
	public UILabel labelScore;
	public UILabel labelScoreHint;
	public UILabel labelHint;
	public UILabel labelWealth;
	public UILabel labelWealthScore;
	public UILabel labelWealthScoreValue;
	public UILabel labelWealthHint;

	public UILabel[] labelSkillPoint;
	public UILabel[] labelArchiveName;
	public UISprite[] imgLargeBargeBackground;
	public UISprite[] imgLargeBargeForeground;
	public ImageButtonWidget btnNext;
	public ImageButtonWidget btnPrevious;
	public ImageButtonWidget btnIconLeft;
	public ImageButtonWidget btnIconMiddle;
	public ImageButtonWidget btnIconRight;

	private UIEventListener.VoidDelegate delClose;
	private bool scaleAble = true;
	
    /// <summary>
    /// The close button and a click on the mask share the same close delegate.
    /// </summary>
    public void InitDialog(UIEventListener.VoidDelegate delClose) 
    {
		btnCloseArchivement.SetDelegate(delClose);
		UIEventListener.Get(mask.gameObject).onClick = delClose;

		imgBarge.spriteName = ArchiveInfoManager.GetCurrentArchivement().IconLarge;
		imgBargeForeground.spriteName = ArchiveInfoManager.GetCurrentArchivement().IconForeground;
		WealthManager.UpdateWealth();
		UpdateDisplay(ArchiveInfoManager.GetCurrentArchivement().Id,WealthManager.GetCurrentWealth().id);

		btnIconLeft.SetDelegate(ClickArchiveLeft);
		btnIconMiddle.SetDelegate(ClickArchiveMiddle);
		btnIconRight.SetDelegate(ClickArchiveRight);

		// Rounds the current id down to a multiple of three. For example, id 5 gives 5/3 = 1,
		// times 3 = 3, so the strip shows entries 3 to 5. Id 9 gives 9, which is moved to 7 so the
		// window stays within entries 0 to 9.
		indexArchive = ArchiveInfoManager.GetCurrentArchivement().Id/3;
		indexArchive *= 3;

		if(indexArchive == 9)
		{
			indexArchive = 7;
		}

		btnNext.SetDelegate(NextArchive);
		btnPrevious.SetDelegate(PreviousArchive);

		UpdateArchiveDisplay();
	}

	/// <summary>
	/// Each icon passes its absolute entry index as both the archive and the wealth index, so the
	/// wealth row follows the clicked slot.
	/// </summary>
	private void ClickArchiveLeft(GameObject btn)
	{
		UpdateDisplay(indexArchive,indexArchive);
	}

	private void ClickArchiveMiddle(GameObject btn)
	{
		UpdateDisplay(indexArchive+1,indexArchive+1);
	}

	private void ClickArchiveRight(GameObject btn)
	{
		UpdateDisplay(indexArchive+2,indexArchive+2);
	}

	private void UpdateDisplay(int archiveIndex,int wealthIndex)
	{
		imgBarge.spriteName = ArchiveInfoData.datas[archiveIndex].IconLarge;
		imgBargeForeground.spriteName = ArchiveInfoData.datas[archiveIndex].IconForeground;
		labelArchivement.text = string.Format(i18n.GetString(283),ArchiveInfoData.datas[archiveIndex].ArchiveName);
		labelScoreHint.text = i18n.GetString(284);

		// Shows current skill points against the next entry's threshold; for example, index 4
		// reads datas[5].SkillPoint. For index 9 dashes appear, unless the player's archive is
		// already 9, in which case string 285 shows the points alone.
		if(archiveIndex+1 < 10)
		{
			labelScore.text = string.Format(i18n.GetString(291),ArchiveInfoManager.SkillPoint,ArchiveInfoData.datas[archiveIndex+1].SkillPoint);
		}
		else if(archiveIndex+1 == 10 && ArchiveInfoManager.GetCurrentArchivement().Id != 9)
		{
			labelScore.text = string.Format(i18n.GetString(291),ArchiveInfoManager.SkillPoint,"----------");
		}
		else
		{
			labelScore.text = string.Format(i18n.GetString(285),ArchiveInfoManager.SkillPoint);
		}

		labelArchivementHint.text = string.Format(i18n.GetString(173),ArchiveInfoData.datas[archiveIndex].N2OAddon);

		labelHint.text = i18n.GetString(287);
		
		labelWealth.text = string.Format(i18n.GetString(288),WealthLevelData.datas[wealthIndex].GetWealthName());
		labelWealthScore.text = i18n.GetString(289);

		// Same three cases for wealth; the last case applies when GetWealthLevel returns 9.
		if(wealthIndex+1 < 10)
		{
			labelWealthScoreValue.text = string.Format(i18n.GetString(291),WealthManager.Wealth,WealthLevelData.datas[wealthIndex+1].wealthBegin);
		}
		else if(wealthIndex+1 == 10 && WealthManager.GetWealthLevel() != 9)
		{
			labelWealthScoreValue.text = string.Format(i18n.GetString(291),WealthManager.Wealth,"------------");
		}
		else
		{
			labelWealthScoreValue.text = string.Format(i18n.GetString(285),WealthManager.Wealth);
		}

		labelWealthHint.text = string.Format(i18n.GetString(290),WealthLevelData.datas[wealthIndex].multiples);
	}

	/// <summary>
	/// Kept between 0 and 7 so that indexArchive+2 never passes entry 9.
	/// </summary>
	int indexArchive;
	private void NextArchive(GameObject btn)
	{
		indexArchive += 3;

		// From 6 (or 7) the sum is 9 (or 10), which is clamped to 7. Going back from 7 gives 4,
		// then 1, then 0, so the window can leave multiples of three.
		if(indexArchive > 6) 
		{
			indexArchive = 7;
		}
		
		UpdateArchiveDisplay();
	}

	private void PreviousArchive(GameObject btn)
	{
		indexArchive -= 3;

		if(indexArchive < 0) 
		{
			indexArchive = 0;
		}

		UpdateArchiveDisplay();
	}

	private void UpdateArchiveDisplay()
	{
		for(int i=0;i<3;i++)
		{
			imgLargeBargeBackground[i].spriteName = ArchiveInfoData.datas[indexArchive+i].IconLarge;
			imgLargeBargeForeground[i].spriteName = ArchiveInfoData.datas[indexArchive+i].IconForeground;

			// The player's current entry is wrapped in NGUI colour markup so it stands out.
			if(indexArchive+i == ArchiveInfoManager.GetCurrentArchivement().Id)
			{
				labelArchiveName[i].text = "[FFE400]"+ArchiveInfoData.datas[indexArchive+i].ArchiveName+"[-]";
				labelSkillPoint[i].text = "[FFE400]"+ArchiveInfoData.datas[indexArchive+i].SkillPoint.ToString()+"[-]";
			}
			else
			{
				labelArchiveName[i].text = ArchiveInfoData.datas[indexArchive+i].ArchiveName;
				labelSkillPoint[i].text = ArchiveInfoData.datas[indexArchive+i].SkillPoint.ToString();
			}
		}
	}
	
	/// <summary>
	/// Declared with new, so only calls through an ArchiveDialogView reference reach it. It scales
	/// the main panel out and fades the whole dialog over 0.2 seconds.
	/// </summary>
	public new void MoveOut()
	{
		panMain.GetComponent<SwitchScaleWidget>().Out();
		TweenAlpha ta = gameObject.AddComponent<TweenAlpha>();
		ta.from = 1;
		ta.to = 0;
		ta.duration = 0.2f;
		ta.method = UITweener.Method.EaseOut;
	}
}
