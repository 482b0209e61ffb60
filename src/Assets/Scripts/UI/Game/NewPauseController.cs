/*
 * Runs the in-race pause menu from the NewViewPause prefab. Awake gives the view its Resume,
 * Restart and Quit handlers before the view's Start binds them to buttons. Start pushes the
 * controller and reports the pause to UMengConstant. Resume and Restart report a resume and hand
 * control to the race UI, while Quit leaves the race by loading a scene.
 */
using UnityEngine;

public class NewPauseController : AbstractController 
{
    NewPauseView pauseView;
	
	void Awake()
	{
		pauseView = GetComponent<NewPauseView>();
		pauseView.delResume = Resume;
		pauseView.delRestart = Restart;
		pauseView.delQuit = Quit;
	}
	// Use this for initialization
	void Start ()
	{	
		PushView(this);
		UMengConstant.Pause();
	}
	
	// Update is called once per frame
	public override void Update ()
	{
		base.Update();
	}

	void Resume(GameObject button)
	{
		UMengConstant.Resume();
        RaceManager.instance.raceUI.ContinueRace();
	}
	
	void Restart(GameObject button)
	{
		UMengConstant.Resume();
		RaceManager.instance.raceUI.RestartRace();
	}
	
	void Quit(GameObject button)
	{
		// The first quit marks the demo level finished and loads MainScene. After that, chapter 9
		// goes to the Exam scene and any other chapter goes to the Level scene.
		if (!GameSettings.IsDemoLevelFinished)
		{
			GameSettings.IsDemoLevelFinished = true;
			Application.LoadLevel("MainScene");
		}
		else if ((LevelInfoManager.GetSelectedLevelInfo()).ChapterId == 9)
		{
			SceneConstant.ShowCommonScene((int)SceneConstant.SceneEnum.Exam);
		}
		else
		{
			SceneConstant.ShowCommonScene((int)SceneConstant.SceneEnum.Level);
		}
	}
	
    public override void Back(GameObject button)
    {		
        // The back action does exactly what pressing resume does.
        Resume(null);
    }
	
	public static AbstractController Create()
	{
		GameObject controller = (GameObject)GameObject.Instantiate(Resources.Load("Prefab/View/NewViewPause"));
		
		return controller.GetComponent<NewPauseController>();
	}
	
	
}
