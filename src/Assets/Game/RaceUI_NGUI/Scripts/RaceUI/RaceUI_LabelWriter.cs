/*
 * Types a string into a UILabel one visible character every 0.03 s of real time, skipping over
 * NGUI colour tags, and calls the handler once the whole text is shown.
 */
using UnityEngine;

public class RaceUI_LabelWriter : AbstractWidget {
	
	private UILabel label;
	
	private float charSpeed = 0.03f;
	
	public RaceUI_LabelWriter() {
	}
	
	private string strContent;
	private int contentLength;
	int[] subIndexs;
	
	private float lastTime;
	private float passTime;
	private int currentCount;
	
	public override void Start()
	{
		base.Start();
		label = gameObject.GetComponent<UILabel>();
	}
	
	private UIEventListener.VoidDelegate notify;
	bool suspended = false;
	
	public void Setup(string content, UIEventListener.VoidDelegate handler)
	{
		strContent = content;
		contentLength = strContent.Length;
		subIndexs = new int[contentLength];
		int count = 0;
		int i = 0;
		while (i < contentLength) {
			if (strContent[i] == '[') {
				// A tag that does not start with '-' counts as 8 characters, the length of a
				// colour tag such as [FFFF00]; [-] counts as 3.
				i += strContent[i + 1] != '-'? 8: 3;
			} else {
				// Stores, for each visible character, the length of the prefix that ends just
				// after it, so the shown text never stops inside a tag.
				subIndexs[count ++] = ++ i;
			}
		}
		contentLength = count;
		
		gameObject.SetActive(true);
		
		notify = handler;
		
		// -1 makes the first Update only record the clock.
		lastTime = -1;
		currentCount = 0;
		passTime = 0;
		if (label != null) {
			label.text = string.Empty;
		}
	}
	
	// Update is called once per frame
	void Update () {
		if (strContent == null || suspended) return;
		
		float currentTime = Time.realtimeSinceStartup;
		// With empty content the count is already complete, so the handler is never called.
		if(lastTime > 0 && currentCount < contentLength) {
			passTime += (currentTime - lastTime);
			
			int countNow = (int)(passTime / charSpeed);
			if (countNow > currentCount) {
				currentCount = countNow <= contentLength? countNow: contentLength;
				label.text = strContent.Substring(0, subIndexs[currentCount - 1]);
				
				if (currentCount == contentLength) {
					notify(cachedGameObject);
				}
			}
		}
		lastTime = currentTime;
	}
	
	public bool Finished {
		get {
			return currentCount == contentLength;
		}
	}
	
	public void ShowAll() {
		// The next Update adds almost the whole time since startup to passTime, which usually
		// finishes the text in that frame.
		lastTime = 1;
	}
	
	public void Suspend() {
		suspended = true;
	}
	
	public void Continue() {
		suspended = false;
		lastTime = Time.realtimeSinceStartup;
	}
	
}
