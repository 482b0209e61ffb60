/// <summary>
/// One car's stats at a single upgrade level, with references into ShopInfoData for the costs of
/// its speed and acceleration upgrades. The shop entries are looked up each time they are read.
/// UpgradeBuyInfo merges the two entries into one BuyInfo whose name and description are formatted
/// with the car's name and the level.
/// </summary>
public class UpgradeInfo {
	private int mId;
	private int mGID;
	private int mCarId;
	private int mLevel;
	private int mMaxSpeed;
	private int mAccele;
	private int mMaxSpeedShopInfoId;
	private int mAcceleShopInfoId;
	private BuyInfo mUpgradeBuyInfo;
	
	public UpgradeInfo(int id, int gid, int carId, int level, int maxSpeed, int accele, int maxSpeedShopInfoId, int acceleShopInfoId) {
		this.mId = id;
		this.mGID = gid;
		this.mCarId = carId;
		this.mLevel = level;
		this.mMaxSpeed = maxSpeed;
		this.mAccele = accele;
		this.mMaxSpeedShopInfoId = maxSpeedShopInfoId;
		this.mAcceleShopInfoId = acceleShopInfoId;
	}
	
	public int Id {
		get{return this.mId;}
	}
	
	public int GID {
		get{return this.mGID;}
	}
	
	public int CarId {
		get{return this.mCarId;}
	}
	
	public int Level {
		get{return this.mLevel;}
	}
	
	public int MaxSpeed {
		get{return this.mMaxSpeed;}
	}
	
	public int Accele {
		get{return this.mAccele;}
	}
	
	public float RealAccele {
		// Float division that falls as Accele rises. For example, Accele 19 gives 75/19 ≈ 3.95 and
		// Accele 60 gives 1.25. An Accele of 0 would give infinity.
		get{return 75f / this.mAccele;}
	}
	
	public ShopInfo MaxSpeedShopInfo {
		// The stored id is used directly as an index into ShopInfoData.datas.
		get{return ShopInfoData.datas[this.mMaxSpeedShopInfoId];}
	}
	
	public ShopInfo AcceleShopInfo {
		get{return ShopInfoData.datas[this.mAcceleShopInfoId];}
	}
	
	public BuyInfo UpgradeBuyInfo {
		get{
			// A new BuyInfo is built on every read, replacing the one in the field. Its price is
			// the sum of both entries' PharseCurrency, and its other fields come from the
			// max-speed entry. For example, ids 41 and 43 add the currencies of those two entries.
			this.mUpgradeBuyInfo = new BuyInfo(mMaxSpeedShopInfoId, this.MaxSpeedShopInfo.GID, string.Empty, this.MaxSpeedShopInfo.PharseType.Id,
			                                   this.MaxSpeedShopInfo.PharseCurrency + this.AcceleShopInfo.PharseCurrency,
			                                   this.MaxSpeedShopInfo.GoodType.Id,
			                                   this.MaxSpeedShopInfo.GoodAmountOrId,
			                                   null,
			                                   this.MaxSpeedShopInfo.HintId);
			// In the localized templates the car name is {0} and the level is {1}.
			this.mUpgradeBuyInfo.Name = string.Format(i18n.GetString(this.MaxSpeedShopInfo.GoodNameId), CarInfoManager.GetCarInfoById(mCarId).CarName, mLevel); 
			this.mUpgradeBuyInfo.Desc = string.Format(i18n.GetString(this.MaxSpeedShopInfo.HintId), CarInfoManager.GetCarInfoById(mCarId).CarName, mLevel); 
			return this.mUpgradeBuyInfo;
		}
	}
}
