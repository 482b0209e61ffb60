/*
 * Draws a row of dot sprites as a page indicator. Init rebuilds the dots for a given count, gap
 * and depth, and SetIndex highlights one dot by swapping its sprite name.
 */
using System.Collections.Generic;
using System;
using UnityEngine;

public class ItemIndexWidget : AbstractWidget {
	private const float ALPHA_ITEM_INDEX = 0.3f;

	private List<UISprite> indexList;

	public UIAtlas atlas;
	
	public string imgDot;
	
	public string imgDotSelected;

	// Use this for initialization

	void Awake() {
		this.AdaptView ();
	}

	// Use this for initialization

	public override void Start () {
	}
	
	public void Init(int countTotal, int gap, int depth){
		// Destroys the dots from an earlier Init so that repeated calls don't stack rows.
		if (indexList != null && indexList.Count > 0)
		{
			for(int i = 0; i < indexList.Count; i++){
				NGUITools.Destroy(indexList[i].gameObject);
			}
		}
		indexList = new List<UISprite>();

		// Every dot takes the size of the unselected sprite in the atlas.
		int width = atlas.GetSprite(imgDot).width;
		int height = atlas.GetSprite(imgDot).height;
		for(int i = 0;i < countTotal; i++){
			UISprite imgIndex = NGUITools.AddSprite(this.gameObject, atlas, imgDot);
			imgIndex.transform.localPosition = new Vector3(Utils.GetPositionOfList(i, countTotal, gap), 0, 0);
			imgIndex.depth = depth;
			imgIndex.height = height;
			imgIndex.width = width;
			imgIndex.alpha = ALPHA_ITEM_INDEX;
			indexList.Add(imgIndex);
		}
	}



	public void SetIndex(int index) {
		foreach(UISprite dot in indexList){
			dot.spriteName = imgDot;
		}
		// Out-of-range indices are clamped, so -1 selects the first dot and 10 with four dots
		// selects the last. Init must run first, and with zero dots the clamp yields -1 and the
		// indexing throws.
		if (index < 0)
		{
			index = 0;
		}
		if (index >= indexList.Count)
		{
			index = indexList.Count - 1;
		}
		indexList[index].spriteName = imgDotSelected;
	}
}
