/*
 * Shows or hides the button, caching its GameObject on first use and calling SetActive only when
 * the state changes.
 */
using UnityEngine;

public class RaceUI_Button : AbstractWidget {
	
	public void SetActive(bool show) {
		if (cachedGameObject == null) {
			cachedGameObject = gameObject;
		}
		
		if (cachedGameObject.activeSelf != show) {
			cachedGameObject.SetActive(show);
		}
	}
}
