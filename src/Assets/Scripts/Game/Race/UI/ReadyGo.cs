/*
 * Shows the countdown number: zero or less hides it, and the label is rewritten only when the
 * number changes.
 */
using UnityEngine;

public class ReadyGo : AbstractWidget
{
	public UILabel labelNum;

	private int currentNum = -1;

	public void ShowNum(int num)
	{
		if (num <= 0)
		{
			Hide();
			return;
		}
		if (currentNum != num)
		{
			currentNum = num;
			labelNum.text = num.ToString();
		}
		Show();
	}

	public override void Hide()
	{
		currentNum = -1;
		base.Hide();
	}
}
