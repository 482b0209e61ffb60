/*
 * Shows the localized loading caption at start and the load percentage that PreloadController
 * pushes every frame.
 */
using UnityEngine;

public class PreloadView : AbstractView
{
	public UILabel labelLoading;
	public UILabel labelProgress;
	public AudioClip soundLoading;

	// Use this for initialization
	private void Start () {
		labelLoading.text = i18n.GetString(19);
	}
    
	public void RefreshProgress(int progress)
	{
        labelProgress.text = progress + "%";
	}
}
