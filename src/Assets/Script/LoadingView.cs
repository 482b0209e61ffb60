/*
 * Fills the pre-race loading screen from the selected level, the current car and award-rank data.
 * It also shows load progress and a countdown prompt that ends by calling the continue handler it
 * was given. Start chooses one of three layouts: an award-rank race that is not normal hides most
 * panels, a normal award-rank race lists the AI opponents, and any other level shows either the
 * exam panel (chapters 9 and up) or the regular reward panel with three star standards. The
 * integer RefreshProgress writes a percentage. The delegate overload installs the continue handler
 * on container and starts a countdown that Update ticks down until it fires that handler itself.
 */
using UnityEngine;

public class LoadingView : AbstractView
{
    /// <summary>
    /// Prefix joined with the car class name to pick the class icon sprite; for example, a class
    /// named X gives sprite IconX.
    /// </summary>
    private const string STR_ICON_RANK = "Icon";

    public UILabel labelTip;
    public UILabel labelLoading;
    public UILabel labelProgress;
    public AudioClip soundLoading;

    public GameObject container;
    public UIEventListener.VoidDelegate delClickToContinue;

    public UILabel labelTitle;
    public UILabel labelRule;
    public UILabel labelTrack;

    public UISprite imgCarClass;
    public UILabel labelCarNameHint;

    public UILabel labelCarName;

    public UISprite imgTrack;

    public GameObject panelRegular;
    public UILabel panelInfoLabelTitle;
    public UILabel panelInfoLabelRankHint;
    public UILabel panelInfoLabelStarHint;
    public UILabel panelInfoLabelCoinBenefitHint;
    public UILabel panelInfoLabelSkillPointBenefitHint;

    public GameObject panelStand1;
    public UILabel panelInfoLabelStand1;
    public UISprite panelInfoImgStand1;
    public UILabel panelInfoLabelStand1Coin;
    public UILabel panelInfoLabelStand1SkillPoint;

    public GameObject panelStand2;
    public UILabel panelInfoLabelStand2;
    public UISprite panelInfoImgStand2;
    public UILabel panelInfoLabelStand2Coin;
    public UILabel panelInfoLabelStand2SkillPoint;

    public GameObject panelStand3;
    public UILabel panelInfoLabelStand3;
    public UISprite panelInfoImgStand3;
    public UILabel panelInfoLabelStand3Coin;
    public UILabel panelInfoLabelStand3SkillPoint;

    public UILabel panelInfoLabelNewRecord;
    public UILabel panelInfoLabelNewRecordCoin;
    public UILabel panelInfoLabelNewRecordSkillPoint;

    public GameObject panelFirstPlay;
    public UILabel panelInfoLabelFirstPlay;
    public UILabel panelInfoLabelFirstPlayCoin;
    public UILabel panelInfoLabelFirstPlaySkillPoint;

    public GameObject panelFirstPlayObtained;
    public UILabel panelFirstPlayObtainedHint;

    public GameObject panelExam;
    public UILabel panelExamHint;
    public UISprite panelExamBargeBackground;
    public UISprite panelExamBargeForeground;

    /// <summary>
    /// One entry per AI slot. Start reads the first three UILabels and the first UISprite under
    /// each entry in hierarchy order, and hides slots beyond the current AI list.
    /// </summary>
    public GameObject[] panelAwardItems;

    public GameObject panelAward;
    public UILabel panelNick;
    public UILabel panelLevel;
    public UILabel panelCar;

    public GameObject panelWidgetInfo;

    public UISprite spriteNewRecord;
    public UISprite spriteFirstPlay;
    public UISprite spriteFirstPlayNew;

    /// <summary>
    /// Turned on only by the delegate overload of RefreshProgress; until then Update leaves the
    /// label alone.
    /// </summary>
    private bool waitForCountdown;
    /// <summary>
    /// Its start colour is reset to white when the continue prompt appears.
    /// </summary>
    public TweenColor tween;
    /// <summary>
    /// Seconds left before the prompt continues by itself. It is shown truncated, so 9.7 displays
    /// as 9.
    /// </summary>
    private float countdown = 10f;

    void Awake()
    {
        // The first-play and new-record badges take their sprite names from localized strings, so
        // each language can point at its own artwork.
        spriteFirstPlay.spriteName = i18n.GetString(650);
        spriteFirstPlayNew.spriteName = i18n.GetString(650);
        spriteNewRecord.spriteName = i18n.GetString(651); 
    }

