/*
 * Defines a fixed table of brands. Each entry has a zero-based index, a global id and a
 * string-table id, and the localized name is fetched through i18n each time Name is read.
 * BrandInfoData.datas lists fifteen entries in index order, and the BRAND_ constants hold the same
 * indexes, so datas[BRAND_x].Id equals BRAND_x. _ID_MAX equals the entry count.
 */
using System;

/// <summary>
/// Immutable after construction, since the three fields are set only in the constructor and exposed
/// through getters.
/// </summary>
public class BrandInfo{
    private int mId;            // 标识(0,1,2...)
    private int mGID;           // Global ID
    private int mNameStringId;  // 名称

    // 构造
    public BrandInfo(int id, int gid, int stringId)
    {
        mId = id;
        mGID = gid;
        mNameStringId = stringId;
    }

    // 属性：标识(0,1,2...)
    public int Id
    {
        get { return mId; }
    }

    // 属性：Global ID
    public int GID
    {
        get { return mGID; }
    }

    // 属性：名称
    public String Name
    {
        // Looked up on every read rather than stored, so the text comes from whatever the string
        // table returns at that moment.
        get { return i18n.GetString(mNameStringId); }
    }
}

public class BrandInfoData
{
    /// <summary>
    /// For every entry the array position, Id and BRAND_ constant agree, and GID is 35001 plus the
    /// index, so index 9 has GID 35010. Readonly fixes only the array reference, so elements can
    /// still be replaced.
    /// </summary>
    public static readonly BrandInfo[] datas = {
                                                  new BrandInfo(0, 35001, (int)StringConstant.XML_STRINGID.ST_ID_SETTING_CHEVROLET),
                                                  new BrandInfo(1, 35002, (int)StringConstant.XML_STRINGID.ST_ID_SETTING_TESLA),
                                                  new BrandInfo(2, 35003, (int)StringConstant.XML_STRINGID.ST_ID_SETTING_PORSCHE),
                                                  new BrandInfo(3, 35004, (int)StringConstant.XML_STRINGID.ST_ID_SETTING_AUDI),
                                                  new BrandInfo(4, 35005, (int)StringConstant.XML_STRINGID.ST_ID_SETTING_MASERATI),
                                                  new BrandInfo(5, 35006, (int)StringConstant.XML_STRINGID.ST_ID_SETTING_ASTON),
                                                  new BrandInfo(6, 35007, (int)StringConstant.XML_STRINGID.ST_ID_SETTING_LAMBORGHINI),
                                                  new BrandInfo(7, 35008, (int)StringConstant.XML_STRINGID.ST_ID_SETTING_MERCEDES_BENZ),
                                                  new BrandInfo(8, 35009, (int)StringConstant.XML_STRINGID.ST_ID_SETTING_MCLAREN),
                                                  new BrandInfo(9, 35010, (int)StringConstant.XML_STRINGID.ST_ID_SETTING_FERRARI),
                                                  new BrandInfo(10, 35011, (int)StringConstant.XML_STRINGID.ST_ID_SETTING_PAGANI),
                                                  new BrandInfo(11, 35012, (int)StringConstant.XML_STRINGID.ST_ID_SETTING_KOENIGSEGG),
                                                  new BrandInfo(12, 35013, (int)StringConstant.XML_STRINGID.ST_ID_SETTING_BUGATTI),
                                                  new BrandInfo(13, 35014, (int)StringConstant.XML_STRINGID.ST_ID_SETTING_LYKAN),
                                                  new BrandInfo(14, 35015, (int)StringConstant.XML_STRINGID.ST_ID_SETTING_SHELBY),
                                              };


    /// <summary>
    /// Indexes into datas. They stay valid only while the array order matches.
    /// </summary>
    public const int BRAND_CHVL  = 0;           // CHEVROLET 雪佛兰
    public const int BRAND_TESLA = 1;           // TESLA 特斯拉
    public const int BRAND_PSCH  = 2;           // PORSCHE 保时捷
    public const int BRAND_AUDI  = 3;           // AUDI 奥迪
    public const int BRAND_MSRT  = 4;           // MASERATI 玛莎拉蒂
    public const int BRAND_ASTN  = 5;           // ASTON 阿斯顿马丁
    public const int BRAND_LAMBO = 6;           // LAMBORGHINI 兰博基尼
    public const int BRAND_BENZ  = 7;           // MERCEDES_BENZ 奔驰
    public const int BRAND_MCLAREN  = 8;        // MCLAREN 迈凯伦
    public const int BRAND_FERRARI  = 9;        // FERRARI 法拉利
    public const int BRAND_PAGANI   = 10;       // PAGANI 帕加尼
    public const int BRAND_KONEI    = 11;       // KONEI 柯尼塞格
    public const int BRAND_BUGATTI  = 12;       // BUGATTI 布加迪
    public const int BRAND_LYKAN    = 13;       // LYKAN 莱肯
    public const int BRAND_SHELBY   = 14;       // SHELBY 谢尔比
    /// <summary>
    /// One past the last index and equal to datas.Length, usable as an exclusive upper bound.
    /// </summary>
    public const int _ID_MAX        = 15;
}
