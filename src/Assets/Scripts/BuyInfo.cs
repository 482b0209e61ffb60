/*
 * Holds two data records. TypeInfo pairs an id and GID with a string id that it resolves through
 * i18n whenever TypeName is read. BuyInfo carries an entry's ids, name, currency type and amount,
 * and item fields, storing -1 for any nullable item, itemLow or descId that is absent. Its
 * ItemCount works out how many items the entry provides on first read and caches the answer in
 * itemCount.
 */
using System;
using UnityEngine;

public class TypeInfo
{
    private int mId;
    private int mGID;
    private int mNameStringId;
    public TypeInfo( int id, int gid, int nameStringId )
    {
        mId = id;
        mGID = gid;
        mNameStringId = nameStringId;
    }
    public int Id
    {
        get
        {
            return mId;
        }
    }
    public int GID
    {
        get
        {
            return mGID;
        }
    }
    public string TypeName
    {
        get
        {
            // The string is looked up on every read rather than stored when the object is built.
            return i18n.GetString( mNameStringId );
        }
    }

}

public class BuyInfo
{
    private int id;
    private int gid;
    private string name;
    private int typeCurrency;
    private int currency;
    private int typeItem;
    private int item;
    private int itemLow;
    private int descId;
	private string itemName;
	private string desc;

    /// <summary>
    /// -1 marks the count as not yet worked out; ItemCount fills it on first read and returns the
    /// stored value after that.
    /// </summary>
    private int itemCount = -1 ;

    public BuyInfo()
    {
    }

    public BuyInfo(
        int id,
        int gid,
        string name,
        int typeCurrency,
        int currency,
        int typeItem,
        int? item,
        int? itemLow,
        int? descId)
    {
        this.id = id;
        this.gid = gid;
        this.name = name;
        this.typeCurrency = typeCurrency;
        this.currency = currency;
        this.typeItem = typeItem;
        // A missing value becomes -1, so readers of Item, ItemLow and DescId get -1 instead of
        // null.
        this.item = item == null ? -1 : item.Value;
        this.itemLow = itemLow == null ? -1 : itemLow.Value;
        this.descId = descId == null ? -1 : descId.Value;
    }
	
	public string ItemName
	{
		get
		{
			return itemName;
		}
	}
	
	public int ItemCount
	{
		get
		{
			// If should only provide a single item
			if( itemCount < 0 )
			{
				// Types 2 and 4 always count as one item; any other type uses the item field, so
				// typeItem 1 with item 500 gives 500. Once cached, later changes through the
				// TypeItem or Item setters do not change the count. If item is -1 and the type is
				// not 2 or 4, the count stays below zero and is worked out again on each read.
				if( typeItem == 2 || typeItem == 4 )
				{
					itemCount = 1; // Single item provide
				}
				else
				{
					itemCount = item;
				}
			}
			return itemCount; // Return above values
		}
	}

    public int Id
    {
        get { return id; }
    }
    public int GID
    {
        get { return gid; }
		
    }
    public string Name
    {
        get { return name; }
        set { name = value; }
    }
    public int TypeCurrency
    {
        get { return typeCurrency; }
    }
    public int Currency
    {
        get { return currency; }
        set { currency = value; }
    }
    public int TypeItem
    {
        get { return typeItem; }
        set { typeItem = value; }
    }
    public int Item
    {
        get { return item; }
        set { item = value; }
    }
    public int ItemLow
    {
        get { return itemLow; }
        set { itemLow = value; }
    }
    public int DescId
    {
        get { return descId; }
        set { descId = value; }
    }
	public string Desc
	{
		get { return desc; }
		set { desc = value; }
	}
}