	// Use this for initialization
	void Start () {
        
        // Award-rank races are handled first; RaceManager.IsNormal separates those that keep a
        // full info screen from those that hide it.
        if (SceneConstant.isAwardRank)
        {
            if (!RaceManager.IsNormal)
            {
                // Non-normal award races show no title, track picture, reward panel or widget
                // info.
                labelTitle.gameObject.SetActive(false);
                imgTrack.gameObject.SetActive(false);
                panelRegular.SetActive(false);
                panelWidgetInfo.SetActive(false);
            }
            else
            {
                labelTitle.text = AwardRankManager.CurrentEntity.name;
                labelRule.text = string.Format(i18n.GetString(109), i18n.GetString(394));
                // Direction 0 gets the same suffix (string 92) as a non-reversed regular level
                // below; any other value gets string 91.
                if (AwardRankManager.CurrentEntity.trackDir == 0)
                {
                    labelTrack.text = string.Format(i18n.GetString(110), AwardRankManager.CurrentEntity.GetRoadName(), AwardRankManager.CurrentEntity.trackLap) + " " + i18n.GetString(92);
                }
                else
                {
                    labelTrack.text = string.Format(i18n.GetString(110), AwardRankManager.CurrentEntity.GetRoadName(), AwardRankManager.CurrentEntity.trackLap) + " " + i18n.GetString(91);
                }
                labelCarNameHint.text = string.Format(i18n.GetString(111), CarInfoManager.GetCurrentCarInfo().ClassType.ClassTypeName, CarInfoManager.GetCurrentCarInfo().CarName);
                imgCarClass.spriteName = STR_ICON_RANK + CarInfoManager.GetCurrentCarInfo().ClassType.ClassTypeName;
                labelCarName.text = CarInfoManager.GetCurrentCarInfo().CarName;
                panelRegular.SetActive(false);
                panelExam.SetActive(false);
                panelAward.SetActive(true);

                panelNick.text = i18n.GetString(304);
                panelLevel.text = i18n.GetString(305);
                panelCar.text = i18n.GetString(311);
                // For example, with 5 slots and 3 AIs, slots 0 to 2 are filled and slots 3 and 4
                // are hidden.
                for (int i = 0; i < panelAwardItems.Length; i++)
                {
                    if (i >= AwardRankManager.CurrentAIInfo.aiList.Count)
                    {
                        panelAwardItems[i].gameObject.SetActive(false);
                        continue;
                    }
                    panelAwardItems[i].gameObject.SetActive(true);
                    EntityAwardRankAIInfo ai = AwardRankManager.CurrentAIInfo.aiList[i];
                    UILabel[] labels = panelAwardItems[i].GetComponentsInChildren<UILabel>();
                    labels[0].text = ai.aiName;
                    // Shows the achievement name that matches the AI's skill point value and the
                    // name of its car; both Value reads need these nullable fields to be set.
                    labels[1].text = ArchiveInfoManager.GetArchivementBySkillPoint(ai.skillPoint.Value).ArchiveName;
                    labels[2].text = CarInfoManager.GetCarInfoByGID(ai.carId.Value).CarName;
                    UISprite[] sprite = panelAwardItems[i].GetComponentsInChildren<UISprite>();
                    sprite[0].spriteName = "Avatar_" + ai.aiIcon;
                }

                LevelInfo levelInfo = LevelInfoManager.GetSelectedLevelInfo();
                imgTrack.spriteName = levelInfo.TrackInfo.TrackPic;
            }
        }
        else
        {
            labelTip.text = TipInfoModel.GetRandomTip();

            LevelInfo levelInfo = LevelInfoManager.GetSelectedLevelInfo();
            // Title parts: the chapter is shown 1-based and the level number is Id % 6 + 1. For
            // example, chapter 2 with level Id 14 gives 3 and 3, since 14 % 6 = 2.
            string scenename = (levelInfo.ChapterId + 1).ToString();
            string name = levelInfo.TrackInfo.TrackName;
            int sceneno = (levelInfo.Id % 6) + 1;
            // Chapters 9 and above are exams. The chapter shows as L, and the number counts from
            // the exam chapter's first level, so that level's Id plus 2 gives 3. This number also
            // indexes ArchiveInfoData for the exam name and badges.
            if (levelInfo.ChapterId >= 9)
            {
                scenename = "L";
                sceneno = levelInfo.Id - LevelInfoManager.GetExamChapter().LevelInfos[0].Id + 1;
                name = ArchiveInfoData.datas[sceneno].ArchiveName;
                labelRule.text = string.Format(i18n.GetString(109), i18n.GetString(393));
                labelTitle.text = string.Format(i18n.GetString(79), scenename, sceneno, string.Format(i18n.GetString(175), name));
            }
            else
            {
                // Other levels append the race mode name and take the rule text from the race
                // type.
                name = name + " " + levelInfo.RaceType.ModeName;
                labelRule.text = string.Format(i18n.GetString(109), levelInfo.RaceType.Desc);
                labelTitle.text = string.Format(i18n.GetString(79), scenename, sceneno, name);
            }
            
            labelCarNameHint.text = string.Format(i18n.GetString(111), CarInfoManager.GetCurrentCarInfo().ClassType.ClassTypeName, CarInfoManager.GetCurrentCarInfo().CarName);
            imgCarClass.spriteName = STR_ICON_RANK + CarInfoManager.GetCurrentCarInfo().ClassType.ClassTypeName;
            labelCarName.text = CarInfoManager.GetCurrentCarInfo().CarName;

            // The suffix after the lap count marks the direction: string 92 when not reversed,
            // string 91 when reversed.
            if (!levelInfo.IsReverse)
            {
                labelTrack.text = string.Format(i18n.GetString(110), levelInfo.TrackInfo.TrackName, levelInfo.RoundAmount) + " " + i18n.GetString(92);
            }
            else
            {
                labelTrack.text = string.Format(i18n.GetString(110), levelInfo.TrackInfo.TrackName, levelInfo.RoundAmount) + " " + i18n.GetString(91);
            }
            
            imgTrack.spriteName = levelInfo.TrackInfo.TrackPic;
            // Repeats the chapter test from above to choose between the exam panel and the regular
            // reward panel.
            if (levelInfo.ChapterId >= 9)
            {
                panelRegular.SetActive(false);
                panelExam.SetActive(true);
                panelExamBargeBackground.spriteName = ArchiveInfoData.datas[sceneno].IconLarge;
                panelExamBargeForeground.spriteName = ArchiveInfoData.datas[sceneno].IconForeground;
                // While the player's current achievement Id is below this exam's number, the hint
                // combines string 16 with 1 and the archive entry's SkillPoint through string 116;
                // otherwise it shows string 115.
                if (ArchiveInfoManager.GetCurrentArchivement().Id < sceneno)
                {
                    panelExamHint.text = string.Format(i18n.GetString(16), 1) + string.Format(i18n.GetString(116), ArchiveInfoData.datas[sceneno].SkillPoint);
                }
                else
                {
                    panelExamHint.text = i18n.GetString(115);
                }
            }
            else
            {
                panelRegular.SetActive(true);
                panelExam.SetActive(false);
                panelInfoLabelTitle.text = i18n.GetString(8);
                panelInfoLabelRankHint.text = i18n.GetString(12);
                panelInfoLabelStarHint.text = i18n.GetString(13);
                panelInfoLabelCoinBenefitHint.text = i18n.GetString(14);
                panelInfoLabelSkillPointBenefitHint.text = i18n.GetString(15);

                panelInfoLabelNewRecord.text = i18n.GetString(17);
                panelInfoLabelNewRecordCoin.text = "+" + levelInfo.RecordRewardCoin;
                panelInfoLabelNewRecordSkillPoint.text = "+" + levelInfo.RecordRewardSkillPoint;

                panelInfoLabelFirstPlay.text = i18n.GetString(18);
                panelInfoLabelFirstPlayCoin.text = "+" + levelInfo.FirstPassRewardCoin;
                panelInfoLabelFirstPlaySkillPoint.text = "+" + levelInfo.FirstPassRewardSkilPoint;

                // StarRewardCoin and StarRewardSkillPoint must hold at least three entries, one
                // per stand.
                panelInfoLabelStand1Coin.text = "+" + levelInfo.StarRewardCoin[0];
                panelInfoLabelStand1SkillPoint.text = "+" + levelInfo.StarRewardSkillPoint[0];

                panelInfoLabelStand2Coin.text = "+" + levelInfo.StarRewardCoin[1];
                panelInfoLabelStand2SkillPoint.text = "+" + levelInfo.StarRewardSkillPoint[1];

                panelInfoLabelStand3Coin.text = "+" + levelInfo.StarRewardCoin[2];
                panelInfoLabelStand3SkillPoint.text = "+" + levelInfo.StarRewardSkillPoint[2];

                // Stand labels depend on race type: NORMAL and HEATH show placings 1 to 3 through
                // string 16, TIMELIMIT shows the three pass times, and any other type keeps the
                // labels as authored.
                if (levelInfo.RaceType.Id == Constant.RaceType.NORMAL)
                {
                    panelInfoLabelStand1.text = string.Format(i18n.GetString(16), 1);
                    panelInfoLabelStand2.text = string.Format(i18n.GetString(16), 2);
                    panelInfoLabelStand3.text = string.Format(i18n.GetString(16), 3);
                }
                if (levelInfo.RaceType.Id == Constant.RaceType.TIMELIMIT)
                {
                    panelInfoLabelStand1.text = Utils.ConvertTime2String(levelInfo.TimeLimitPassStandard[0]);
                    panelInfoLabelStand2.text = Utils.ConvertTime2String(levelInfo.TimeLimitPassStandard[1]);
                    panelInfoLabelStand3.text = Utils.ConvertTime2String(levelInfo.TimeLimitPassStandard[2]);
                }
                if (levelInfo.RaceType.Id == Constant.RaceType.HEATH)
                {
                    panelInfoLabelStand1.text = string.Format(i18n.GetString(16), 1);
                    panelInfoLabelStand2.text = string.Format(i18n.GetString(16), 2);
                    panelInfoLabelStand3.text = string.Format(i18n.GetString(16), 3);
                    // HEATH races hide the third stand, leaving two reward tiers.
                    panelStand3.gameObject.SetActive(false);
                }

                // Once the level's skill point has been obtained, the first-play reward panel is
                // replaced by a note: string 114 when it was obtained by play, string 157
                // otherwise.
                if (levelInfo.IsSkillPointObtained)
                {
                    panelFirstPlayObtained.SetActive(true);
                    panelFirstPlay.SetActive(false);

                    if (levelInfo.IsSkillPointObtainedByPlay)
                    {
                        panelFirstPlayObtainedHint.text = i18n.GetString(114);
                    }
                    else
                    {
                        panelFirstPlayObtainedHint.text = i18n.GetString(157);
                    }
                }
                else
                {
                    panelFirstPlayObtained.SetActive(false);
                    panelFirstPlay.SetActive(true);
                }
            }
        }
	}

