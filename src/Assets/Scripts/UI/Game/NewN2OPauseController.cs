/*
 * Runs a pause view built from the ViewN2OPause prefab. Create instantiates the prefab and passes
 * a resume callback down to the view through Init. Awake has already linked the view back to this
 * controller by then. Start pushes the controller onto the view stack and reports the pause to
 * UMengConstant.
 */
using UnityEngine;


public class NewN2OPauseController : AbstractController
{
    NewN2OPauseView pauseView;
	
	void Awake()
	{
		pauseView = GetComponent<NewN2OPauseView>();
		pauseView.parentController = this;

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

	void Init(UIEventListener.VoidDelegate delResume)
	{
        pauseView.delResume = delResume;
	}
	
    public override void Back(GameObject button)
    {		
        // Back behaves like pressing resume, passing null as the button, so the callback given to
        // Create must accept a null argument.
        pauseView.delResume(null);
    }
	
	public static AbstractController Create(UIEventListener.VoidDelegate delResume)
	{
		GameObject controller = (GameObject)GameObject.Instantiate(Resources.Load("Prefab/View/ViewN2OPause"));
		controller.GetComponent<NewN2OPauseController>().Init(delResume);
		
		return controller.GetComponent<NewN2OPauseController>();
	}
	
	
}
