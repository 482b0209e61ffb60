/*
 * Brackets the dialog's lifetime: Awake calls DisableLevelView, OnDestroy calls EnableLevelView,
 * and Back calls Remove.
 */
using UnityEngine;

public class ArchiveDialogController : AbstractController {

	private ArchiveDialogView dialogView;

	private void Awake()
	{
		dialogView = GetComponent<ArchiveDialogView>();
		DisableLevelView();
	}
	
	public override void Back (GameObject button)
	{
		Remove();
	}

	private void OnDestroy()
	{
		// Unity calls this on any destruction, not only through Back.
		EnableLevelView();
	}
}