    /// <summary>
    /// Counts the prompt down by frame time. When the count reaches zero it calls the container's
    /// click handler with null, the same call RefreshProgress makes for non-normal award races.
    /// </summary>
    void Update()
    {
        if (waitForCountdown)
        {
            countdown -= Time.deltaTime;
            if (countdown <= 0){
                UIEventListener
                    .Get(container)
                    .onClick(null);
            }
            else
            {
                labelProgress.text = i18n.GetString(113) + " (" + (int)countdown + ")";                
            }
        }
    }
	
	/// <summary>
	/// Writes a fixed text prefix followed by the percentage; for example, 45 gives the prefix then
	/// 45%.
	/// </summary>
	public void RefreshProgress(int progress)
	{
		labelProgress.text = "加载中... " + progress + "%";
	}

    /// <summary>
    /// Installs the handler on container first, because both the immediate call below and Update's
    /// timeout invoke whatever handler is set there.
    /// </summary>
    public void RefreshProgress(UIEventListener.VoidDelegate delClickToContinue){
        tween.from = new Color(1, 1, 1);

        UIEventListener.Get(container).onClick = delClickToContinue;

        // Non-normal award races skip the prompt and continue at once.
        if (SceneConstant.isAwardRank && !RaceManager.IsNormal){
            UIEventListener.Get(container).onClick(null);
            return;
        }

        // Shows the prompt with the starting 10 seconds; Update takes over from the next frame.
        labelProgress.text = i18n.GetString(113) + " " + (int)countdown;            
        waitForCountdown = true;
    }
}
