/// <summary>
/// Holds a fixed catalogue of 75 shop rows as a static ShopInfo array, plus an int constant naming
/// each slot. Each row passes its own constant as the first argument and sits at that same
/// position, so callers read a row with datas[GOOD_...]. Rows are grouped by the string key in the
/// fourth argument: SHOP_COIN, SHOP_N2O, SHOP_CAR, SHOP_TRYCAR, SHOP_URD, SHOP_PNT, SHOP_CPT,
/// SHOP_TKT and SHOP_GIFT. Several rows also pass GOOD_ constants as plain numeric arguments, so
/// the constants' values feed both indexing and row data.
/// </summary>
public class ShopInfoCTData
{
	/// <summary>
	/// SHOP_COIN group, indices 0 to 2. The second argument on these rows is 40001 to 40003, which
	/// matches 40001 plus the index. That pattern holds for most rows but not all, so read that
	/// value from the row rather than computing it from the index. The first row passes null as the
	/// ninth argument, while the other two pass 8 and 6.
	/// </summary>
	public const int GOOD_COIN_1 = 0;
	public const int GOOD_COIN_2 = 1;
	public const int GOOD_COIN_3 = 2;
	/// <summary>
	/// SHOP_N2O group, indices 3 to 5. The eleventh argument of these rows is GOOD_ASTNV8 (10),
	/// GOOD_PNT_3 (50) and a literal 75. Renumbering either of those constants therefore also
	/// changes the N2O rows, not only the car and PNT slots.
	/// </summary>
	public const int GOOD_N2O_1 = 3;
	public const int GOOD_N2O_2 = 4;
	public const int GOOD_N2O_3 = 5;
	/// <summary>
	/// SHOP_CAR group, indices 6 to 21. Its rows pass 0 as the sixth argument, and 1 as the seventh
	/// except for the GOOD_PSCH911 row. Their eleventh argument counts 0 through 9 as literals,
	/// then continues 10 to 15 through GOOD_ASTNV8 to GOOD_MCLARENP1. For example, the
	/// GOOD_LAMBOVEN row passes GOOD_ASTNV8, which is 10.
	/// </summary>
	public const int GOOD_CAMARO = 6;
	public const int GOOD_TESLA = 7;
	/// <summary>
	/// The GOOD_PSCH911 row differs from its group: it passes 0 as the seventh argument and 800 as
	/// the eighth, where neighbouring car rows pass 1 and values from 28000 upward.
	/// </summary>
	public const int GOOD_PSCH911 = 8;
	public const int GOOD_AUDIR8 = 9;
	/// <summary>
	/// GOOD_ASTNV8 (10) and GOOD_MSRT (11) carry second arguments 40012 and 40011. That is the
	/// reverse of the 40001-plus-index pattern, so the second column does not follow array order
	/// here.
	/// </summary>
	public const int GOOD_ASTNV8 = 10;
	public const int GOOD_MSRT = 11;
	public const int GOOD_BENZSLS = 12;
	/// <summary>
	/// From GOOD_FERRARILA to GOOD_LAMBOVEN (13 to 16), the second arguments are 40017, 40014,
	/// 40015 and 40016. GOOD_FERRARILA's row holds what index 16 would give under the
	/// 40001-plus-index pattern, and the next three are each shifted down by one. The pattern
	/// resumes at GOOD_PAGANI, whose row has 40018.
	/// </summary>
	public const int GOOD_FERRARILA = 13;
	public const int GOOD_LAMBO750 = 14;
	public const int GOOD_MCLARENP1 = 15;
	/// <summary>
	/// The value 16 is also the offset between each car and its SHOP_TRYCAR twin. GOOD_TRY_CAMARO
	/// is 22 = GOOD_CAMARO 6 + 16, and GOOD_TRY_SHELBY is 37 = GOOD_SHELBY 21 + 16.
	/// </summary>
	public const int GOOD_LAMBOVEN = 16;
	public const int GOOD_PAGANI = 17;
	public const int GOOD_KONEI = 18;
	public const int GOOD_BUGATTI = 19;
	public const int GOOD_LYKAN = 20;
	public const int GOOD_SHELBY = 21;
	/// <summary>
	/// SHOP_TRYCAR group, indices 22 to 37, listed in the same car order as SHOP_CAR. Each row
	/// passes the same eleventh argument as its twin, including GOOD_ASTNV8 to GOOD_MCLARENP1 for
	/// the last six. Unlike the SHOP_CAR rows, these pass 1 as the sixth argument, and their eighth
	/// argument stays between 0 and 28000.
	/// </summary>
	public const int GOOD_TRY_CAMARO = 22;
	public const int GOOD_TRY_TESLA = 23;
	public const int GOOD_TRY_PSCH911 = 24;
	public const int GOOD_TRY_AUDIR8 = 25;
	/// <summary>
	/// GOOD_TRY_ASTNV8 (26) and GOOD_TRY_MSRT (27) carry 40028 and 40027. GOOD_TRY_FERRARILA to
	/// GOOD_TRY_LAMBOVEN (29 to 32) carry 40033, 40030, 40031 and 40032. This repeats the same
	/// second-column ordering seen in the SHOP_CAR rows.
	/// </summary>
	public const int GOOD_TRY_ASTNV8 = 26;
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
	/// SHOP_URD group, indices 38 to 46, starting with GOOD_RUD_0. Every row passes 5 as the tenth
	/// argument and 1 as the eleventh. Only the GOOD_RUD_0 row passes 0 as the eighth argument; the
	/// others pass 500 to 10000.
	/// </summary>
	public const int GOOD_RUD_0 = 38;
	public const int GOOD_URD_S13 = 39;
	/// <summary>
	/// GOOD_URD_S45 (40) is also passed as a plain value, the thirteenth argument of the
	/// GOOD_GIFT_2 row.
	/// </summary>
	public const int GOOD_URD_S45 = 40;
	public const int GOOD_URD_A13 = 41;
	public const int GOOD_URD_A45 = 42;
	public const int GOOD_URD_B13 = 43;
	public const int GOOD_URD_B45 = 44;
	public const int GOOD_URD_C13 = 45;
	public const int GOOD_URD_C45 = 46;
	/// <summary>
	/// SHOP_PNT group, indices 47 to 52. GOOD_PNT_2 to GOOD_PNT_4 pass 0 as the seventh argument;
	/// the other three pass 1.
	/// </summary>
	public const int GOOD_PNT_0 = 47;
	public const int GOOD_PNT_1 = 48;
	public const int GOOD_PNT_2 = 49;
	/// <summary>
	/// GOOD_PNT_3 (50) is reused as a value: as the eleventh argument of the GOOD_N2O_2 row and the
	/// thirteenth of the GOOD_GIFT_1 row.
	/// </summary>
	public const int GOOD_PNT_3 = 50;
	public const int GOOD_PNT_4 = 51;
	/// <summary>
	/// The GOOD_PNT_ALL row has its own numeric columns, 492 to 495, where the other SHOP_PNT rows
	/// pass 488 to 491.
	/// </summary>
	public const int GOOD_PNT_ALL = 52;
	/// <summary>
	/// SHOP_CPT group, indices 53 to 62. These rows pass 0 as the sixth argument and 6 as the
	/// tenth. The eighth argument climbs in pairs from 8000 to 38000; the first row and
	/// GOOD_CPT_EXAM pass 0.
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
	/// <summary>
	/// GOOD_CPT_EXAM (62) closes the SHOP_CPT group. Its row matches GOOD_CPT_1's pattern, with 0
	/// as the eighth argument.
	/// </summary>
	public const int GOOD_CPT_EXAM = 62;
	/// <summary>
	/// SHOP_TKT group, indices 63 to 72. Every row passes 7 as the tenth argument, and the eighth
	/// argument runs 2800, 3800 and then 4800 for ranks 5 to 9.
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
	/// <summary>
	/// The GOOD_TKT_FREE row uses 504 as its third, sixteenth and eighteenth arguments and 525 as
	/// its last. Its eighth argument is 0, while the rank tickets pass 2800 to 4800.
	/// </summary>
	public const int GOOD_TKT_FREE = 72;
	/// <summary>
	/// SHOP_GIFT group, indices 73 and 74. These are the only rows with non-null twelfth and
	/// thirteenth arguments: 3, plus GOOD_PNT_3 or GOOD_URD_S45 as plain numbers. GOOD_GIFT_2 is
	/// the last array element, which is why its row has no trailing comma.
	/// </summary>
	public const int GOOD_GIFT_1 = 73;
	public const int GOOD_GIFT_2 = 74;
	
