/*
 * Shows a labelled value with a progress bar. By default the NGUI slider's value is set to val /
 * fullVal. After ResetLength or ResetLengthWithBack gives a positive width, the foreground
 * sprite's width is set directly instead, and the slider component is disabled.
 */
using UnityEngine;

public class ProgressContinuousWidget : AbstractWidget {
	
	public UILabel labelItem;

	public UILabel labelValue;
	
	public UISlider slider;

	public UISprite silderBack;

	public UISprite sliderFore;
	
	private float fullVal;

	/// <summary>
	/// -1 means no fixed width, so the setters fall back to slider.value.
	/// </summary>
	private int width = -1;
	
	void Awake() {
		this.AdaptView ();
	}

	// Use this for initialization

	public override void Start () {
	}
	
	public void Init(string itemStr, float fullVal) {
		SetLabelItem(itemStr);
		this.FullVal = fullVal;
	}
	
	public void ResetLength(float fullVal, int width) {
		this.fullVal = fullVal;
		this.width = width;
		silderBack.width = width;
		this.slider.enabled = false;
	}

	public void ResetLengthWithBack(float fullVal, int width, int backWidth) {
		this.fullVal = fullVal;
		this.width = width;
		silderBack.width = backWidth;
		this.slider.enabled = false;
	}
	
	public void SetLabelItem(string str) {
		labelItem.text = str;
	}

	public void SetValue(float val) {
		this.SetValue (val, null);
	}

	public void SetValue(float val, string format) {
		this.SetValue(val, 0, format);
	}
	
	/// <summary>
	/// The label shows val + baseVal, but the bar uses val alone; val 30 with fullVal 60 and width
	/// 200 gives a foreground 100 wide. A fullVal of zero makes the float division produce infinity
	/// or NaN.
	/// </summary>
	public void SetValue(float val, float baseVal, string format) {
		if (format == null) {
			labelValue.text = (val+baseVal).ToString ();
		} else {
			labelValue.text = string.Format(format, (val+baseVal));
		}
		if (null != slider) {
			if(width > 0)
			{
				sliderFore.width = (int)(val / fullVal * width);
			}
			else
			{
				slider.value = val / fullVal;
			}
		}
	}

	public void SetValueReverse(float val, float fulBase)
	{
		labelValue.text = (val).ToString ();
		if (null != slider) {
			if(width > 0)
			{
				// Fills in reverse between fulBase and fullVal: with fulBase 10, fullVal 2 and
				// width 80, val 6 gives (10 - 6) / (10 - 2) * 80 = 40.
				sliderFore.width =(int)((fulBase- val) / (fulBase - fullVal)* width);
			}
			else
			{
				slider.value = (fulBase - val) / (fulBase - fullVal);
			}
		}
	}
	
	public void SetPercent(float percent) {
		// Sets slider.value directly whatever width holds, and labels the bar with fullVal times
		// percent.
		slider.value = percent;
		labelValue.text = (this.fullVal * percent).ToString ();
	}
	
	public float FullVal {
		get {
			return fullVal;
		}
		
		set {
			fullVal = value;
		}
	}
	
}
