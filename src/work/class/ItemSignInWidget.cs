/*
 * Renders one daily sign-in reward slot. Create lays the slots out in two rows, and ShowItem fills
 * the title, icon and amount from DailyInfoData. ShowItem then marks the slot as got, highlights
 * it as today's claimable reward, or leaves it plain. It returns the widget only for the claimable
 * slot and null otherwise, so the caller can find the one slot to claim. SetStateGetted later
 * switches that slot to the claimed look.
 */
using System.Text;
using UnityEngine;

public class ItemSignInWidget : AbstractWidget {
	
	public UIWidget background;
	public GameObject imgGot;
	public GameObject imgSelected;
	public UISprite imgItem;
	public UILabel labelTitle;
	public UILabel labelItem;
	
	// Use this for initialization

	public override void Start () {
		base.Start ();
	}
	
	public ItemSignInWidget ShowItem(int index, int signInCount, bool isObtainedToday) {
		DailyInfo info = DailyInfoData.datas[index];
		labelTitle.text = string.Format(i18n.GetString(51), (index + 1));
		imgItem.spriteName = info.AwardImg;
		// Awards other than type 2 show their count times the multiplier for the player's wealth
		// level, such as 100 x 1.5; type 2 always shows x 1.
		if (info.AwardType.Id != 2) {
			int wealthLevel = WealthManager.GetWealthLevel();
			float multiple=WealthLevelData.datas[wealthLevel].multiples;
			labelItem.text = string.Empty + info.AwardCountOrId + " x " +multiple;
		} else {
			labelItem.text = "x 1";
		}
		// Slots before signInCount are already claimed. The slot at signInCount is today's, and it
		// is highlighted and returned only if it has not yet been obtained today.
		if (index < signInCount) {
			this.imgGot.SetActive(true);
		} else if(index == signInCount) {
			if(!isObtainedToday){
				this.labelItem.color = ColorConst.colorYellow;
				this.labelTitle.color = ColorConst.colorYellow;
				return this;
			} else {
				this.imgGot.SetActive(true);
			}
		} 
		return null;
	}

	public void SetStateGetted() {
		imgSelected.SetActive(false);
		UIEventListener.Get(this.gameObject).onClick = null;
		this.labelTitle.color = ColorConst.colorWhite;
		this.labelItem.color = ColorConst.colorWhite;
		this.imgGot.SetActive(true);
	}

	public static ItemSignInWidget Create(GameObject parent, int index, UIEventListener.VoidDelegate delSignIn, int signInCount, bool isNeedSignIn) {
		GameObject gameObject = (GameObject)GameObject.Instantiate (Resources.Load ("Prefab/Component/ItemSignIn"));
		gameObject.transform.parent = parent.transform;
		// The first four slots sit at y 150 starting from x -340 in steps of 240; later slots sit
		// at y -70 starting from x -240, shifting the second row 100 to the right.
		if(index < 4){
			gameObject.transform.localPosition = new Vector3 (-340 + 240 * index, 150, 0);
		}else{
			gameObject.transform.localPosition = new Vector3 (-240 + 240 * (index - 4), -70, 0);
		}
		gameObject.transform.localScale = parent.transform.localScale ;
		gameObject.transform.localEulerAngles = parent.transform.localEulerAngles ;
		return gameObject.GetComponent<ItemSignInWidget> ().ShowItem (index, signInCount, isNeedSignIn);
	}
}
