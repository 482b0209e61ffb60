/*
 * Fills the achievement panel from ArchiveInfoManager and ArchiveInfoData. It shows the current
 * icon and the skill points against the next tier's requirement, sizes the progress bar by that
 * ratio, and lays out nine item widgets.
 */
using UnityEngine;

public class ArchivementView : AbstractView
{
    [SerializeField] public GameObject containerArchivement;

    [SerializeField] public ImageButtonWidget btnCloseArchivement;

    [SerializeField] public UISprite imgArchivementInPanel;

    [SerializeField] public UILabel labelArchivementScoreInPanel;

    [SerializeField] public UILabel labelArchivementHintInPanel;

    [SerializeField] public UISprite progressForeground;
    
	private void Start()
	{
	    Init();
	}

	void Init()
    {
        imgArchivementInPanel.spriteName = ArchiveInfoManager.GetCurrentArchivement().Icon;
	    // ArchiveInfoData.datas is indexed by Id. So Id+1 below 10 means a next tier exists, and
	    // the points are shown against that tier's requirement.
	    if(ArchiveInfoManager.GetCurrentArchivement().Id+1<10)
	    {
	        labelArchivementScoreInPanel.text = ArchiveInfoManager.SkillPoint + " / " +ArchiveInfoData.datas[ArchiveInfoManager.GetCurrentArchivement().Id+1].SkillPoint;
	        // The width is scaled from the bar's current width. For example, 30 points against a
	        // requirement of 120 gives a factor of 0.25, so a 400-wide bar becomes 100.
	        progressForeground.width = (int)(progressForeground.width * ((float)ArchiveInfoManager.SkillPoint / (float)ArchiveInfoData.datas[ArchiveInfoManager.GetCurrentArchivement().Id+1].SkillPoint));
	        labelArchivementHintInPanel.text = ArchiveInfoData.datas[ArchiveInfoManager.GetCurrentArchivement().Id+1].ArchiveName;
        }
        else
        {
            labelArchivementScoreInPanel.text =ArchiveInfoManager.SkillPoint + "";
            labelArchivementHintInPanel.gameObject.SetActive(false);
        }
	    // Indices 0 to 8 make the item widgets show datas entries 1 to 9.
	    for (int i=0;i<9;i++)
	    {
	        ItemArchivementWidget itemArchivement = ItemArchivementWidget.Create(containerArchivement,i);
	    }
        // With zero points the bar has no width to show, so it is hidden.
        if(ArchiveInfoManager.SkillPoint==0)
        {
            progressForeground.gameObject.SetActive(false);
        }
        else
        {
            progressForeground.gameObject.SetActive(true);
        }
    }
}
