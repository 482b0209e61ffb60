/// <summary>
/// This is a static table of shop goods. Each constant below is both a good's id and its index into
/// datas. They are const, so their values are compiled into every referencing assembly, and callers
/// must be rebuilt after any renumbering. mainGoodId is 40001 plus the index for most entries but
/// not all. GOOD_ASTNV8 (10) has 40012 while GOOD_MSRT (11) has 40011, and several later cars and
/// trial cars are also out of step. One therefore cannot be derived from the other arithmetically.
/// </summary>
public class ShopInfoMIData {
    /// <summary>
    /// The coin block runs from 0 to 2, category "SHOP_COIN", sharing text and image ids 459 to
    /// 462. Price and resultParam rise together, 600 to 60000, 1200 to 150000 and 3000 to 500000.
    /// Only the first has a null unitType; the other two give 8f and 6f.
    /// </summary>
    public const int GOOD_COIN_1 = 0;
    public const int GOOD_COIN_2 = 1;
    public const int GOOD_COIN_3 = 2;
    /// <summary>
    /// The N2O block runs from 3 to 5, category "SHOP_N2O", with multiSellNum 3 and text and image
    /// ids 463 to 466. Prices rise 600, 1200, 1800, while unitType goes null, 8f, 6f. The first two
    /// resultParams are constants given by name, and GOOD_N2O_3 gives the literal 150.
    /// </summary>
    public const int GOOD_N2O_1 = 3;
    public const int GOOD_N2O_2 = 4;
    public const int GOOD_N2O_3 = 5;
    /// <summary>
    /// The car block runs from 6 to 21, sixteen goods in category "SHOP_CAR". Their resultParam
    /// runs 0 to 15 in list order, so each equals its constant minus 6, for example GOOD_PAGANI 17
    /// gives 11. All share text and image ids 467 to 470 and unit 0. Type is 0 or 1 from entry to
    /// entry, and the price scale differs with it: type-1 cars are priced 28000 to 680000, type-0
    /// cars 800 to 5800. GOOD_CAMARO is the only car with price 0 and multiSellNum 1; the rest use
    /// 2.
    /// </summary>
    public const int GOOD_CAMARO = 6;
    public const int GOOD_TESLA = 7;
    public const int GOOD_PSCH911 = 8;
    public const int GOOD_AUDIR8 = 9;
    /// <summary>
    /// GOOD_ASTNV8 (10) is also written by name as the resultParam of GOOD_LAMBOVEN and
    /// GOOD_TRY_LAMBOVEN. There it continues the run 0, 1, ... 9 that the earlier cars give as
    /// literals. Renumbering this constant changes both of those resultParams along with the array
    /// slot.
    /// </summary>
    public const int GOOD_ASTNV8 = 10;
    /// <summary>
    /// GOOD_MSRT (11) is reused by name as the resultParam of GOOD_PAGANI and GOOD_TRY_PAGANI,
    /// continuing the same run after GOOD_ASTNV8. Its value feeds those two entries as well as
    /// indexing its own slot.
    /// </summary>
    public const int GOOD_MSRT = 11;
    /// <summary>
    /// GOOD_BENZSLS (12) is reused by name as the resultParam of GOOD_KONEI and GOOD_TRY_KONEI. A
    /// new value here moves both of those entries' resultParam with it.
    /// </summary>
    public const int GOOD_BENZSLS = 12;
    /// <summary>
    /// GOOD_FERRARILA (13) is reused by name as the resultParam of GOOD_BUGATTI and
    /// GOOD_TRY_BUGATTI. Changing it changes what those two entries hold.
    /// </summary>
    public const int GOOD_FERRARILA = 13;
    /// <summary>
    /// GOOD_LAMBO750 (14) is reused by name as the resultParam of GOOD_LYKAN and GOOD_TRY_LYKAN, so
    /// both follow any change to this value.
    /// </summary>
    public const int GOOD_LAMBO750 = 14;
    /// <summary>
    /// GOOD_MCLARENP1 (15) is reused by name as the resultParam of GOOD_SHELBY and GOOD_TRY_SHELBY.
    /// It is the last value of the 0 to 15 run, so the sixteen car entries and the sixteen trial
    /// entries each end on it.
    /// </summary>
    public const int GOOD_MCLARENP1 = 15;
    public const int GOOD_LAMBOVEN = 16;
    public const int GOOD_PAGANI = 17;
    public const int GOOD_KONEI = 18;
    public const int GOOD_BUGATTI = 19;
    public const int GOOD_LYKAN = 20;
    public const int GOOD_SHELBY = 21;
    /// <summary>
    /// The trial block, 22 to 37, repeats the car block in the same order. Each GOOD_TRY_ constant
    /// is its car constant plus 16, for example GOOD_TRY_BUGATTI 35 = GOOD_BUGATTI 19 + 16. Each
    /// trial entry also carries the same resultParam as its car, so GOOD_TRY_PAGANI and GOOD_PAGANI
    /// both give 11. Reordering or resizing one block without the other breaks both the +16 offset
    /// and the shared resultParam. All trial entries share text and image ids 471 to 474, unit 1,
    /// type 1 and multiSellNum 2.
    /// </summary>
    public const int GOOD_TRY_CAMARO = 22;
    public const int GOOD_TRY_TESLA = 23;
    public const int GOOD_TRY_PSCH911 = 24;
    public const int GOOD_TRY_AUDIR8 = 25;
    public const int GOOD_TRY_ASTNV8 = 26;
    /// <summary>
    /// GOOD_TRY_LAMBO750 (30) is written by name as the resultParam of GOOD_N2O_1. Moving this
    /// constant changes that N2O entry's resultParam, not only the trial car's own slot.
    /// </summary>
    public const int GOOD_TRY_MSRT = 27;
    public const int GOOD_TRY_BENZSLS = 28;
    public const int GOOD_TRY_FERRARILA = 29;
    public const int GOOD_TRY_LAMBO750 = 30;
    public const int GOOD_TRY_MCLARENP1 = 31;
    public const int GOOD_TRY_LAMBOVEN = 32;
    public const int GOOD_TRY_PAGANI = 33;
    public const int GOOD_TRY_KONEI = 34;
    public const int GOOD_TRY_BUGATTI = 35;
    public const int GOOD_TRY_LYKAN = 36;
    public const int GOOD_TRY_SHELBY = 37;
    /// <summary>
    /// This block runs from 38 to 46 and starts with GOOD_RUD_0, though all of it uses category
    /// "SHOP_URD". Every entry has multiSellNum 5, resultParam 1 and text and image ids 476 to 479,
    /// and only price separates them. GOOD_RUD_0 is priced 0, and the S, A, B and C pairs run
    /// 5000/10000, 3000/5000, 1000/2000 and 500/1000.
    /// </summary>
    public const int GOOD_RUD_0 = 38;
    public const int GOOD_URD_S13 = 39;
    public const int GOOD_URD_S45 = 40;
    public const int GOOD_URD_A13 = 41;
    public const int GOOD_URD_A45 = 42;
    public const int GOOD_URD_B13 = 43;
    public const int GOOD_URD_B45 = 44;
    public const int GOOD_URD_C13 = 45;
    public const int GOOD_URD_C45 = 46;
    /// <summary>
    /// The PNT block runs from 47 to 52, with multiSellNum 4 and resultParam 1. GOOD_PNT_ALL uses
    /// its own text and image ids, 492 to 495, while the other five share 488 to 491. GOOD_PNT_0 is
    /// priced 0, and GOOD_PNT_1 is the only other one with type 1.
    /// </summary>
    public const int GOOD_PNT_0 = 47;
    public const int GOOD_PNT_1 = 48;
    public const int GOOD_PNT_2 = 49;
    /// <summary>
    /// GOOD_PNT_3 (50) is written by name as the continuous_bonus of GOOD_GIFT_2, so renumbering it
    /// changes that bonus too. GOOD_GIFT_1 gives the literal 150 in the same position. Values in
    /// that slot are therefore not all good ids written by name, and only the named ones follow a
    /// renumbering.
    /// </summary>
    public const int GOOD_PNT_3 = 50;
    public const int GOOD_PNT_4 = 51;
    public const int GOOD_PNT_ALL = 52;
    /// <summary>
    /// The CPT block runs from 53 to 62, with unit 0, type 1, multiSellNum 6 and ids 496 to 499
    /// throughout. GOOD_CPT_1 and GOOD_CPT_EXAM are priced 0, and the others rise in pairs: 8000,
    /// 18000, 28000, 38000.
    /// </summary>
    public const int GOOD_CPT_1 = 53;
    public const int GOOD_CPT_2 = 54;
    public const int GOOD_CPT_3 = 55;
    public const int GOOD_CPT_4 = 56;
    public const int GOOD_CPT_5 = 57;
    public const int GOOD_CPT_6 = 58;
    public const int GOOD_CPT_7 = 59;
    public const int GOOD_CPT_8 = 60;
    public const int GOOD_CPT_9 = 61;
    public const int GOOD_CPT_EXAM = 62;
    /// <summary>
    /// The ticket block runs from 63 to 72, with multiSellNum 7. The nine rank tickets share ids
    /// 500 to 503 and are priced 2800 to 4800. GOOD_TKT_FREE is priced 0 and uses 504 for nameId,
    /// detailid and imgtype, with icon 525. The gift entries reuse that same imgtype 504 and icon
    /// 525.
    /// </summary>
    public const int GOOD_TKT_RANK1 = 63;
    public const int GOOD_TKT_RANK2 = 64;
    public const int GOOD_TKT_RANK3 = 65;
    public const int GOOD_TKT_RANK4 = 66;
    public const int GOOD_TKT_RANK5 = 67;
    public const int GOOD_TKT_RANK6 = 68;
    public const int GOOD_TKT_RANK7 = 69;
    public const int GOOD_TKT_RANK8 = 70;
    public const int GOOD_TKT_RANK9 = 71;
    public const int GOOD_TKT_FREE = 72;
    /// <summary>
    /// The two gifts, 73 and 74, are the only entries that set resultParam2 (3) and
    /// continuous_bonus. Both have multiSellNum 1 and resultParam 100000. They differ in unit, 0
    /// and 1, in price, 1800 and 900, and in unitType, 4.5f and 5f.
    /// </summary>
    public const int GOOD_GIFT_1 = 73;
    public const int GOOD_GIFT_2 = 74;
    /// <summary>
    /// GOOD_COIN_4 (75) is written by name as the resultParam of GOOD_N2O_2, so changing this value
    /// changes that entry too. No entry in the list passes GOOD_COIN_4 as its id.
    /// datas[GOOD_COIN_4] returns the last entry, in category "SHOP_HIDE", whose price 3000,
    /// unitType 6f and resultParam 500000 repeat those of GOOD_COIN_3.
    /// </summary>
    public const int GOOD_COIN_4 = 75;
    /// <summary>
    /// _ID_MAX is one more than GOOD_COIN_4, so datas has 76 slots, indexed 0 to 75. The final
    /// entry in the list passes _ID_MAX itself as its id argument. Raising _ID_MAX to add a good
    /// also changes the id that entry carries.
    /// </summary>
    public const int _ID_MAX = 76;
    /// <summary>
    /// The array is created with an explicit length of _ID_MAX, so the compiler accepts the
    /// initializer only if it holds exactly that many entries. Adding or removing a good therefore
    /// means changing the constants, _ID_MAX and this list together. Lookup is by position. For
    /// GOOD_COIN_1 through GOOD_GIFT_2, the entry at index n is the one whose id argument is the
    /// constant with value n. A new entry must go in at the same place as its constant, or every
    /// later lookup reads the wrong good. Being static readonly fixes only the array reference.
    /// Individual slots can still be reassigned at run time, and every reader of datas sees that
    /// change.
    /// </summary>
    public static readonly ShopInfo[] datas = new ShopInfo[_ID_MAX] {
        new ShopInfo(
        GOOD_COIN_1, //id,
        40001, //mainGoodId,
        459, //nameId,
        "SHOP_COIN", //category,
        "All", //contentNum,
        1, //unit,
        0, //type,
        600, //price,
        null, //unitType,
        1,    // multiSellNum,
        60000, //resultParam,
        null, //resultParam2,
        null, //continuous_bonus,
        null, // ui_ex,
        null, //ui_ex2
        460 //detailid
        , null, //smalldetailid
        461 //imgtype
        , 462 // iconid
        ),
        
        new ShopInfo(
        GOOD_COIN_2, //id,
        40002, //mainGoodId,
        459, //nameId,
        "SHOP_COIN", //category,
        "All", //contentNum,
        1, //unit,
        0, //type,
        1200, //price,
        8f, //unitType,
        1,    // multiSellNum,
        150000, //resultParam,
        null, //resultParam2,
        null, //continuous_bonus,
        null, // ui_ex,
        null, //ui_ex2
        460 //detailid
        , null, //smalldetailid
        461 //imgtype
        , 462 // iconid
        ),
        
        new ShopInfo(
        GOOD_COIN_3, //id,
        40003, //mainGoodId,
        459, //nameId,
        "SHOP_COIN", //category,
        "All", //contentNum,
        1, //unit,
        0, //type,
        3000, //price,
        6f, //unitType,
        1,    // multiSellNum,
        500000, //resultParam,
        null, //resultParam2,
        null, //continuous_bonus,
        null, // ui_ex,
        null, //ui_ex2
        460 //detailid
        , null, //smalldetailid
        461 //imgtype
        , 462 // iconid
        ),
        
        new ShopInfo(
        GOOD_N2O_1, //id,
        40004, //mainGoodId,
        463, //nameId,
        "SHOP_N2O", //category,
        "All", //contentNum,
        1, //unit,
        0, //type,
        600, //price,
        null, //unitType,
        3,    // multiSellNum,
        GOOD_TRY_LAMBO750, //resultParam,
        null, //resultParam2,
        null, //continuous_bonus,
        null, // ui_ex,
        null, //ui_ex2
        464 //detailid
        , null, //smalldetailid
        465 //imgtype
        , 466 // iconid
        ),
        
        new ShopInfo(
        GOOD_N2O_2, //id,
        40005, //mainGoodId,
        463, //nameId,
        "SHOP_N2O", //category,
        "All", //contentNum,
        1, //unit,
        0, //type,
        1200, //price,
        8f, //unitType,
        3,    // multiSellNum,
        GOOD_COIN_4, //resultParam,
        null, //resultParam2,
        null, //continuous_bonus,
        null, // ui_ex,
        null, //ui_ex2
        464 //detailid
        , null, //smalldetailid
        465 //imgtype
        , 466 // iconid
        ),
        
        new ShopInfo(
        GOOD_N2O_3, //id,
        40006, //mainGoodId,
        463, //nameId,
        "SHOP_N2O", //category,
        "All", //contentNum,
        1, //unit,
        0, //type,
        1800, //price,
        6f, //unitType,
        3,    // multiSellNum,
        150, //resultParam,
        null, //resultParam2,
        null, //continuous_bonus,
        null, // ui_ex,
        null, //ui_ex2
        464 //detailid
        , null, //smalldetailid
        465 //imgtype
        , 466 // iconid
        ),
        
        new ShopInfo(
        GOOD_CAMARO, //id,
        40007, //mainGoodId,
        467, //nameId,
        "SHOP_CAR", //category,
        "All", //contentNum,
        0, //unit,
        1, //type,
        0, //price,
        null, //unitType,
        1,    // multiSellNum,
        0, //resultParam,
        null, //resultParam2,
        null, //continuous_bonus,
        null, // ui_ex,
        null, //ui_ex2
        468 //detailid
        , null, //smalldetailid
        469 //imgtype
        , 470 // iconid
        ),
        
        new ShopInfo(
        GOOD_TESLA, //id,
        40008, //mainGoodId,
        467, //nameId,
        "SHOP_CAR", //category,
        "All", //contentNum,
        0, //unit,
        1, //type,
        28000, //price,
        null, //unitType,
        2,    // multiSellNum,
        1, //resultParam,
        null, //resultParam2,
        null, //continuous_bonus,
        null, // ui_ex,
        null, //ui_ex2
        468 //detailid
        , null, //smalldetailid
        469 //imgtype
        , 470 // iconid
        ),
        
        new ShopInfo(
        GOOD_PSCH911, //id,
        40009, //mainGoodId,
        467, //nameId,
        "SHOP_CAR", //category,
        "All", //contentNum,
        0, //unit,
        0, //type,
        800, //price,
        null, //unitType,
        2,    // multiSellNum,
        2, //resultParam,
        null, //resultParam2,
        null, //continuous_bonus,
        null, // ui_ex,
        null, //ui_ex2
        468 //detailid
        , null, //smalldetailid
        469 //imgtype
        , 470 // iconid
        ),
        
        new ShopInfo(
        GOOD_AUDIR8, //id,
        40010, //mainGoodId,
        467, //nameId,
        "SHOP_CAR", //category,
        "All", //contentNum,
        0, //unit,
        1, //type,
        180000, //price,
        null, //unitType,
        2,    // multiSellNum,
        3, //resultParam,
        null, //resultParam2,
        null, //continuous_bonus,
        null, // ui_ex,
        null, //ui_ex2
        468 //detailid
        , null, //smalldetailid
        469 //imgtype
        , 470 // iconid
        ),
        
        new ShopInfo(
        GOOD_ASTNV8, //id,
        40012, //mainGoodId,
        467, //nameId,
        "SHOP_CAR", //category,
        "All", //contentNum,
        0, //unit,
        0, //type,
        1200, //price,
        null, //unitType,
        2,    // multiSellNum,
        4, //resultParam,
        null, //resultParam2,
        null, //continuous_bonus,
        null, // ui_ex,
        null, //ui_ex2
        468 //detailid
        , null, //smalldetailid
        469 //imgtype
        , 470 // iconid
        ),
        
        new ShopInfo(
        GOOD_MSRT, //id,
        40011, //mainGoodId,
        467, //nameId,
        "SHOP_CAR", //category,
        "All", //contentNum,
        0, //unit,
        0, //type,
        1400, //price,
        null, //unitType,
        2,    // multiSellNum,
        5, //resultParam,
        null, //resultParam2,
        null, //continuous_bonus,
        null, // ui_ex,
        null, //ui_ex2
        468 //detailid
        , null, //smalldetailid
        469 //imgtype
        , 470 // iconid
        ),
        
        new ShopInfo(
        GOOD_BENZSLS, //id,
        40013, //mainGoodId,
        467, //nameId,
        "SHOP_CAR", //category,
        "All", //contentNum,
        0, //unit,
        1, //type,
        280000, //price,
        null, //unitType,
        2,    // multiSellNum,
        6, //resultParam,
        null, //resultParam2,
        null, //continuous_bonus,
        null, // ui_ex,
        null, //ui_ex2
        468 //detailid
        , null, //smalldetailid
        469 //imgtype
        , 470 // iconid
        ),
        
        new ShopInfo(
        GOOD_FERRARILA, //id,
        40017, //mainGoodId,
        467, //nameId,
        "SHOP_CAR", //category,
        "All", //contentNum,
        0, //unit,
        0, //type,
        1800, //price,
        null, //unitType,
        2,    // multiSellNum,
        7, //resultParam,
        null, //resultParam2,
        null, //continuous_bonus,
        null, // ui_ex,
        null, //ui_ex2
        468 //detailid
        , null, //smalldetailid
        469 //imgtype
        , 470 // iconid
        ),
        
        new ShopInfo(
        GOOD_LAMBO750, //id,
        40014, //mainGoodId,
        467, //nameId,
        "SHOP_CAR", //category,
        "All", //contentNum,
        0, //unit,
        0, //type,
        2000, //price,
        null, //unitType,
        2,    // multiSellNum,
        8, //resultParam,
        null, //resultParam2,
        null, //continuous_bonus,
        null, // ui_ex,
        null, //ui_ex2
        468 //detailid
        , null, //smalldetailid
        469 //imgtype
        , 470 // iconid
        ),
        
        new ShopInfo(
        GOOD_MCLARENP1, //id,
        40015, //mainGoodId,
        467, //nameId,
        "SHOP_CAR", //category,
        "All", //contentNum,
        0, //unit,
        0, //type,
        2200, //price,
        null, //unitType,
        2,    // multiSellNum,
        9, //resultParam,
        null, //resultParam2,
        null, //continuous_bonus,
        null, // ui_ex,
        null, //ui_ex2
        468 //detailid
        , null, //smalldetailid
        469 //imgtype
        , 470 // iconid
        ),
        
        new ShopInfo(
        GOOD_LAMBOVEN, //id,
        40016, //mainGoodId,
        467, //nameId,
        "SHOP_CAR", //category,
        "All", //contentNum,
        0, //unit,
        0, //type,
        2400, //price,
        null, //unitType,
        2,    // multiSellNum,
        GOOD_ASTNV8, //resultParam,
        null, //resultParam2,
        null, //continuous_bonus,
        null, // ui_ex,
        null, //ui_ex2
        468 //detailid
        , null, //smalldetailid
        469 //imgtype
        , 470 // iconid
        ),
        
        new ShopInfo(
        GOOD_PAGANI, //id,
        40018, //mainGoodId,
        467, //nameId,
        "SHOP_CAR", //category,
        "All", //contentNum,
        0, //unit,
        1, //type,
        480000, //price,
        null, //unitType,
        2,    // multiSellNum,
        GOOD_MSRT, //resultParam,
        null, //resultParam2,
        null, //continuous_bonus,
        null, // ui_ex,
        null, //ui_ex2
        468 //detailid
        , null, //smalldetailid
        469 //imgtype
        , 470 // iconid
        ),
        
        new ShopInfo(
        GOOD_KONEI, //id,
        40019, //mainGoodId,
        467, //nameId,
        "SHOP_CAR", //category,
        "All", //contentNum,
        0, //unit,
        0, //type,
        3000, //price,
        null, //unitType,
        2,    // multiSellNum,
        GOOD_BENZSLS, //resultParam,
        null, //resultParam2,
        null, //continuous_bonus,
        null, // ui_ex,
        null, //ui_ex2
        468 //detailid
        , null, //smalldetailid
        469 //imgtype
        , 470 // iconid
        ),
        
        new ShopInfo(
        GOOD_BUGATTI, //id,
        40020, //mainGoodId,
        467, //nameId,
        "SHOP_CAR", //category,
        "All", //contentNum,
        0, //unit,
        1, //type,
        680000, //price,
        null, //unitType,
        2,    // multiSellNum,
        GOOD_FERRARILA, //resultParam,
        null, //resultParam2,
        null, //continuous_bonus,
        null, // ui_ex,
        null, //ui_ex2
        468 //detailid
        , null, //smalldetailid
        469 //imgtype
        , 470 // iconid
        ),
        
        new ShopInfo(
        GOOD_LYKAN, //id,
        40021, //mainGoodId,
        467, //nameId,
        "SHOP_CAR", //category,
        "All", //contentNum,
        0, //unit,
        0, //type,
        4800, //price,
        null, //unitType,
        2,    // multiSellNum,
        GOOD_LAMBO750, //resultParam,
        null, //resultParam2,
        null, //continuous_bonus,
        null, // ui_ex,
        null, //ui_ex2
        468 //detailid
        , null, //smalldetailid
        469 //imgtype
        , 470 // iconid
        ),
        
        new ShopInfo(
        GOOD_SHELBY, //id,
        40022, //mainGoodId,
        467, //nameId,
        "SHOP_CAR", //category,
        "All", //contentNum,
        0, //unit,
        0, //type,
        5800, //price,
        null, //unitType,
        2,    // multiSellNum,
        GOOD_MCLARENP1, //resultParam,
        null, //resultParam2,
        null, //continuous_bonus,
        null, // ui_ex,
        null, //ui_ex2
        468 //detailid
        , null, //smalldetailid
        469 //imgtype
        , 470 // iconid
        ),
        
        new ShopInfo(
        GOOD_TRY_CAMARO, //id,
        40023, //mainGoodId,
        471, //nameId,
        "SHOP_TRYCAR", //category,
        "All", //contentNum,
        1, //unit,
        1, //type,
        0, //price,
        null, //unitType,
        2,    // multiSellNum,
        0, //resultParam,
        null, //resultParam2,
        null, //continuous_bonus,
        null, // ui_ex,
        null, //ui_ex2
        472 //detailid
        , null, //smalldetailid
        473 //imgtype
        , 474 // iconid
        ),
        
        new ShopInfo(
        GOOD_TRY_TESLA, //id,
        40024, //mainGoodId,
        471, //nameId,
        "SHOP_TRYCAR", //category,
        "All", //contentNum,
        1, //unit,
        1, //type,
        4000, //price,
        null, //unitType,
        2,    // multiSellNum,
        1, //resultParam,
        null, //resultParam2,
        null, //continuous_bonus,
        null, // ui_ex,
        null, //ui_ex2
        472 //detailid
        , null, //smalldetailid
        473 //imgtype
        , 474 // iconid
        ),
        
        new ShopInfo(
        GOOD_TRY_PSCH911, //id,
        40025, //mainGoodId,
        471, //nameId,
        "SHOP_TRYCAR", //category,
        "All", //contentNum,
        1, //unit,
        1, //type,
        6000, //price,
        null, //unitType,
        2,    // multiSellNum,
        2, //resultParam,
        null, //resultParam2,
        null, //continuous_bonus,
        null, // ui_ex,
        null, //ui_ex2
        472 //detailid
        , null, //smalldetailid
        473 //imgtype
        , 474 // iconid
        ),
        
        new ShopInfo(
        GOOD_TRY_AUDIR8, //id,
        40026, //mainGoodId,
        471, //nameId,
        "SHOP_TRYCAR", //category,
        "All", //contentNum,
        1, //unit,
        1, //type,
        8000, //price,
        null, //unitType,
        2,    // multiSellNum,
        3, //resultParam,
        null, //resultParam2,
        null, //continuous_bonus,
        null, // ui_ex,
        null, //ui_ex2
        472 //detailid
        , null, //smalldetailid
        473 //imgtype
        , 474 // iconid
        ),
        
        new ShopInfo(
        GOOD_TRY_ASTNV8, //id,
        40028, //mainGoodId,
        471, //nameId,
        "SHOP_TRYCAR", //category,
        "All", //contentNum,
        1, //unit,
        1, //type,
        8000, //price,
        null, //unitType,
        2,    // multiSellNum,
        4, //resultParam,
        null, //resultParam2,
        null, //continuous_bonus,
        null, // ui_ex,
        null, //ui_ex2
        472 //detailid
        , null, //smalldetailid
        473 //imgtype
        , 474 // iconid
        ),
        
        new ShopInfo(
        GOOD_TRY_MSRT, //id,
        40027, //mainGoodId,
        471, //nameId,
        "SHOP_TRYCAR", //category,
        "All", //contentNum,
        1, //unit,
        1, //type,
        8000, //price,
        null, //unitType,
        2,    // multiSellNum,
        5, //resultParam,
        null, //resultParam2,
        null, //continuous_bonus,
        null, // ui_ex,
        null, //ui_ex2
        472 //detailid
        , null, //smalldetailid
        473 //imgtype
        , 474 // iconid
        ),
        
        new ShopInfo(
        GOOD_TRY_BENZSLS, //id,
        40029, //mainGoodId,
        471, //nameId,
        "SHOP_TRYCAR", //category,
        "All", //contentNum,
        1, //unit,
        1, //type,
        18000, //price,
        null, //unitType,
        2,    // multiSellNum,
        6, //resultParam,
        null, //resultParam2,
        null, //continuous_bonus,
        null, // ui_ex,
        null, //ui_ex2
        472 //detailid
        , null, //smalldetailid
        473 //imgtype
        , 474 // iconid
        ),
        
        new ShopInfo(
        GOOD_TRY_FERRARILA, //id,
        40033, //mainGoodId,
        471, //nameId,
        "SHOP_TRYCAR", //category,
        "All", //contentNum,
        1, //unit,
        1, //type,
        18000, //price,
        null, //unitType,
        2,    // multiSellNum,
        7, //resultParam,
        null, //resultParam2,
        null, //continuous_bonus,
        null, // ui_ex,
        null, //ui_ex2
        472 //detailid
        , null, //smalldetailid
        473 //imgtype
        , 474 // iconid
        ),
        
        new ShopInfo(
        GOOD_TRY_LAMBO750, //id,
        40030, //mainGoodId,
        471, //nameId,
        "SHOP_TRYCAR", //category,
        "All", //contentNum,
        1, //unit,
        1, //type,
        18000, //price,
        null, //unitType,
        2,    // multiSellNum,
        8, //resultParam,
        null, //resultParam2,
        null, //continuous_bonus,
        null, // ui_ex,
        null, //ui_ex2
        472 //detailid
        , null, //smalldetailid
        473 //imgtype
        , 474 // iconid
        ),
        
        new ShopInfo(
        GOOD_TRY_MCLARENP1, //id,
        40031, //mainGoodId,
        471, //nameId,
        "SHOP_TRYCAR", //category,
        "All", //contentNum,
        1, //unit,
        1, //type,
        18000, //price,
        null, //unitType,
        2,    // multiSellNum,
        9, //resultParam,
        null, //resultParam2,
        null, //continuous_bonus,
        null, // ui_ex,
        null, //ui_ex2
        472 //detailid
        , null, //smalldetailid
        473 //imgtype
        , 474 // iconid
        ),
        
        new ShopInfo(
        GOOD_TRY_LAMBOVEN, //id,
        40032, //mainGoodId,
        471, //nameId,
        "SHOP_TRYCAR", //category,
        "All", //contentNum,
        1, //unit,
        1, //type,
        18000, //price,
        null, //unitType,
        2,    // multiSellNum,
        GOOD_ASTNV8, //resultParam,
        null, //resultParam2,
        null, //continuous_bonus,
        null, // ui_ex,
        null, //ui_ex2
        472 //detailid
        , null, //smalldetailid
        473 //imgtype
        , 474 // iconid
        ),
        
        new ShopInfo(
        GOOD_TRY_PAGANI, //id,
        40034, //mainGoodId,
        471, //nameId,
        "SHOP_TRYCAR", //category,
        "All", //contentNum,
        1, //unit,
        1, //type,
        28000, //price,
        null, //unitType,
        2,    // multiSellNum,
        GOOD_MSRT, //resultParam,
        null, //resultParam2,
        null, //continuous_bonus,
        null, // ui_ex,
        null, //ui_ex2
        472 //detailid
        , null, //smalldetailid
        473 //imgtype
        , 474 // iconid
        ),
        
        new ShopInfo(
        GOOD_TRY_KONEI, //id,
        40035, //mainGoodId,
        471, //nameId,
        "SHOP_TRYCAR", //category,
        "All", //contentNum,
        1, //unit,
        1, //type,
        28000, //price,
        null, //unitType,
        2,    // multiSellNum,
        GOOD_BENZSLS, //resultParam,
        null, //resultParam2,
        null, //continuous_bonus,
        null, // ui_ex,
        null, //ui_ex2
        472 //detailid
        , null, //smalldetailid
        473 //imgtype
        , 474 // iconid
        ),
        
        new ShopInfo(
        GOOD_TRY_BUGATTI, //id,
        40036, //mainGoodId,
        471, //nameId,
        "SHOP_TRYCAR", //category,
        "All", //contentNum,
        1, //unit,
        1, //type,
        28000, //price,
        null, //unitType,
        2,    // multiSellNum,
        GOOD_FERRARILA, //resultParam,
        null, //resultParam2,
        null, //continuous_bonus,
        null, // ui_ex,
        null, //ui_ex2
        472 //detailid
        , null, //smalldetailid
        473 //imgtype
        , 474 // iconid
        ),
        
        new ShopInfo(
        GOOD_TRY_LYKAN, //id,
        40037, //mainGoodId,
        471, //nameId,
        "SHOP_TRYCAR", //category,
        "All", //contentNum,
        1, //unit,
        1, //type,
        28000, //price,
        null, //unitType,
        2,    // multiSellNum,
        GOOD_LAMBO750, //resultParam,
        null, //resultParam2,
        null, //continuous_bonus,
        null, // ui_ex,
        null, //ui_ex2
        472 //detailid
        , null, //smalldetailid
        473 //imgtype
        , 474 // iconid
        ),
        
        new ShopInfo(
        GOOD_TRY_SHELBY, //id,
        40038, //mainGoodId,
        471, //nameId,
        "SHOP_TRYCAR", //category,
        "All", //contentNum,
        1, //unit,
        1, //type,
        28000, //price,
        null, //unitType,
        2,    // multiSellNum,
        GOOD_MCLARENP1, //resultParam,
        null, //resultParam2,
        null, //continuous_bonus,
        null, // ui_ex,
        null, //ui_ex2
        472 //detailid
        , null, //smalldetailid
        473 //imgtype
        , 474 // iconid
        ),
        
        new ShopInfo(
        GOOD_RUD_0, //id,
        40039, //mainGoodId,
        476, //nameId,
        "SHOP_URD", //category,
        "All", //contentNum,
        1, //unit,
        1, //type,
        0, //price,
        null, //unitType,
        5,    // multiSellNum,
        1, //resultParam,
        null, //resultParam2,
        null, //continuous_bonus,
        null, // ui_ex,
        null, //ui_ex2
        477 //detailid
        , null, //smalldetailid
        478 //imgtype
        , 479 // iconid
        ),
        
        new ShopInfo(
        GOOD_URD_S13, //id,
        40040, //mainGoodId,
        476, //nameId,
        "SHOP_URD", //category,
        "All", //contentNum,
        1, //unit,
        1, //type,
        5000, //price,
        null, //unitType,
        5,    // multiSellNum,
        1, //resultParam,
        null, //resultParam2,
        null, //continuous_bonus,
        null, // ui_ex,
        null, //ui_ex2
        477 //detailid
        , null, //smalldetailid
        478 //imgtype
        , 479 // iconid
        ),
        
        new ShopInfo(
        GOOD_URD_S45, //id,
        40041, //mainGoodId,
        476, //nameId,
        "SHOP_URD", //category,
        "All", //contentNum,
        1, //unit,
        1, //type,
        10000, //price,
        null, //unitType,
        5,    // multiSellNum,
        1, //resultParam,
        null, //resultParam2,
        null, //continuous_bonus,
        null, // ui_ex,
        null, //ui_ex2
        477 //detailid
        , null, //smalldetailid
        478 //imgtype
        , 479 // iconid
        ),
        
        new ShopInfo(
        GOOD_URD_A13, //id,
        40042, //mainGoodId,
        476, //nameId,
        "SHOP_URD", //category,
        "All", //contentNum,
        1, //unit,
        1, //type,
        3000, //price,
        null, //unitType,
        5,    // multiSellNum,
        1, //resultParam,
        null, //resultParam2,
        null, //continuous_bonus,
        null, // ui_ex,
        null, //ui_ex2
        477 //detailid
        , null, //smalldetailid
        478 //imgtype
        , 479 // iconid
        ),
        
        new ShopInfo(
        GOOD_URD_A45, //id,
        40043, //mainGoodId,
        476, //nameId,
        "SHOP_URD", //category,
        "All", //contentNum,
        1, //unit,
        1, //type,
        5000, //price,
        null, //unitType,
        5,    // multiSellNum,
        1, //resultParam,
        null, //resultParam2,
        null, //continuous_bonus,
        null, // ui_ex,
        null, //ui_ex2
        477 //detailid
        , null, //smalldetailid
        478 //imgtype
        , 479 // iconid
        ),
        
        new ShopInfo(
        GOOD_URD_B13, //id,
        40044, //mainGoodId,
        476, //nameId,
        "SHOP_URD", //category,
        "All", //contentNum,
        1, //unit,
        1, //type,
        1000, //price,
        null, //unitType,
        5,    // multiSellNum,
        1, //resultParam,
        null, //resultParam2,
        null, //continuous_bonus,
        null, // ui_ex,
        null, //ui_ex2
        477 //detailid
        , null, //smalldetailid
        478 //imgtype
        , 479 // iconid
        ),
        
        new ShopInfo(
        GOOD_URD_B45, //id,
        40045, //mainGoodId,
        476, //nameId,
        "SHOP_URD", //category,
        "All", //contentNum,
        1, //unit,
        1, //type,
        2000, //price,
        null, //unitType,
        5,    // multiSellNum,
        1, //resultParam,
        null, //resultParam2,
        null, //continuous_bonus,
        null, // ui_ex,
        null, //ui_ex2
        477 //detailid
        , null, //smalldetailid
        478 //imgtype
        , 479 // iconid
        ),
        
        new ShopInfo(
        GOOD_URD_C13, //id,
        40046, //mainGoodId,
        476, //nameId,
        "SHOP_URD", //category,
        "All", //contentNum,
        1, //unit,
        1, //type,
        500, //price,
        null, //unitType,
        5,    // multiSellNum,
        1, //resultParam,
        null, //resultParam2,
        null, //continuous_bonus,
        null, // ui_ex,
        null, //ui_ex2
        477 //detailid
        , null, //smalldetailid
        478 //imgtype
        , 479 // iconid
        ),
        
        new ShopInfo(
        GOOD_URD_C45, //id,
        40047, //mainGoodId,
        476, //nameId,
        "SHOP_URD", //category,
        "All", //contentNum,
        1, //unit,
        1, //type,
        1000, //price,
        null, //unitType,
        5,    // multiSellNum,
        1, //resultParam,
        null, //resultParam2,
        null, //continuous_bonus,
        null, // ui_ex,
        null, //ui_ex2
        477 //detailid
        , null, //smalldetailid
        478 //imgtype
        , 479 // iconid
        ),
        
        new ShopInfo(
        GOOD_PNT_0, //id,
        40048, //mainGoodId,
        488, //nameId,
        "SHOP_PNT", //category,
        "All", //contentNum,
        1, //unit,
        1, //type,
        0, //price,
        null, //unitType,
        4,    // multiSellNum,
        1, //resultParam,
        null, //resultParam2,
        null, //continuous_bonus,
        null, // ui_ex,
        null, //ui_ex2
        489 //detailid
        , null, //smalldetailid
        490 //imgtype
        , 491 // iconid
        ),
        
        new ShopInfo(
        GOOD_PNT_1, //id,
        40049, //mainGoodId,
        488, //nameId,
        "SHOP_PNT", //category,
        "All", //contentNum,
        1, //unit,
        1, //type,
        18000, //price,
        null, //unitType,
        4,    // multiSellNum,
        1, //resultParam,
        null, //resultParam2,
        null, //continuous_bonus,
        null, // ui_ex,
        null, //ui_ex2
        489 //detailid
        , null, //smalldetailid
        490 //imgtype
        , 491 // iconid
        ),
        
        new ShopInfo(
        GOOD_PNT_2, //id,
        40050, //mainGoodId,
        488, //nameId,
        "SHOP_PNT", //category,
        "All", //contentNum,
        1, //unit,
        0, //type,
        200, //price,
        null, //unitType,
        4,    // multiSellNum,
        1, //resultParam,
        null, //resultParam2,
        null, //continuous_bonus,
        null, // ui_ex,
        null, //ui_ex2
        489 //detailid
        , null, //smalldetailid
        490 //imgtype
        , 491 // iconid
        ),
        
        new ShopInfo(
        GOOD_PNT_3, //id,
        40051, //mainGoodId,
        488, //nameId,
        "SHOP_PNT", //category,
        "All", //contentNum,
        1, //unit,
        0, //type,
        600, //price,
        null, //unitType,
        4,    // multiSellNum,
        1, //resultParam,
        null, //resultParam2,
        null, //continuous_bonus,
        null, // ui_ex,
        null, //ui_ex2
        489 //detailid
        , null, //smalldetailid
        490 //imgtype
        , 491 // iconid
        ),
        
        new ShopInfo(
        GOOD_PNT_4, //id,
        40052, //mainGoodId,
        488, //nameId,
        "SHOP_PNT", //category,
        "All", //contentNum,
        1, //unit,
        0, //type,
        800, //price,
        null, //unitType,
        4,    // multiSellNum,
        1, //resultParam,
        null, //resultParam2,
        null, //continuous_bonus,
        null, // ui_ex,
        null, //ui_ex2
        489 //detailid
        , null, //smalldetailid
        490 //imgtype
        , 491 // iconid
        ),
        
        new ShopInfo(
        GOOD_PNT_ALL, //id,
        40053, //mainGoodId,
        492, //nameId,
        "SHOP_PNT", //category,
        "All", //contentNum,
        1, //unit,
        0, //type,
        1800, //price,
        null, //unitType,
        4,    // multiSellNum,
        1, //resultParam,
        null, //resultParam2,
        null, //continuous_bonus,
        null, // ui_ex,
        null, //ui_ex2
        493 //detailid
        , null, //smalldetailid
        494 //imgtype
        , 495 // iconid
        ),
        
        new ShopInfo(
        GOOD_CPT_1, //id,
        40054, //mainGoodId,
        496, //nameId,
        "SHOP_CPT", //category,
        "All", //contentNum,
        0, //unit,
        1, //type,
        0, //price,
        null, //unitType,
        6,    // multiSellNum,
        1, //resultParam,
        null, //resultParam2,
        null, //continuous_bonus,
        null, // ui_ex,
        null, //ui_ex2
        497 //detailid
        , null, //smalldetailid
        498 //imgtype
        , 499 // iconid
        ),
        
        new ShopInfo(
        GOOD_CPT_2, //id,
        40055, //mainGoodId,
        496, //nameId,
        "SHOP_CPT", //category,
        "All", //contentNum,
        0, //unit,
        1, //type,
        8000, //price,
        null, //unitType,
        6,    // multiSellNum,
        1, //resultParam,
        null, //resultParam2,
        null, //continuous_bonus,
        null, // ui_ex,
        null, //ui_ex2
        497 //detailid
        , null, //smalldetailid
        498 //imgtype
        , 499 // iconid
        ),
        
        new ShopInfo(
        GOOD_CPT_3, //id,
        40056, //mainGoodId,
        496, //nameId,
        "SHOP_CPT", //category,
        "All", //contentNum,
        0, //unit,
        1, //type,
        8000, //price,
        null, //unitType,
        6,    // multiSellNum,
        1, //resultParam,
        null, //resultParam2,
        null, //continuous_bonus,
        null, // ui_ex,
        null, //ui_ex2
        497 //detailid
        , null, //smalldetailid
        498 //imgtype
        , 499 // iconid
        ),
        
        new ShopInfo(
        GOOD_CPT_4, //id,
        40057, //mainGoodId,
        496, //nameId,
        "SHOP_CPT", //category,
        "All", //contentNum,
        0, //unit,
        1, //type,
        18000, //price,
        null, //unitType,
        6,    // multiSellNum,
        1, //resultParam,
        null, //resultParam2,
        null, //continuous_bonus,
        null, // ui_ex,
        null, //ui_ex2
        497 //detailid
        , null, //smalldetailid
        498 //imgtype
        , 499 // iconid
        ),
        
        new ShopInfo(
        GOOD_CPT_5, //id,
        40058, //mainGoodId,
        496, //nameId,
        "SHOP_CPT", //category,
        "All", //contentNum,
        0, //unit,
        1, //type,
        18000, //price,
        null, //unitType,
        6,    // multiSellNum,
        1, //resultParam,
        null, //resultParam2,
        null, //continuous_bonus,
        null, // ui_ex,
        null, //ui_ex2
        497 //detailid
        , null, //smalldetailid
        498 //imgtype
        , 499 // iconid
        ),
        
        new ShopInfo(
        GOOD_CPT_6, //id,
        40059, //mainGoodId,
        496, //nameId,
        "SHOP_CPT", //category,
        "All", //contentNum,
        0, //unit,
        1, //type,
        28000, //price,
        null, //unitType,
        6,    // multiSellNum,
        1, //resultParam,
        null, //resultParam2,
        null, //continuous_bonus,
        null, // ui_ex,
        null, //ui_ex2
        497 //detailid
        , null, //smalldetailid
        498 //imgtype
        , 499 // iconid
        ),
        
        new ShopInfo(
        GOOD_CPT_7, //id,
        40060, //mainGoodId,
        496, //nameId,
        "SHOP_CPT", //category,
        "All", //contentNum,
        0, //unit,
        1, //type,
        28000, //price,
        null, //unitType,
        6,    // multiSellNum,
        1, //resultParam,
        null, //resultParam2,
        null, //continuous_bonus,
        null, // ui_ex,
        null, //ui_ex2
        497 //detailid
        , null, //smalldetailid
        498 //imgtype
        , 499 // iconid
        ),
        
        new ShopInfo(
        GOOD_CPT_8, //id,
        40061, //mainGoodId,
        496, //nameId,
        "SHOP_CPT", //category,
        "All", //contentNum,
        0, //unit,
        1, //type,
        38000, //price,
        null, //unitType,
        6,    // multiSellNum,
        1, //resultParam,
        null, //resultParam2,
        null, //continuous_bonus,
        null, // ui_ex,
        null, //ui_ex2
        497 //detailid
        , null, //smalldetailid
        498 //imgtype
        , 499 // iconid
        ),
        
        new ShopInfo(
        GOOD_CPT_9, //id,
        40062, //mainGoodId,
        496, //nameId,
        "SHOP_CPT", //category,
        "All", //contentNum,
        0, //unit,
        1, //type,
        38000, //price,
        null, //unitType,
        6,    // multiSellNum,
        1, //resultParam,
        null, //resultParam2,
        null, //continuous_bonus,
        null, // ui_ex,
        null, //ui_ex2
        497 //detailid
        , null, //smalldetailid
        498 //imgtype
        , 499 // iconid
        ),
        
        new ShopInfo(
        GOOD_CPT_EXAM, //id,
        40063, //mainGoodId,
        496, //nameId,
        "SHOP_CPT", //category,
        "All", //contentNum,
        0, //unit,
        1, //type,
        0, //price,
        null, //unitType,
        6,    // multiSellNum,
        1, //resultParam,
        null, //resultParam2,
        null, //continuous_bonus,
        null, // ui_ex,
        null, //ui_ex2
        497 //detailid
        , null, //smalldetailid
        498 //imgtype
        , 499 // iconid
        ),
        
        new ShopInfo(
        GOOD_TKT_RANK1, //id,
        40064, //mainGoodId,
        500, //nameId,
        "SHOP_TKT", //category,
        "All", //contentNum,
        1, //unit,
        1, //type,
        2800, //price,
        null, //unitType,
        7,    // multiSellNum,
        1, //resultParam,
        null, //resultParam2,
        null, //continuous_bonus,
        null, // ui_ex,
        null, //ui_ex2
        501 //detailid
        , null, //smalldetailid
        502 //imgtype
        , 503 // iconid
        ),
        
        new ShopInfo(
        GOOD_TKT_RANK2, //id,
        40065, //mainGoodId,
        500, //nameId,
        "SHOP_TKT", //category,
        "All", //contentNum,
        1, //unit,
        1, //type,
        2800, //price,
        null, //unitType,
        7,    // multiSellNum,
        1, //resultParam,
        null, //resultParam2,
        null, //continuous_bonus,
        null, // ui_ex,
        null, //ui_ex2
        501 //detailid
        , null, //smalldetailid
        502 //imgtype
        , 503 // iconid
        ),
        
        new ShopInfo(
        GOOD_TKT_RANK3, //id,
        40066, //mainGoodId,
        500, //nameId,
        "SHOP_TKT", //category,
        "All", //contentNum,
        1, //unit,
        1, //type,
        3800, //price,
        null, //unitType,
        7,    // multiSellNum,
        1, //resultParam,
        null, //resultParam2,
        null, //continuous_bonus,
        null, // ui_ex,
        null, //ui_ex2
        501 //detailid
        , null, //smalldetailid
        502 //imgtype
        , 503 // iconid
        ),
        
        new ShopInfo(
        GOOD_TKT_RANK4, //id,
        40067, //mainGoodId,
        500, //nameId,
        "SHOP_TKT", //category,
        "All", //contentNum,
        1, //unit,
        1, //type,
        3800, //price,
        null, //unitType,
        7,    // multiSellNum,
        1, //resultParam,
        null, //resultParam2,
        null, //continuous_bonus,
        null, // ui_ex,
        null, //ui_ex2
        501 //detailid
        , null, //smalldetailid
        502 //imgtype
        , 503 // iconid
        ),
        
        new ShopInfo(
        GOOD_TKT_RANK5, //id,
        40068, //mainGoodId,
        500, //nameId,
        "SHOP_TKT", //category,
        "All", //contentNum,
        1, //unit,
        1, //type,
        4800, //price,
        null, //unitType,
        7,    // multiSellNum,
        1, //resultParam,
        null, //resultParam2,
        null, //continuous_bonus,
        null, // ui_ex,
        null, //ui_ex2
        501 //detailid
        , null, //smalldetailid
        502 //imgtype
        , 503 // iconid
        ),
        
        new ShopInfo(
        GOOD_TKT_RANK6, //id,
        40069, //mainGoodId,
        500, //nameId,
        "SHOP_TKT", //category,
        "All", //contentNum,
        1, //unit,
        1, //type,
        4800, //price,
        null, //unitType,
        7,    // multiSellNum,
        1, //resultParam,
        null, //resultParam2,
        null, //continuous_bonus,
        null, // ui_ex,
        null, //ui_ex2
        501 //detailid
        , null, //smalldetailid
        502 //imgtype
        , 503 // iconid
        ),
        
        new ShopInfo(
        GOOD_TKT_RANK7, //id,
        40070, //mainGoodId,
        500, //nameId,
        "SHOP_TKT", //category,
        "All", //contentNum,
        1, //unit,
        1, //type,
        4800, //price,
        null, //unitType,
        7,    // multiSellNum,
        1, //resultParam,
        null, //resultParam2,
        null, //continuous_bonus,
        null, // ui_ex,
        null, //ui_ex2
        501 //detailid
        , null, //smalldetailid
        502 //imgtype
        , 503 // iconid
        ),
        
        new ShopInfo(
        GOOD_TKT_RANK8, //id,
        40071, //mainGoodId,
        500, //nameId,
        "SHOP_TKT", //category,
        "All", //contentNum,
        1, //unit,
        1, //type,
        4800, //price,
        null, //unitType,
        7,    // multiSellNum,
        1, //resultParam,
        null, //resultParam2,
        null, //continuous_bonus,
        null, // ui_ex,
        null, //ui_ex2
        501 //detailid
        , null, //smalldetailid
        502 //imgtype
        , 503 // iconid
        ),
        
        new ShopInfo(
        GOOD_TKT_RANK9, //id,
        40072, //mainGoodId,
        500, //nameId,
        "SHOP_TKT", //category,
        "All", //contentNum,
        1, //unit,
        1, //type,
        4800, //price,
        null, //unitType,
        7,    // multiSellNum,
        1, //resultParam,
        null, //resultParam2,
        null, //continuous_bonus,
        null, // ui_ex,
        null, //ui_ex2
        501 //detailid
        , null, //smalldetailid
        502 //imgtype
        , 503 // iconid
        ),
        
        new ShopInfo(
        GOOD_TKT_FREE, //id,
        40073, //mainGoodId,
        504, //nameId,
        "SHOP_TKT", //category,
        "All", //contentNum,
        1, //unit,
        1, //type,
        0, //price,
        null, //unitType,
        7,    // multiSellNum,
        1, //resultParam,
        null, //resultParam2,
        null, //continuous_bonus,
        null, // ui_ex,
        null, //ui_ex2
        504 //detailid
        , null, //smalldetailid
        504 //imgtype
        , 525 // iconid
        ),
        
        new ShopInfo(
        GOOD_GIFT_1, //id,
        40074, //mainGoodId,
        516, //nameId,
        "SHOP_GIFT", //category,
        "All", //contentNum,
        0, //unit,
        0, //type,
        1800, //price,
        4.5f, //unitType,
        1,    // multiSellNum,
        100000, //resultParam,
        3, //resultParam2,
        150, //continuous_bonus,
        null, // ui_ex,
        null, //ui_ex2
        518 //detailid
        , null, //smalldetailid
        504 //imgtype
        , 525 // iconid
        ),
        
        new ShopInfo(
        GOOD_GIFT_2, //id,
        40075, //mainGoodId,
        517, //nameId,
        "SHOP_GIFT", //category,
        "All", //contentNum,
        1, //unit,
        0, //type,
        900, //price,
        5f, //unitType,
        1,    // multiSellNum,
        100000, //resultParam,
        3, //resultParam2,
        GOOD_PNT_3, //continuous_bonus,
        null, // ui_ex,
        null, //ui_ex2
        519 //detailid
        , null, //smalldetailid
        504 //imgtype
        , 525 // iconid
        ),
        
        new ShopInfo(
        _ID_MAX, //id,
        40076, //mainGoodId,
        459, //nameId,
        "SHOP_HIDE", //category,
        "All", //contentNum,
        1, //unit,
        0, //type,
        3000, //price,
        6f, //unitType,
        1,    // multiSellNum,
        500000, //resultParam,
        null, //resultParam2,
        null, //continuous_bonus,
        null, // ui_ex,
        null, //ui_ex2
        460 //detailid
        , null, //smalldetailid
        461 //imgtype
        , 462 // iconid
        )
    };
}
