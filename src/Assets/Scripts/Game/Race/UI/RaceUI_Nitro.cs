/*
 * Shows the stock nitro bar, cooldown fill and charge count for the watched car. In normal races
 * it reads the car's Prop_Nitro; otherwise it reads RaceGhostManager. Setup must run first because
 * Update reads prop.
 */
using UnityEngine;
using Wheelmen_Common.Controller.propManager;

public class RaceUI_Nitro : AbstractWidget
{
	public UISprite spriteValue;

	public UISprite spriteCool;

	public UILabel labelCount;

	public UIButton buttonNitro;

	private float nitroValue;

	private WMCar watchCar;

	private Prop_Nitro prop;

	/// <summary>
	/// Setting this also updates spriteValue's fill.
	/// </summary>
	public float NitroValue
	{
		get
		{
			return nitroValue;
		}
		set
		{
			nitroValue = value;
			spriteValue.fillAmount = nitroValue;
		}
	}

	public void Setup(WMCar car)
	{
		watchCar = car;
		prop = car.stockNitro;
		UpdateNitroCount();
		spriteCool.fillAmount = 0f;
		// Outside normal races the count is hidden and the button's collider is disabled, so taps
		// do nothing.
		if (RaceManager.IsNormal)
		{
			labelCount.gameObject.SetActive(true);
			buttonNitro.gameObject.GetComponent<BoxCollider>().enabled = true;
		}
		else
		{
			labelCount.gameObject.SetActive(false);
			buttonNitro.gameObject.GetComponent<BoxCollider>().enabled = false;
		}
	}

	private void Update()
	{
		if (RaceManager.IsNormal)
		{
			if (prop.currentProgress > 0f)
			{
				NitroValue = prop.GetProgress();
			}
			else if (prop.currentCoolTime > 0f)
			{
				// Cooldown is divided by 5, so 2.5 remaining fills half; the ghost value below is
				// used as-is.
				spriteCool.fillAmount = prop.currentCoolTime * 1f / 5f;
			}
			else
			{
				// When idle, the bar is full and the cooldown overlay is empty.
				spriteCool.fillAmount = 0f;
				NitroValue = 1f;
			}
		}
		else if (RaceGhostManager.StockNitroProgress > 0f)
		{
			NitroValue = RaceGhostManager.StockNitroProgress;
		}
		else if (RaceGhostManager.NitroCoolTime > 0f)
		{
			spriteCool.fillAmount = RaceGhostManager.NitroCoolTime;
		}
		else
		{
			spriteCool.fillAmount = 0f;
			NitroValue = 1f;
		}
	}

	public bool CouldFire()
	{
		return prop.CouldFire();
	}

	public bool NeedBuy()
	{
		return prop.NeedBuy();
	}

	public void OnNitroFire(bool fired)
	{
		UpdateNitroCount();
	}

	public void UpdateNitroCount()
	{
		labelCount.text = string.Format("x{0}", prop.count);
	}

	public void RefreshNitroCount(int count)
	{
		prop.Refresh(count);
		UpdateNitroCount();
	}

	public void Reset()
	{
		NitroValue = 0f;
	}
}
