/*
 * Holds one shop item from table data: string ids, shop type and platform, price type and amount,
 * an optional discount and up to three good type/amount pairs. Each constructor ends in Init,
 * which builds the BuyInfo used for purchases, with a localized name and description. Type fields
 * are indexes into TypeInfoData.datas and are resolved on every property read. IsGot keeps a
 * per-GID flag in PlayerPrefs.
 */
using System;
using UnityEngine;
using fastJSON;

public class ShopInfo // 定义一个商品
{
	private int mId;

	private int mGID;

	private int mNameStringId;

	private string mShopType;

	private string mPlatform;

	private bool bCanBuyMulti;

	private int mPharseType;

	private int mPharseCurrency;

	private float? mDiscount;

	private int mGoodType;

	private int mGoodAmountOrId;

	private int mGoodType2;

	private int mGoodAmountOrId2;

	private int mGoodType3;

	private int mGoodAmountOrId3;

	private int mDescStringId;

	private int mHintStringId;

	private BuyInfo mBuyInfo;

	public ShopInfo(int id, int gid, int nameStringId, string shopType, string platform, int canBuyMulti, int pharseType, int pharseCurrency, float? discount, 
		int goodType1, int goodCount1, int? goodType2, int? goodCount2, int? goodType3, int? goodCount3,
		int descStringId, string img, int hintId, int successHintId)
	{
		mId = id;
		mGID = gid;

		mNameStringId = nameStringId;
		mShopType = shopType;
		mPlatform	= platform;
		// Only 1 means multi-buy; any other value gives false.
		bCanBuyMulti = canBuyMulti == 1 ? true : false;

		mPharseType = pharseType;
		mPharseCurrency = pharseCurrency;
		mDiscount = discount;

		mGoodType = goodType1;
		mGoodAmountOrId = goodCount1;
		// A missing second or third good becomes 0, so GoodType2 and GoodType3 then read
		// TypeInfoData.datas[0].
		mGoodType2 = goodType2 == null ? 0 : (int)goodType2;
		mGoodAmountOrId2 = goodCount2 == null ? 0 : (int)goodCount2;
		mGoodType3 = goodType3 == null ? 0 : (int)goodType3;
		mGoodAmountOrId3 = goodCount3 == null ? 0 : (int)goodCount3;
		
		mDescStringId = descStringId;
		// The stored hint id is successHintId; hintId and img are not kept.
		mHintStringId = successHintId;

		Init();
	}

	/// <summary>
	/// Copies only the first good pair, leaving goods 2 and 3 at 0, and Init builds a new BuyInfo
	/// from the copied fields.
	/// </summary>
	public ShopInfo(ShopInfo info)
	{
		mId = info.Id;

		mGID = info.GID;

		mNameStringId = info.GoodNameId;

		mShopType = info.ShopType;

		mPlatform	= info.Platform;

		bCanBuyMulti = info.bCanBuyMulti;

		mPharseType = info.PharseType.Id;
		mPharseCurrency = info.PharseCurrency;
		mDiscount = info.Discount;

		mGoodType = info.GoodType.Id;

		mGoodAmountOrId = info.GoodAmountOrId;
		
		mHintStringId = info.HintId;

		mDescStringId = info.DescId;

		Init();
	}

	private void Init()
	{
		// Gift shop items pass type 8 to BuyInfo in place of mGoodType; all other items pass the
		// first good's type.
		mBuyInfo = new BuyInfo(mId, mGID, string.Empty,
			mPharseType, mPharseCurrency,
			ShopType.Equals(ShopInfoManager.ShopType.SHOP_GIFT.ToString()) ? 8 : mGoodType, mGoodAmountOrId, null, mHintStringId);// 神奇的8=_=
		mBuyInfo.Name = i18n.GetString(mNameStringId);
		// Desc takes the hint string, not mDescStringId.
		mBuyInfo.Desc = i18n.GetString(mHintStringId);
	}

	public BuyInfo BuyInfo {

		get {
			return mBuyInfo;
		}
	}

	public int Id {
		get {
			return mId;
		}
	}
	
	public int GID {
		get {
			return mGID;
		}
	}

	public string ShopType {
		get {
			return mShopType;
		}
	}

	public string Platform {
		get {
			return mPlatform;
		}
	}

	public int GoodNameId {
		get {
			return mNameStringId;
		}
	}

	public bool CanBuyMulti {
		get {
			return bCanBuyMulti;
		}
	}

	public int HintId {
		get {
			return mHintStringId;
		}
	}
	
	public int DescId {
		get {
			return mDescStringId;
		}
	}
	
	public TypeInfo PharseType {
		get {
			return TypeInfoData.datas[mPharseType];
		}
	}
	
	public int PharseCurrency {
		get {
			return mPharseCurrency;
		}
	}

	public TypeInfo GoodType {
		get {
			return TypeInfoData.datas[mGoodType];
		}
	}
	
	public int GoodAmountOrId {
		get {
			return mGoodAmountOrId;
		}
	}

	public TypeInfo GoodType2{
		get {
			return TypeInfoData.datas[mGoodType2];
		}
	}
	
	public int GoodAmountOrId2 {
		get {
			return mGoodAmountOrId2;
		}
	}

	public TypeInfo GoodType3 {
		get {
			return TypeInfoData.datas[mGoodType3];
		}
	}
	
	public int GoodAmountOrId3 {
		get {
			return mGoodAmountOrId3;
		}
	}

	public float? Discount {
		get {
			return mDiscount;
		}
	}

	private string GetKeyName()
	{
		return "is_gift_got" + mGID;
	}

	public bool IsGot
	{
		get{
			// An unset key reads as -1, so an item counts as got only after IsGot is set true; GID
			// 5 uses the key is_gift_got5.
			return PlayerPrefs.GetInt(GetKeyName(), -1) == 1;
		}
		set{
			PlayerPrefs.SetInt(GetKeyName(), value ? 1 : -1);
		}
	}

}
