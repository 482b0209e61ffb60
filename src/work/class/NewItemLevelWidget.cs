/*
 * Shows one level card in a chapter grid. Create places it in a three-column grid, with wider
 * spacing and a compensating scale on narrow screens, and Init stores the level and calls
 * ShowInfo. For a locked level ShowInfo shows a lock; for an unlocked one it wires ShowDetail as
 * the click handler and lights the earned stars. It also fills the track picture, title, record
 * time and lap hint, showing stars and time only when a record exists. ShowDetail stores the card
 * index and selected level and then calls the car-select delegate. SetLevelWidghtPosition
 * separately places a card at one of six fixed spots chosen by index mod 6.
 */
using System;
using System.Text;
using UnityEngine;

public class NewItemLevelWidget : AbstractWidget {
	static Color COLOR_NEW = new Color(0f,1f,1f);
	static Color COLOR_SPECIAL = new Color(1f,1f,0f, 0.8f);

	private bool isLocked = true;

	private LevelInfo info;

	private int index;
	
	Vector3[] position = new Vector3[6];

	private UIEventListener.VoidDelegate delShowCarSelect;
	
	public UISprite imgForeground;

	public GameObject panelStars;
	
	public UISprite[] stars;

	public UISprite imgLock;
	
	public UISprite imgSelected;
	
	public UILabel labelHint;
	
	public UILabel labelTime;
	
	public GameObject panelTime;
	
	public UILabel labelTitle;

	private AbstractController controller;
	
	private CommonController commonController;

	private void ShowInfo(LevelInfo info) {
		if(info != null){
			if(LevelInfoManager.IsLevelLocked(info.ChapterId, info.Id)){
				imgLock.gameObject.SetActive(true);
			} else {
				SetDelegate(ShowDetail);
				imgLock.gameObject.SetActive(false);
				// Lights the first UnlockStars stars, so stars must have at least that many
				// entries; stars lit by an earlier call are not turned off here.
				for(int i = 0; i < info.UnlockStars; i++){
					stars[i].spriteName = "IconStarEnable";
				}
			}
			
			imgForeground.spriteName = info.TrackInfo.TrackPic;
			
			// Chapter and level numbers are shown 1-based, with the level taken as Id mod 6, so Id
			// 13 in chapter 2 shows as 3 and 2.
			labelTitle.text = string.Format(i18n.GetString(79),info.ChapterId+1,info.Id%6+1, info.RaceType.ModeName);
			labelTime.text = Utils.ConvertTime2String(info.RecordTime);
			// Both directions use the same lap text and differ only in the suffix string appended
			// after it.
			if(!info.IsReverse)
			{
				labelHint.text = String.Format(i18n.GetString(81), info.TrackInfo.TrackName, info.RoundAmount) + " " + i18n.GetString(92);
			}
			else
			{
				labelHint.text = String.Format(i18n.GetString(81), info.TrackInfo.TrackName, info.RoundAmount) + " " + i18n.GetString(91);
			}
			
			// Only a positive RecordTime counts as a record, so zero hides both stars and time.
			if (info.RecordTime > 0){
				panelStars.SetActive(true);
				panelTime.SetActive(true);
			} else {
				panelStars.SetActive(false);
				panelTime.SetActive(false);
			}
		}
	}
	
	public void UpdateInfo() {
		ShowInfo(info);
	}

	// Use this for initialization

	private void ShowDetail(GameObject button) {
		if (info != null) {
			// Stores the card index in GameSettings before selecting the level and opening car
			// selection.
			GameSettings.IndexLevelItem = this.index;
			LevelInfoManager.SetSelectedLevelInfo(info.Id);
			ShowDetailInvoke();
		}
	}

	protected void ShowDetailInvoke() {
		this.delShowCarSelect.Invoke(null);
	}

	public NewItemLevelWidget Init(	LevelInfo info, int index, AbstractController controller, CommonController commonController, UIEventListener.VoidDelegate delShowCarSelect) {
		this.info = info;
		this.index = index;
		this.delShowCarSelect = delShowCarSelect;
		this.controller = controller;
		this.commonController = commonController;
		this.AdaptView ();
		ShowInfo(info);
		return this;
	}

	public static NewItemLevelWidget Create (GameObject parent, int index, AbstractController controller, CommonController commonController,
	                            LevelInfo info, UIEventListener.VoidDelegate delShowCarSelect) {
		GameObject gameObject = (GameObject)GameObject.Instantiate (Resources.Load ("Prefab/Component/NewItemLevel"));
		gameObject.transform.parent = parent.transform;
		// When ratioWidth is below 1, columns are 620 apart instead of 540 and the scale is
		// divided by the ratio. Rows are 380 apart in both cases, so index 4 is column 1, row 1,
		// at x 0 and y -210.
		if(Constant.ratioWidth < 1){
			gameObject.transform.localPosition = new Vector3 (-620 + 620 * (index % 3), 170 - 380 * (index / 3), 0);
			gameObject.transform.localScale = parent.transform.localScale / Constant.ratioWidth;
			gameObject.transform.localEulerAngles = parent.transform.localEulerAngles;
		}else{
			gameObject.transform.localPosition = new Vector3 (-540 + 540 * (index % 3), 170 - 380 * (index / 3), 0);
			gameObject.transform.localScale = parent.transform.localScale ;
			gameObject.transform.localEulerAngles = parent.transform.localEulerAngles ;
		}
		return gameObject.GetComponent<NewItemLevelWidget>().Init(info, index, controller, commonController, delShowCarSelect);
	}

	public static void SetLevelWidghtPosition(GameObject itemlevel,int index)
	{
		// index%6 gives 0 to 5 for non-negative indices; a negative index gives a negative
		// remainder, falls to default and leaves the position unchanged.
		switch (index%6) {
		case 0: itemlevel.transform.localPosition = new Vector3(-677.5f,-235,0);
			break;
		case 1: itemlevel.transform.localPosition = new Vector3(-403.5f,99,0);
			break;
		case 2: itemlevel.transform.localPosition = new Vector3(79.5f,239,0);
			break;
		case 3: itemlevel.transform.localPosition = new Vector3(1.5f,-256,0);
			break;
		case 4: itemlevel.transform.localPosition = new Vector3(679.5f,-233,0);
			break;
		case 5: itemlevel.transform.localPosition = new Vector3(614.5f,163,0);
			break;
		default:
			break;
		}
	}
}