	/// <summary>
	/// One past the last constant (GOOD_GIFT_2 = 74), so valid indices are 0 to 74. It also fixes
	/// the array length. C# rejects an initializer whose element count differs from the stated
	/// size, so a new good needs a new constant, this value raised by one, and a row inserted at
	/// the matching position.
	/// </summary>
	public const int _ID_MAX = 75;
	
	/// <summary>
	/// Position in this array equals the GOOD_ constant passed as the row's first argument. For
	/// example, datas[GOOD_TESLA] is datas[7], the row built with GOOD_TESLA. Indexing with _ID_MAX
	/// or any value outside 0 to 74 throws IndexOutOfRangeException. The readonly modifier stops
	/// the field from being reassigned, but individual elements can still be replaced at run time.
	/// </summary>
	public static readonly ShopInfo[] datas = new ShopInfo[_ID_MAX]{
	new ShopInfo(GOOD_COIN_1		, 40001	, 459	, "SHOP_COIN"	, "All"	, 1	, 0	, 400			, null	, 1	, 40000 	  , null           , null       , null       , null       , 460, null     , 461         , 462        ),
	new ShopInfo(GOOD_COIN_2		, 40002	, 459	, "SHOP_COIN"	, "All"	, 1	, 0	, 600			, 8		, 1	, 75000 	  , null	       , null       , null       , null       , 460, null     , 461         , 462        ),
	new ShopInfo(GOOD_COIN_3			, 40003	, 459	, "SHOP_COIN"	, "All"	, 1	, 0	, 900			, 6		, 1	, 150000	  , null	       , null       , null       , null       , 460, null     , 461         , 462        ),
	new ShopInfo(GOOD_N2O_1			, 40004	, 463	, "SHOP_N2O"	, "All"	, 1	, 0	, 200			, null	, 3	, GOOD_ASTNV8 , null		   , null		, null		, null		 , 464, null     , 465         , 466        ),
	new ShopInfo(GOOD_N2O_2			, 40005	, 463	, "SHOP_N2O" 	, "All"	, 1	, 0	, 800			, 8		, 3	, GOOD_PNT_3	  , null		   , null		, null 		, null		 , 464, null     , 465         , 466        ),
	new ShopInfo(GOOD_N2O_3			, 40006	, 463	, "SHOP_N2O"	, "All"	, 1	, 0	, 900			, 6		, 3	, 75         , null		   , null		, null		, null		 , 464, null     , 465         , 466        ),
//CAR 정식

	new ShopInfo(GOOD_CAMARO		, 40007	, 467	, "SHOP_CAR"	, "All"	, 0	, 1	, 0				, null	, 1	, 0	 		   , null	             , null		 , null		 , null		  , 468, null     , 469         , 470        ),
	new ShopInfo(GOOD_TESLA		 	, 40008	, 467	, "SHOP_CAR"	, "All"	, 0	, 1	, 28000	 		, null  , 2	, 1	  , null		,	null 	,	null 	, null		 , 468, null     , 469         , 470        ),
	new ShopInfo(GOOD_PSCH911 		, 40009	, 467	, "SHOP_CAR"	, "All"	, 0	, 0	, 800			, null 	, 2	, 2	 		  , null		,	null 	,	null 	, null		 , 468, null     , 469         , 470        ),
	new ShopInfo(GOOD_AUDIR8		, 40010	, 467	, "SHOP_CAR"	, "All"	, 0	, 1	, 170000		, null 	, 2	,  	3	 		  , null		,	null 	,	null 	, null		 , 468, null     , 469         , 470        ),
	new ShopInfo(GOOD_ASTNV8 		, 40012	, 467	, "SHOP_CAR"	, "All"	, 0	, 1	, 190000		, null	, 2	,  	4	 		  , null		,	null 	,	null 	, null		 , 468, null     , 469         , 470        ),
	new ShopInfo(GOOD_MSRT			, 40011	, 467	, "SHOP_CAR"	, "All"	, 0	, 1	, 220000		, null 	, 2	,  	5	 		  , null		,	null 	,	null 	, null		 , 468, null     , 469         , 470        ),
	new ShopInfo(GOOD_BENZSLS		, 40013	, 467	, "SHOP_CAR"	, "All"	, 0	, 1	, 270000		, null 	, 2	,       6        , null		,	null 	,	null 	, null		 , 468, null     , 469         , 470        ),
	
	new ShopInfo(GOOD_FERRARILA		, 40017	, 467	, "SHOP_CAR" 	, "All"	, 0	, 1	, 290000		, null 	, 2	, 	 7	 		  , null		,	null 	,	null 	, null		 , 468, null     , 469         , 470        ),
	new ShopInfo(GOOD_LAMBO750		, 40014	, 467	, "SHOP_CAR"	, "All"	, 0	, 1	, 320000		, null 	, 2	, 	 8	 		  , null		,	null 	,	null 	, null		 , 468, null     , 469         , 470        ),
	new ShopInfo(GOOD_MCLARENP1		, 40015	, 467	, "SHOP_CAR"	, "All"	, 0	, 1	, 350000		, null 	, 2	, 	 9	 		  , null		,	null 	,	null 	, null		 , 468, null     , 469         , 470        ),
	new ShopInfo(GOOD_LAMBOVEN		, 40016	, 467	, "SHOP_CAR"	, "All"	, 0	, 1	, 390000		, null 	, 2	, GOOD_ASTNV8 , null		,	null 	,	null 	, null		 , 468, null     , 469         , 470        ),
	new ShopInfo(GOOD_PAGANI		, 40018	, 467	, "SHOP_CAR"	, "All"	, 0	, 1	, 470000		, null 	, 2	, GOOD_MSRT   , null		,	null 	,	null 	, null		 , 468, null     , 469         , 470        ),
	new ShopInfo(GOOD_KONEI			, 40019	, 467	, "SHOP_CAR"	, "All"	, 0	, 1	, 490000		, null	, 2	, GOOD_BENZSLS, null		,	null 	,	null 	, null		 , 468, null     , 469         , 470        ),
	new ShopInfo(GOOD_BUGATTI		, 40020	, 467	, "SHOP_CAR"	, "All"	, 0	, 1	, 580000		, null 	, 2	, GOOD_FERRARILA, null	,	null 	,	null 	, null		 , 468, null     , 469         , 470        ),
	new ShopInfo(GOOD_LYKAN			, 40021	, 467	, "SHOP_CAR"	, "All"	, 0	, 1	, 780000		, null 	, 2	, GOOD_LAMBO750 , null	,	null 	,	null 	, null		 , 468, null     , 469         , 470        ),
	new ShopInfo(GOOD_SHELBY		, 40022	, 467	, "SHOP_CAR"	, "All"	, 0	, 1	, 880000		, null 	, 2	, GOOD_MCLARENP1 , null	,	null 	,	null 	, null		 , 468, null     , 469         , 470        ),
//CAR 체험

    new ShopInfo(GOOD_TRY_CAMARO	, 40023	, 471	, "SHOP_TRYCAR"	, "All"	, 1	, 1	, 0				, null 	, 2	, 	0 	 		  , null		,	null 	,	null 	, null		 , 472, null     , 473         , 474        ),
    new ShopInfo(GOOD_TRY_TESLA 	, 40024	, 471	, "SHOP_TRYCAR"	, "All"	, 1	, 1	, 4000			, null 	, 2	, 	1	 		  , null		,	null 	,	null 	, null		 , 472, null     , 473         , 474        ),
    new ShopInfo(GOOD_TRY_PSCH911 	, 40025	, 471	, "SHOP_TRYCAR"	, "All"	, 1	, 1	, 6000			, null 	, 2	, 	2	 		  , null		,	null 	,	null 	, null		 , 472, null     , 473         , 474        ),
    new ShopInfo(GOOD_TRY_AUDIR8	, 40026	, 471	, "SHOP_TRYCAR"	, "All"	, 1	, 1	, 8000			, null 	, 2	, 	3	 		  , null		,	null 	,	null 	, null		 , 472, null     , 473         , 474        ),
    new ShopInfo(GOOD_TRY_ASTNV8 	, 40028	, 471	, "SHOP_TRYCAR"	, "All"	, 1	, 1	, 8000			, null 	, 2	,  	4	 		  , null		,	null 	,	null 	, null		 , 472, null     , 473         , 474        ),
    new ShopInfo(GOOD_TRY_MSRT		, 40027	, 471	, "SHOP_TRYCAR"	, "All"	, 1	, 1	, 8000			, null 	, 2	,  	5	 		  , null		,	null 	,	null 	, null		 , 472, null     , 473         , 474        ),
    new ShopInfo(GOOD_TRY_BENZSLS	, 40029	, 471	, "SHOP_TRYCAR"	, "All"	, 1	, 1	, 18000			, null 	, 2	, 	6	 		  , null		,	null 	,	null 	, null		 , 472, null     , 473         , 474        ),
	
	new ShopInfo(GOOD_TRY_FERRARILA	, 40033	, 471	, "SHOP_TRYCAR"	, "All"	, 1	, 1	, 18000			, null 	, 2	, 	7	 		  , null		,	null 	,	null 	, null		 , 472, null     , 473         , 474        ),
	new ShopInfo(GOOD_TRY_LAMBO750	, 40030	, 471	, "SHOP_TRYCAR"	, "All"	, 1	, 1	, 18000			, null 	, 2	, 	8	 		  , null		,	null 	,	null 	, null		 , 472, null     , 473         , 474        ),
	new ShopInfo(GOOD_TRY_MCLARENP1	, 40031	, 471	, "SHOP_TRYCAR"	, "All"	, 1	, 1	, 18000			, null 	, 2	, 	9	 		  , null		,	null 	,	null 	, null		 , 472, null     , 473         , 474        ),
	new ShopInfo(GOOD_TRY_LAMBOVEN	, 40032	, 471	, "SHOP_TRYCAR"	, "All"	, 1	, 1	, 18000			, null 	, 2	, GOOD_ASTNV8 , null		,	null 	,	null 	, null		 , 472, null     , 473         , 474        ),
	new ShopInfo(GOOD_TRY_PAGANI	, 40034	, 471	, "SHOP_TRYCAR"	, "All"	, 1	, 1	, 28000			, null	, 2	, GOOD_MSRT   , null		,	null 	,	null 	, null		 , 472, null     , 473         , 474        ),
	new ShopInfo(GOOD_TRY_KONEI		, 40035	, 471	, "SHOP_TRYCAR"	, "All"	, 1	, 1	, 28000			, null 	, 2	, GOOD_BENZSLS, null		,	null 	,	null 	, null		 , 472, null     , 473         , 474        ),
	new ShopInfo(GOOD_TRY_BUGATTI	, 40036	, 471	, "SHOP_TRYCAR"	, "All"	, 1	, 1	, 28000			, null 	, 2	, GOOD_FERRARILA, null	,	null 	,	null 	, null		 , 472, null     , 473         , 474        ),
	new ShopInfo(GOOD_TRY_LYKAN		, 40037	, 471	, "SHOP_TRYCAR"	, "All"	, 1	, 1	, 28000			, null 	, 2	, GOOD_LAMBO750 , null	,	null 	,	null 	, null		 , 472, null     , 473         , 474        ),
	new ShopInfo(GOOD_TRY_SHELBY	, 40038	, 471	, "SHOP_TRYCAR"	, "All"	, 1	, 1	, 28000			, null 	, 2	, GOOD_MCLARENP1 , null	,	null 	,	null 	, null		 , 472, null     , 473         , 474        ),
//URD	

    new ShopInfo(GOOD_RUD_0			, 40039	, 476	, "SHOP_URD"		, "All"	, 1	, 1	, 0				, null 	, 5	, 	1 	 		  , null		,	null 	,	null 	, null		 , 477, null     , 478         , 479        ),
    new ShopInfo(GOOD_URD_S13		, 40040	, 476	, "SHOP_URD"		, "All"	, 1	, 1	, 5000			, null 	, 5	, 	1	 		  , null		,	null 	,	null 	, null		 , 477, null     , 478         , 479        ),
    new ShopInfo(GOOD_URD_S45		, 40041	, 476	, "SHOP_URD"		, "All"	, 1	, 1	, 10000			, null 	, 5	, 	1	 		  , null		,	null 	,	null 	, null		 , 477, null     , 478         , 479        ),
    new ShopInfo(GOOD_URD_A13		, 40042	, 476	, "SHOP_URD"		, "All"	, 1	, 1	, 3000			, null 	, 5	, 	1	 		  , null		,	null 	,	null 	, null		 , 477, null     , 478         , 479        ),
    new ShopInfo(GOOD_URD_A45		, 40043	, 476	, "SHOP_URD"		, "All"	, 1	, 1	, 5000			, null 	, 5	, 	1	 		  , null		,	null 	,	null 	, null		 , 477, null     , 478         , 479        ),
    new ShopInfo(GOOD_URD_B13		, 40044	, 476	, "SHOP_URD"		, "All"	, 1	, 1	, 1000			, null 	, 5	, 	1	 		  , null		,	null 	,	null 	, null		 , 477, null     , 478         , 479        ),
    new ShopInfo(GOOD_URD_B45		, 40045	, 476	, "SHOP_URD"		, "All"	, 1	, 1	, 2000			, null 	, 5	, 	1	 		  , null		,	null 	,	null 	, null		 , 477, null     , 478         , 479        ),
    new ShopInfo(GOOD_URD_C13		, 40046	, 476	, "SHOP_URD"		, "All"	, 1	, 1	, 500			, null 	, 5	, 	1 	 		  , null		,	null 	,	null 	, null		 , 477, null     , 478         , 479        ),
    new ShopInfo(GOOD_URD_C45		, 40047	, 476	, "SHOP_URD"		, "All"	, 1	, 1	, 1000			, null 	, 5	, 	1	 		  , null		,	null 	,	null 	, null		 , 477, null     , 478         , 479        ),

//PNT

    new ShopInfo(GOOD_PNT_0			, 40048	, 488	, "SHOP_PNT"		, "All"	, 1	, 1	, 0				, null 	, 4	, 	1	 		  , null		,	null 	,	null 	, null		 , 489, null     , 490         , 491        ),
    new ShopInfo(GOOD_PNT_1			, 40049	, 488	, "SHOP_PNT"		, "All"	, 1	, 1	, 18000			, null 	, 4	, 	1	 		  , null		,	null 	,	null 	, null		 , 489, null     , 490         , 491        ),
    new ShopInfo(GOOD_PNT_2			, 40050	, 488	, "SHOP_PNT"		, "All"	, 1	, 0	, 200				, null	, 4	, 	1	 		  , null		,	null 	,	null 	, null		 , 489, null     , 490         , 491        ),
    new ShopInfo(GOOD_PNT_3			, 40051	, 488	, "SHOP_PNT"		, "All"	, 1	, 0	, 600				, null 	, 4	, 	1	 		  , null		,	null 	,	null 	, null		 , 489, null     , 490         , 491        ),
    new ShopInfo(GOOD_PNT_4			, 40052	, 488	, "SHOP_PNT"		, "All"	, 1	, 0	, 800			, null 	, 4	, 	1	 		  , null		,	null 	,	null 	, null		 , 489, null     , 490         , 491        ),
    new ShopInfo(GOOD_PNT_ALL		, 40053	, 492	, "SHOP_PNT"		, "All"	, 1	, 1	, 280000		, null 	, 4	, 	1	 		  , null		,	null 	,	null 	, null		 , 493, null     , 494         , 495        ),

    new ShopInfo(GOOD_CPT_1			, 40054	, 496	, "SHOP_CPT"		, "All"	, 0	, 1	, 0				, null	, 6	, 	1	 		  , null		,	null 	,	null 	, null		 , 497, null     , 498         , 499        ),
    new ShopInfo(GOOD_CPT_2			, 40055	, 496	, "SHOP_CPT"		, "All"	, 0	, 1	, 8000			, null 	, 6	, 	1	 		  , null		,	null 	,	null 	, null		 , 497, null     , 498         , 499        ),
    new ShopInfo(GOOD_CPT_3			, 40056	, 496	, "SHOP_CPT"		, "All"	, 0	, 1	, 8000			, null 	, 6	, 	1	 		  , null		,	null 	,	null 	, null		 , 497, null     , 498         , 499        ),
    new ShopInfo(GOOD_CPT_4			, 40057	, 496	, "SHOP_CPT"		, "All"	, 0	, 1	, 18000			, null 	, 6	, 	1	 		  , null		,	null 	,	null 	, null		 , 497, null     , 498         , 499        ),
    new ShopInfo(GOOD_CPT_5			, 40058	, 496	, "SHOP_CPT"		, "All"	, 0	, 1	, 18000			, null 	, 6	, 	1	 		  , null		,	null 	,	null 	, null		 , 497, null     , 498         , 499        ),
    new ShopInfo(GOOD_CPT_6			, 40059	, 496	, "SHOP_CPT"		, "All"	, 0	, 1	, 28000			, null 	, 6	, 	1	 		  , null		,	null 	,	null 	, null		 , 497, null     , 498         , 499        ),
    new ShopInfo(GOOD_CPT_7			, 40060	, 496	, "SHOP_CPT"		, "All"	, 0	, 1	, 28000			, null 	, 6	, 	1	 		  , null		,	null 	,	null 	, null		 , 497, null     , 498         , 499        ),
    new ShopInfo(GOOD_CPT_8			, 40061	, 496	, "SHOP_CPT"		, "All"	, 0	, 1	, 38000			, null 	, 6	, 	1	 		  , null		,	null 	,	null 	, null		 , 497, null     , 498         , 499        ),
    new ShopInfo(GOOD_CPT_9			, 40062	, 496	, "SHOP_CPT"		, "All"	, 0	, 1	, 38000			, null 	, 6	, 	1	 		  , null		,	null 	,	null 	, null		 , 497, null     , 498         , 499        ),
    new ShopInfo(GOOD_CPT_EXAM		, 40063	, 496	, "SHOP_CPT"		, "All"	, 0	, 1	, 0				, null	, 6	, 	1	 		  , null		,	null 	,	null 	, null		 , 497, null     , 498         , 499        ),
//티켓

    new ShopInfo(GOOD_TKT_RANK1		, 40064	, 500	, "SHOP_TKT"		, "All"	, 1	, 1	, 2800			, null 	, 7	, 	1	 		  , null		,	null 	,	null 	, null		 , 501, null     , 502         , 503        ),
    new ShopInfo(GOOD_TKT_RANK2		, 40065	, 500	, "SHOP_TKT"		, "All"	, 1	, 1	, 2800			, null 	, 7	, 	1	 		  , null		,	null 	,	null 	, null		 , 501, null     , 502         , 503        ),
    new ShopInfo(GOOD_TKT_RANK3		, 40066	, 500	, "SHOP_TKT"		, "All"	, 1	, 1	, 3800			, null 	, 7	, 	1	 		  , null		,	null 	,	null 	, null		 , 501, null     , 502         , 503        ),
    new ShopInfo(GOOD_TKT_RANK4		, 40067	, 500	, "SHOP_TKT"		, "All"	, 1	, 1	, 3800			, null 	, 7	, 	1	 		  , null		,	null 	,	null 	, null		 , 501, null     , 502         , 503        ),
    new ShopInfo(GOOD_TKT_RANK5		, 40068	, 500	, "SHOP_TKT"		, "All"	, 1	, 1	, 4800			, null 	, 7	, 	1	 		  , null		,	null 	,	null 	, null		 , 501, null     , 502         , 503        ),
    new ShopInfo(GOOD_TKT_RANK6		, 40069	, 500	, "SHOP_TKT"		, "All"	, 1	, 1	, 4800			, null 	, 7	, 	1	 		  , null		,	null 	,	null 	, null		 , 501, null     , 502         , 503        ),
    new ShopInfo(GOOD_TKT_RANK7		, 40070	, 500	, "SHOP_TKT"		, "All"	, 1	, 1	, 4800			, null 	, 7	, 	1	 		  , null		,	null 	,	null 	, null		 , 501, null     , 502         , 503        ),
    new ShopInfo(GOOD_TKT_RANK8		, 40071	, 500	, "SHOP_TKT"		, "All"	, 1	, 1	, 4800			, null 	, 7	, 	1	 		  , null		,	null 	,	null 	, null		 , 501, null     , 502         , 503        ),
    new ShopInfo(GOOD_TKT_RANK9		, 40072	, 500	, "SHOP_TKT"		, "All"	, 1	, 1	, 4800			, null 	, 7	, 	1	 		  , null		,	null 	,	null 	, null		 , 501, null     , 502         , 503        ),
    new ShopInfo(GOOD_TKT_FREE		, 40073	, 504	, "SHOP_TKT"		, "All"	, 1	, 1	, 0				, null 	, 7	, 	1	 		  , null		,	null 	,	null 	, null		 , 504, null     , 504         , 525        ),

	new ShopInfo(GOOD_GIFT_1		, 40074	, 516	, "SHOP_GIFT"		, "All"	, 0	, 0	, 800			, 4		, 1	, 	100000		  , 3               ,GOOD_PNT_3		,	null 	, null		 , 518, null     , 504         , 525        ),
	new ShopInfo(GOOD_GIFT_2		, 40075	, 517	, "SHOP_GIFT"		, "All"	, 1	, 0	, 900			, 5		, 1	, 	100000 		  , 3               ,GOOD_URD_S45		,	null 	, null		 , 519, null     , 504         , 525        )
	
	
	};

}
