using UnityEngine;
using Pain;

/// <summary>
/// Static shop catalogue. Each GOOD_ constant is both an item's identity and its slot in datas, so
/// a constant and the entry stored under it must always agree. The table is built once and read
/// through datas.
/// </summary>
public class ShopInfoINData
{
	/// <summary>
	/// Indices run densely from 0 to 75 with no gaps, and the static constructor fills every one of
	/// them. A skipped index would leave a null slot in datas. Because these are const, callers get
	/// the number inlined at compile time, and reading one never runs the static constructor.
	/// </summary>
	public const int GOOD_COIN_1 = 0;
	/// <summary>
	/// Several entries below also pass these constants as plain numbers in their price and value
	/// positions. For example, GOOD_CPT_8 (60) is the oldPrice of GOOD_COIN_1 and GOOD_TRY_LAMBO750
	/// (30) is that of GOOD_N2O_1. Renumbering a constant therefore changes those entries as well.
	/// </summary>
	public const int GOOD_COIN_2 = 1;
	public const int GOOD_COIN_3 = 2;
	/// <summary>
	/// N2O block, indices 3 to 5. Its entries share locName 463, tex "SHOP_N2O" and flag 3.
	/// </summary>
	public const int GOOD_N2O_1 = 3;
	public const int GOOD_N2O_2 = 4;
	public const int GOOD_N2O_3 = 5;
	/// <summary>
	/// Car block, 16 items from 6 to 21. Each car's valueInt counts up from 0 in this order, so it
	/// equals its index minus GOOD_CAMARO. For example, GOOD_TESLA (7) has 1, and GOOD_SHELBY (21)
	/// has GOOD_MCLARENP1, which is 15. Inserting or reordering a car shifts that sequence and the
	/// GOOD_TRY_ block with it.
	/// </summary>
	public const int GOOD_CAMARO = 6;
	public const int GOOD_TESLA = 7;
	public const int GOOD_PSCH911 = 8;
	public const int GOOD_AUDIR8 = 9;
	public const int GOOD_ASTNV8 = 10;
	public const int GOOD_MSRT = 11;
	public const int GOOD_BENZSLS = 12;
	public const int GOOD_FERRARILA = 13;
	public const int GOOD_LAMBO750 = 14;
	public const int GOOD_MCLARENP1 = 15;
	public const int GOOD_LAMBOVEN = 16;
	public const int GOOD_PAGANI = 17;
	public const int GOOD_KONEI = 18;
	public const int GOOD_BUGATTI = 19;
	public const int GOOD_LYKAN = 20;
	public const int GOOD_SHELBY = 21;
	/// <summary>
	/// The GOOD_TRY_ block mirrors the car block in the same order, offset by 16. GOOD_TRY_CAMARO
	/// is 6 + 16 = 22 and GOOD_TRY_SHELBY is 21 + 16 = 37. Each try entry carries the same valueInt
	/// as its car, 0 to 15. Adding a car therefore means adding its try twin at the matching
	/// position and renumbering everything after both.
	/// </summary>
	public const int GOOD_TRY_CAMARO = 22;
	public const int GOOD_TRY_TESLA = 23;
	public const int GOOD_TRY_PSCH911 = 24;
	public const int GOOD_TRY_AUDIR8 = 25;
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
	/// Indices 38 to 46 form one block. Every entry in it shares locName 476, tex "SHOP_URD", flag
	/// 5 and valueInt 1, and the block differs only in id and oldPrice.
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
	/// Paint block, 47 to 52. GOOD_PNT_ALL is the odd one out, with its own locName 492, texts 493
	/// to 495 and day 0, while GOOD_PNT_0 to GOOD_PNT_4 share 488 to 491 and day 1.
	/// </summary>
	public const int GOOD_PNT_0 = 47;
	public const int GOOD_PNT_1 = 48;
	public const int GOOD_PNT_2 = 49;
	public const int GOOD_PNT_3 = 50;
	public const int GOOD_PNT_4 = 51;
	public const int GOOD_PNT_ALL = 52;
	/// <summary>
	/// Block 53 to 62, all with flag 6 and currencyTypeFlag 0. GOOD_CPT_8's value of 60 doubles as
	/// the oldPrice of GOOD_COIN_1, so moving it changes that price.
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
	/// Ticket block, 63 to 72, all with flag 7. GOOD_TKT_FREE uses locName 504 and closing texts
	/// 504, 504, 525, and the gift entries reuse 504 and 525.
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
	/// The two gifts are the only entries that fill the first pair of optional arguments. They pass
	/// 3 together with the numeric value of another constant: GOOD_PNT_3 (50) for the first gift
	/// and GOOD_LYKAN (20) for the second.
	/// </summary>
	public const int GOOD_GIFT_1 = 73;
	public const int GOOD_GIFT_2 = 74;
	/// <summary>
	/// Placed after the gifts rather than beside the other coins, which leaves indices 3 to 74
	/// unchanged. Inserting it at 3 would shift every later constant and every value borrowed from
	/// them. It is the only coin entry with tex "SHOP_HIDE".
	/// </summary>
	public const int GOOD_COIN_4 = 75;
	/// <summary>
	/// Not an item. It is one more than the largest index (75 + 1 = 76) and sets the length of
	/// datas. Adding a good means raising it. Otherwise the new tempdatas assignment throws
	/// IndexOutOfRangeException inside the static constructor. That surfaces as
	/// TypeInitializationException, and the class stays unusable from then on.
	/// </summary>
	public const int _ID_MAX = 76;

	/// <summary>
	/// Instances carry no state, since everything lives in the static table.
	/// </summary>
	public ShopInfoINData()
	{
	}

	/// <summary>
	/// Indexed by the GOOD_ constants, length _ID_MAX. readonly fixes only which array datas refers
	/// to. Its slots and the ShopInfo objects in them can still be assigned, so the table stays as
	/// built only while no code writes into it.
	/// </summary>
	public static readonly ShopInfo[] datas;

	/// <summary>
	/// Runs once per application domain, before the first read of datas or the first instance is
	/// created. If any entry's construction throws, every later access to the class throws
	/// TypeInitializationException.
	/// </summary>
	static ShopInfoINData()
	{
		// Built in a local and published at the end, so datas is assigned only after every slot
		// has been filled.
		ShopInfo[] tempdatas = new ShopInfo[_ID_MAX];

///////////////////////////////////////////////
		tempdatas [GOOD_COIN_1] = new ShopInfo (
			GOOD_COIN_1,
			40001,
			459,  // locName
			"SHOP_COIN",  // tex
			"All", // Platforms
			1,  // currencyTypeFlag
			0,  // day
			GOOD_CPT_8, // oldPrice
			null, // price
			1, // flag
			40000, // valueInt
			null, null,
			null, null,
			460, null, 461, 462);

///////////////////////////////////////////////
		tempdatas [GOOD_COIN_2] = new ShopInfo (
			GOOD_COIN_2,
			40002,
			459,  // locName
			"SHOP_COIN",  // tex
			"All",
			1,
			0,  // day
			240, // oldPrice
			8, // price
			1, // flag
			200000, // valueInt
			null, null,
			null, null,
			460, null, 461, 462);

///////////////////////////////////////////////
		tempdatas [GOOD_COIN_3] = new ShopInfo (
			GOOD_COIN_3,
			40003,
			459, //locName
			"SHOP_COIN", // tex
			"All",
			1,
			0, // day
			900, // oldPrice
			6, // price
			1, // flag
			1000000, // valueInt
			null, null,
			null, null,
			460, null, 461, 462);

///////////////////////////////////////////////
		tempdatas [GOOD_N2O_1] = new ShopInfo (
			GOOD_N2O_1,
			40004,
			463,  // locName
			"SHOP_N2O",  // tex
			"All",
			1,
			0, // day
			GOOD_TRY_LAMBO750, // oldPrice
			null, // Price
			3, // flag
			GOOD_ASTNV8, // valueInt
			null, null,
			null, null,
			464, null, 465, 466);

///////////////////////////////////////////////
		tempdatas [GOOD_N2O_2] = new ShopInfo (
			GOOD_N2O_2,
			40005,
			463, // locName
			"SHOP_N2O",  // tex
			"All",
			1,
			0, // day
			120, // oldPrice
			8, // price
			3, // flag
			GOOD_PNT_3, // valueInt
			null, null,
			null, null,
			464, null, 465, 466);

///////////////////////////////////////////////
		tempdatas[GOOD_N2O_3] = new ShopInfo (
			GOOD_N2O_3,
			40006,
			463,  // locName
			"SHOP_N2O",  // tex
			"All",
			1,
			0, // day
			900, // oldPrice
			6, // price
			3, // flag
			500, // valueInt
			null, null,
			null, null,
			464, null, 465, 466);

///////////////////////////////////////////////
		tempdatas[GOOD_CAMARO] = new ShopInfo (
			GOOD_CAMARO,
			40007,
			467,   // locName
			"SHOP_CAR",  // tex
			"All",
			0,
			1, // day
			0, // oldPrice
			null, // price
			1, // flag
			0, // valueInt
			null, null,
			null, null,
			468, null, 469, 470);

///////////////////////////////////////////////
		tempdatas[GOOD_TESLA] = new ShopInfo(
			GOOD_TESLA,
			40008,			
			467,
			"SHOP_CAR",  // tex
			"All",
			0,
			1,
			28000,
			null, // price
			2, // flag
			1, // valueInt
			null, null,
			null, null,
			468, null, 469, 470);

///////////////////////////////////////////////
		tempdatas[GOOD_PSCH911] = new ShopInfo(
			GOOD_PSCH911,
			40009,
			467,
			"SHOP_CAR",  // tex
			"All",
			0,
			0, // day
			120, // oldPrice
			null, // price
			2, // flag
			2, // valueInt
			null, null,
			null, null,
			468, null, 469, 470);

///////////////////////////////////////////////
		tempdatas[GOOD_AUDIR8] = new ShopInfo (
			GOOD_AUDIR8,
			40010,
			467,
			"SHOP_CAR",  // tex
			"All",
			0,
			1,
			128000,
			null, // price
			2, // flag
			3, // valueInt
			null, null,
			null, null,
			468, null, 469, 470);

///////////////////////////////////////////////
		tempdatas[GOOD_ASTNV8] = new ShopInfo (
			GOOD_ASTNV8,
			40012,
			467,
			"SHOP_CAR",  // tex
			"All",
			0,
			0, // day
			180, // oldPrice
			null, // price
			2, // flag
			4, // valueInt
			null, null,
			null, null,
			468, null, 469, 470);

///////////////////////////////////////////////
		tempdatas[GOOD_MSRT] = new ShopInfo (
			GOOD_MSRT,
			40011,
			467,
			"SHOP_CAR",  // tex
			"All",
			0,
			0, // day
			220, // oldPrice
			null, // price
			2, // flag
			5, // valueInt
			null, null,
			null, null,
			468, null, 469, 470);

///////////////////////////////////////////////
		tempdatas[GOOD_BENZSLS] = new ShopInfo (
			GOOD_BENZSLS,
			40013,
			467,
			"SHOP_CAR",  // tex
			"All",
			0,
			1,
			198000,
			null, // price
			2, // flag
			6, // valueInt
			null, null,
			null, null,
			468, null, 469, 470);

///////////////////////////////////////////////
		tempdatas[GOOD_FERRARILA] = new ShopInfo (
							GOOD_FERRARILA,
							40017,
							467,
							"SHOP_CAR",  // tex
							"All",
							0,
							0, // day
							280, // oldPrice
							null, // price
							2, // flag
							7, // valueInt
							null, null,
			null, null,
			468, null, 469, 470);

///////////////////////////////////////////////
		tempdatas[GOOD_LAMBO750] = new ShopInfo (
			GOOD_LAMBO750,
			40014,
			467,
			"SHOP_CAR",  // tex
			"All",
			0,
			0, // day
			300, // oldPrice
			null, // price
			2, // flag
			8, // valueInt
			null, null,
			null, null,
			468, null, 469, 470);

///////////////////////////////////////////////
		tempdatas[GOOD_MCLARENP1] = new ShopInfo (
			GOOD_MCLARENP1,
			40015,
			467, // locName
			"SHOP_CAR",  // tex
			"All", // Platforms
			0, // currencyTypeFlag
			0, // day
			340, // oldPrice
			null, // price
			2, // flag
			9, // valueInt
			null, null,
			null, null,
			468, null, 469, 470);

///////////////////////////////////////////////
		tempdatas[GOOD_LAMBOVEN] = new ShopInfo (
			GOOD_LAMBOVEN,
			40016,
			467,  //locName
			"SHOP_CAR",  // tex
			"All", // Platforms
			0, // currencyTypeFlag
			0, // day
			360,  // oldPrice
			null, // price
			2,  // flag
			GOOD_ASTNV8, // valueInt
			null, null,
			null, null,
			468, null, 469, 470);

///////////////////////////////////////////////
		tempdatas[GOOD_PAGANI] = new ShopInfo (
			GOOD_PAGANI,
			40018,
			467, // locName
			"SHOP_CAR",  // tex
			"All", // Platforms
			0, // currencyTypeFlag
			0, // day
			400, // oldPrice
			null, // price
			2, // flag
			GOOD_MSRT, // valueInt
			null, null,
			null, null,
			468, null, 469, 470);

///////////////////////////////////////////////
		tempdatas[GOOD_KONEI] = new ShopInfo (
			GOOD_KONEI,
			40019,
			467,  //locName
			"SHOP_CAR",  // tex
			"All", // Platforms
			0, // currencyTypeFlag
			0, // day
			500, // oldPrice
			null, // price
			2, // flag
			GOOD_BENZSLS, // valueInt
			null, null,
			null, null,
			468, null, 469, 470);

///////////////////////////////////////////////
		tempdatas[GOOD_BUGATTI] = new ShopInfo (
			GOOD_BUGATTI,
			40020,
			467,  // locName
			"SHOP_CAR",  // tex
			"All", // Platforms
			0, // currencyTypeFlag
			0, // day
			600, // oldPrice
			null, // price
			2, // flag
			GOOD_FERRARILA, // valueInt
			null, null,
			null, null,
			468, null, 469, 470);

///////////////////////////////////////////////
		tempdatas[GOOD_LYKAN] = new ShopInfo (
			GOOD_LYKAN,
			40021,
			467,  // locName
			"SHOP_CAR",  // tex
			"All", // Platforms
			0, // currencyTypeFlag
			0, // day
			700, // oldPrice
			null, // price
			2, // flag
			GOOD_LAMBO750, // valueInt
			null, null,
			null, null,
			468, null, 469, 470);

///////////////////////////////////////////////
		tempdatas[GOOD_SHELBY] = new ShopInfo (
			GOOD_SHELBY,
			40022,
			467,  // locName
			"SHOP_CAR",  // tex
			"All", // Platforms
			0, // currencyTypeFlag
			0, // day
			900, // oldPrice
			null, // price
			2, // flag
			GOOD_MCLARENP1, // valueInt
			null, null,
			null, null,
			468, null, 469, 470);

///////////////////////////////////////////////
		tempdatas[GOOD_TRY_CAMARO] = new ShopInfo (
			GOOD_TRY_CAMARO,
			40023,
			471,  //locName
			"SHOP_TRYCAR",  // tex
			"All", // Platforms
			1, // currencyTypeFlag
			1,  // day
			0, // oldPrice
			null, // price
			2, // flag
			0, // valueInt
			null, null,
			null, null,
			472, null, 473, 474);

///////////////////////////////////////////////
		tempdatas[GOOD_TRY_TESLA] = new ShopInfo (
			GOOD_TRY_TESLA,
			40024,
			471,  //locName
			"SHOP_TRYCAR",  // tex
			"All", // Platforms
			1, // currencyTypeFlag
			1,  // day
			4000, // oldPrice
			null, // price
			2, // flag
			1, // valueInt
			null, null,
			null, null,
			472, null, 473, 474);

///////////////////////////////////////////////
		tempdatas[GOOD_TRY_PSCH911] = new ShopInfo (
			GOOD_TRY_PSCH911,
			40025,
			471,  //locName
			"SHOP_TRYCAR",  // tex
			"All", // Platforms
			1, // currencyTypeFlag
			1,  // day
			6000, // oldPrice
			null, // price
			2, // flag
			2, // valueInt
			null, null,
			null, null,
			472, null, 473, 474);

///////////////////////////////////////////////
		tempdatas[GOOD_TRY_AUDIR8] = new ShopInfo (
			GOOD_TRY_AUDIR8,
			40026,
			471,  //locName
			"SHOP_TRYCAR",  // tex
			"All", // Platforms
			1, // currencyTypeFlag
			1,  // day
			8000, // oldPrice
			null, // price
			2, // flag
			3, // valueInt
			null, null,
			null, null,
			472, null, 473, 474);

///////////////////////////////////////////////
		tempdatas[GOOD_TRY_ASTNV8] = new ShopInfo (
			GOOD_TRY_ASTNV8,
			40028,
			471,  //locName
			"SHOP_TRYCAR",  // tex
			"All", // Platforms
			1, // currencyTypeFlag
			1,  // day
			8000, // oldPrice
			null, // price
			2, // flag
			4, // valueInt
			null, null,
			null, null,
			472, null, 473, 474);

///////////////////////////////////////////////
		tempdatas[GOOD_TRY_MSRT] = new ShopInfo (
			GOOD_TRY_MSRT,
			40027,
			471,  //locName
			"SHOP_TRYCAR",  // tex
			"All", // Platforms
			1, // currencyTypeFlag
			1,  // day
			8000, // oldPrice
			null, // price
			2, // flag
			5, // valueInt
			null, null,
			null, null,
			472, null, 473, 474);

///////////////////////////////////////////////
		tempdatas[GOOD_TRY_BENZSLS] = new ShopInfo (
			GOOD_TRY_BENZSLS,
			40029,
			471,  //locName
			"SHOP_TRYCAR",  // tex
			"All", // Platforms
			1, // currencyTypeFlag
			1,  // day
			18000, // oldPrice
			null, // price
			2, // flag
			6, // valueInt
			null, null,
			null, null,
			472, null, 473, 474);

///////////////////////////////////////////////
		tempdatas[GOOD_TRY_FERRARILA] = new ShopInfo (
			GOOD_TRY_FERRARILA,
			40033,
			471,  //locName
			"SHOP_TRYCAR",  // tex
			"All", // Platforms
			1, // currencyTypeFlag
			1,  // day
			18000, // oldPrice
			null, // price
			2, // flag
			7, // valueInt
			null, null,
			null, null,
			472, null, 473, 474);

///////////////////////////////////////////////
		tempdatas[GOOD_TRY_LAMBO750] = new ShopInfo (
			GOOD_TRY_LAMBO750,
			40030,
			471,  //locName
			"SHOP_TRYCAR",  // tex
			"All", // Platforms
			1, // currencyTypeFlag
			1,  // day
			18000, // oldPrice
			null, // price
			2, // flag
			8, // valueInt
			null, null,
			null, null,
			472, null, 473, 474);

///////////////////////////////////////////////
		tempdatas[GOOD_TRY_MCLARENP1] = new ShopInfo (
							GOOD_TRY_MCLARENP1,
							40031,
							471,  //locName
							"SHOP_TRYCAR",  // tex
							"All", // Platforms
							1, // currencyTypeFlag
							1,  // day
							18000, // oldPrice
							null, // price
							2, // flag
							9, // valueInt
							null, null,
							null, null,
							472, null, 473, 474);

///////////////////////////////////////////////
		tempdatas[GOOD_TRY_LAMBOVEN] = new ShopInfo (
			GOOD_TRY_LAMBOVEN,
			40032,
			471,  //locName
			"SHOP_TRYCAR",  // tex
			"All", // Platforms
			1, // currencyTypeFlag
			1,  // day
			18000, // oldPrice
			null, // price
			2, // flag
			GOOD_ASTNV8, // valueInt
			null, null,
			null, null,
			472, null, 473, 474);

///////////////////////////////////////////////
		tempdatas[GOOD_TRY_PAGANI] = new ShopInfo (
			GOOD_TRY_PAGANI,
			40034,
			471,  //locName
			"SHOP_TRYCAR",  // tex
			"All", // Platforms
			1, // currencyTypeFlag
			1,  // day
			28000, // oldPrice
			null, // price
			2, // flag
			GOOD_MSRT, // valueInt
			null, null,
			null, null,
			472, null, 473, 474);

///////////////////////////////////////////////
		tempdatas[GOOD_TRY_KONEI] = new ShopInfo (
			GOOD_TRY_KONEI,
			40035,
			471,  //locName
			"SHOP_TRYCAR",  // tex
			"All", // Platforms
			1, // currencyTypeFlag
			1,  // day
			28000, // oldPrice
			null, // price
			2, // flag
			GOOD_BENZSLS, // valueInt
			null, null,
			null, null,
			472, null, 473, 474);

///////////////////////////////////////////////
		tempdatas[GOOD_TRY_BUGATTI] = new ShopInfo (
			GOOD_TRY_BUGATTI,
			40036,
			471,  //locName
			"SHOP_TRYCAR",  // tex
			"All", // Platforms
			1, // currencyTypeFlag
			1,  // day
			28000, // oldPrice
			null, // price
			2, // flag
			GOOD_FERRARILA, // valueInt
			null, null,
			null, null,
			472, null, 473, 474);

///////////////////////////////////////////////
		tempdatas[GOOD_TRY_LYKAN] = new ShopInfo (
			GOOD_TRY_LYKAN,
			40037,
			471,  //locName
			"SHOP_TRYCAR",  // tex
			"All", // Platforms
			1, // currencyTypeFlag
			1,  // day
			28000, // oldPrice
			null, // price
			2, // flag
			GOOD_LAMBO750, // valueInt
			null, null,
			null, null,
			472, null, 473, 474);

///////////////////////////////////////////////
		tempdatas[GOOD_TRY_SHELBY] = new ShopInfo (
			GOOD_TRY_SHELBY,
			40038,
			471,  //locName
			"SHOP_TRYCAR",  // tex
			"All", // Platforms
			1, // currencyTypeFlag
			1,  // day
			28000, // oldPrice
			null, // price
			2, // flag
			GOOD_MCLARENP1, // valueInt
			null, null,
			null, null,
			472, null, 473, 474);

///////////////////////////////////////////////
		tempdatas[GOOD_RUD_0] = new ShopInfo (
							GOOD_RUD_0,
							40039,
							476,  //locName
							"SHOP_URD",  // tex
							"All", // Platforms
							1, // currencyTypeFlag
							1,  // day
							0, // oldPrice
							null, // price
							5, // flag
							1, // valueInt
							null, null,
							null, null,
							477, null, 478, 479);

///////////////////////////////////////////////
		tempdatas[GOOD_URD_S13] = new ShopInfo (
			GOOD_URD_S13,
			40040,
			476,  //locName
			"SHOP_URD",  // tex
			"All", // Platforms
			1, // currencyTypeFlag
			1,  // day
			5000, // oldPrice
			null, // price
			5, // flag
			1, // valueInt
			null, null,
			null, null,
			477, null, 478, 479);

///////////////////////////////////////////////
		tempdatas[GOOD_URD_S45] = new ShopInfo (
							GOOD_URD_S45,
							40041,
							476,  //locName
							"SHOP_URD",  // tex
							"All", // Platforms
							1, // currencyTypeFlag
							1,  // day
							10000, // oldPrice
							null, // price
							5, // flag
							1, // valueInt
							null, null,
							null, null,
							477, null, 478, 479);

///////////////////////////////////////////////
		tempdatas[GOOD_URD_A13] = new ShopInfo (
							GOOD_URD_A13,
							40042,
							476,  //locName
							"SHOP_URD",  // tex
							"All", // Platforms
							1, // currencyTypeFlag
							1,  // day
							3000, // oldPrice
							null, // price
							5, // flag
							1, // valueInt
							null, null,
							null, null,
							477, null, 478, 479);

///////////////////////////////////////////////
		tempdatas[GOOD_URD_A45] = new ShopInfo(
							GOOD_URD_A45,
							40043,
							476,  //locName
							"SHOP_URD",  // tex
							"All", // Platforms
							1, // currencyTypeFlag
							1,  // day
							5000, // oldPrice
							null, // price
							5, // flag
							1, // valueInt
							null, null,
							null, null,
							477, null, 478, 479);

///////////////////////////////////////////////
		tempdatas[GOOD_URD_B13] = new ShopInfo (
							GOOD_URD_B13,
							40044,
							476,  //locName
							"SHOP_URD",  // tex
							"All", // Platforms
							1, // currencyTypeFlag
							1,  // day
							1000, // oldPrice
							null, // price
							5, // flag
							1, // valueInt
							null, null,
							null, null,
							477, null, 478, 479);

///////////////////////////////////////////////
		tempdatas[GOOD_URD_B45] = new ShopInfo (
							GOOD_URD_B45,
							40045,
							476,  //locName
							"SHOP_URD",  // tex
							"All", // Platforms
							1, // currencyTypeFlag
							1,  // day
							2000, // oldPrice
							null, // price
							5, // flag
							1, // valueInt
							null, null,
							null, null,
							477, null, 478, 479);

///////////////////////////////////////////////
		tempdatas[GOOD_URD_C13] = new ShopInfo (
							GOOD_URD_C13,
							40046,
							476,  //locName
							"SHOP_URD",  // tex
							"All", // Platforms
							1, // currencyTypeFlag
							1,  // day
							500, // oldPrice
							null, // price
							5, // flag
							1, // valueInt
							null, null,
							null, null,
							477, null, 478, 479);

///////////////////////////////////////////////
		tempdatas[GOOD_URD_C45] = new ShopInfo (
							GOOD_URD_C45,
							40047,
							476,  //locName
							"SHOP_URD",  // tex
							"All", // Platforms
							1, // currencyTypeFlag
							1,  // day
							1000, // oldPrice
							null, // price
							5, // flag
							1, // valueInt
							null, null,
							null, null,
							477, null, 478, 479);

///////////////////////////////////////////////
		tempdatas[GOOD_PNT_0] = new ShopInfo (
							GOOD_PNT_0,
							40048,
							488,  //locName
							"SHOP_PNT",  // tex
							"All", // Platforms
							1, // currencyTypeFlag
							1,  // day
							0, // oldPrice
							null, // price
							4, // flag
							1, // valueInt
							null, null,
							null, null,
							489, null, 490, 491);

///////////////////////////////////////////////
		tempdatas[GOOD_PNT_1] = new ShopInfo (
							GOOD_PNT_1,
							40049,
							488,  //locName
							"SHOP_PNT",  // tex
							"All", // Platforms
							1, // currencyTypeFlag
							1,  // day
							18000, // oldPrice
							null, // price
							4, // flag
							1, // valueInt
							null, null,
							null, null,
							489, null, 490, 491);

///////////////////////////////////////////////
		tempdatas[GOOD_PNT_2] = new ShopInfo (
							GOOD_PNT_2,
							40050,
							488,  //locName
							"SHOP_PNT",  // tex
							"All", // Platforms
							1, // currencyTypeFlag
							1,  // day
							20000, // oldPrice
							null, // price
							4, // flag
							1, // valueInt
							null, null,
							null, null,
							489, null, 490, 491);

///////////////////////////////////////////////
		tempdatas[GOOD_PNT_3] = new ShopInfo (
							GOOD_PNT_3,
							40051,
							488,  //locName
							"SHOP_PNT",  // tex
							"All", // Platforms
							1, // currencyTypeFlag
							1,  // day
							50000, // oldPrice
							null, // price
							4, // flag
							1, // valueInt
							null, null,
							null, null,
							489, null, 490, 491);

///////////////////////////////////////////////
		tempdatas[GOOD_PNT_4] = new ShopInfo (
							GOOD_PNT_4,
							40052,
							488,  //locName
							"SHOP_PNT",  // tex
							"All", // Platforms
							1, // currencyTypeFlag
							1,  // day
							90000, // oldPrice
							null, // price
							4, // flag
							1, // valueInt
							null, null,
							null, null,
							489, null, 490, 491);

///////////////////////////////////////////////
		tempdatas[GOOD_PNT_ALL] = new ShopInfo (
							GOOD_PNT_ALL,
							40053,
							492,  //locName
							"SHOP_PNT",  // tex
							"All", // Platforms
							1, // currencyTypeFlag
							0,  // day
							300, // oldPrice
							null, // price
							4, // flag
							1, // valueInt
							null, null,
							null, null,
							493, null, 494, 495);

///////////////////////////////////////////////
		tempdatas[GOOD_CPT_1] = new ShopInfo(
							GOOD_CPT_1,
							40054,
							496,  //locName
							"SHOP_CPT",  // tex
							"All", // Platforms
							0, // currencyTypeFlag
							1,  // day
							0, // oldPrice
							null, // price
							6, // flag
							1, // valueInt
							null, null,
							null, null,
							497, null, 498, 499);

///////////////////////////////////////////////
		tempdatas[GOOD_CPT_2] = new ShopInfo(
							GOOD_CPT_2,
							40055,
							496,  //locName
							"SHOP_CPT",  // tex
							"All", // Platforms
							0, // currencyTypeFlag
							1,  // day
							8000, // oldPrice
							null, // price
							6, // flag
							1, // valueInt
							null, null,
							null, null,
							497, null, 498, 499);

///////////////////////////////////////////////
		tempdatas[GOOD_CPT_3] = new ShopInfo(
							GOOD_CPT_3,
							40056,
							496,  //locName
							"SHOP_CPT",  // tex
							"All", // Platforms
							0, // currencyTypeFlag
							1,  // day
							8000, // oldPrice
							null, // price
							6, // flag
							1, // valueInt
							null, null,
							null, null,
							497, null, 498, 499);

///////////////////////////////////////////////
		tempdatas[GOOD_CPT_4] = new ShopInfo(
							GOOD_CPT_4,
							40057,
							496,  //locName
							"SHOP_CPT",  // tex
							"All", // Platforms
							0, // currencyTypeFlag
							1,  // day
							18000, // oldPrice
							null, // price
							6, // flag
							1, // valueInt
							null, null,
							null, null,
							497, null, 498, 499);

///////////////////////////////////////////////
		tempdatas[GOOD_CPT_5] = new ShopInfo (
							GOOD_CPT_5,
							40058,
							496,  //locName
							"SHOP_CPT",  // tex
							"All", // Platforms
							0, // currencyTypeFlag
							1,  // day
							18000, // oldPrice
							null, // price
							6, // flag
							1, // valueInt
							null, null,
							null, null,
							497, null, 498, 499);

///////////////////////////////////////////////
		tempdatas[GOOD_CPT_6] = new ShopInfo (
							GOOD_CPT_6,
							40059,
							496,  //locName
							"SHOP_CPT",  // tex
							"All", // Platforms
							0, // currencyTypeFlag
							1,  // day
							28000, // oldPrice
							null, // price
							6, // flag
							1, // valueInt
							null, null,
							null, null,
							497, null, 498, 499);

///////////////////////////////////////////////
		tempdatas[GOOD_CPT_7] = new ShopInfo (
							GOOD_CPT_7,
							40060,
							496,  //locName
							"SHOP_CPT",  // tex
							"All", // Platforms
							0, // currencyTypeFlag
							1,  // day
							28000, // oldPrice
							null, // price
							6, // flag
							1, // valueInt
							null, null,
							null, null,
							497, null, 498, 499);

///////////////////////////////////////////////
		tempdatas[GOOD_CPT_8] = new ShopInfo (
							GOOD_CPT_8,
							40061,
							496,  //locName
							"SHOP_CPT",  // tex
							"All", // Platforms
							0, // currencyTypeFlag
							1,  // day
							38000, // oldPrice
							null, // price
							6, // flag
							1, // valueInt
							null, null,
							null, null,
							497, null, 498, 499);

///////////////////////////////////////////////
		tempdatas[GOOD_CPT_9] = new ShopInfo (
							GOOD_CPT_9,
							40062,
							496,  //locName
							"SHOP_CPT",  // tex
							"All", // Platforms
							0, // currencyTypeFlag
							1,  // day
							38000, // oldPrice
							null, // price
							6, // flag
							1, // valueInt
							null, null,
							null, null,
							497, null, 498, 499);

///////////////////////////////////////////////
		tempdatas[GOOD_CPT_EXAM] = new ShopInfo (
							GOOD_CPT_EXAM,
							40063,
							496,  //locName
							"SHOP_CPT",  // tex
							"All", // Platforms
							0, // currencyTypeFlag
							1,  // day
							0, // oldPrice
							null, // price
							6, // flag
							1, // valueInt
							null, null,
							null, null,
							497, null, 498, 499);

///////////////////////////////////////////////
		tempdatas[GOOD_TKT_RANK1] = new ShopInfo (
							GOOD_TKT_RANK1,
							40064,
							500,  //locName
							"SHOP_TKT",  // tex
							"All", // Platforms
							1, // currencyTypeFlag
							1,  // day
							2800, // oldPrice
							null, // price
							7, // flag
							1, // valueInt
							null, null,
							null, null,
							501, null, 502, 503);

///////////////////////////////////////////////
		tempdatas[GOOD_TKT_RANK2] = new ShopInfo (
							GOOD_TKT_RANK2,
							40065,
							500,  //locName
							"SHOP_TKT",  // tex
							"All", // Platforms
							1, // currencyTypeFlag
							1,  // day
							2800, // oldPrice
							null, // price
							7, // flag
							1, // valueInt
							null, null,
							null, null,
							501, null, 502, 503);

///////////////////////////////////////////////
		tempdatas[GOOD_TKT_RANK3] = new ShopInfo (
							GOOD_TKT_RANK3,
							40066,
							500,  //locName
							"SHOP_TKT",  // tex
							"All", // Platforms
							1, // currencyTypeFlag
							1,  // day
							3800, // oldPrice
							null, // price
							7, // flag
							1, // valueInt
							null, null,
							null, null,
							501, null, 502, 503);

///////////////////////////////////////////////
		tempdatas[GOOD_TKT_RANK4] = new ShopInfo (
							GOOD_TKT_RANK4,
							40067,
							500,  //locName
							"SHOP_TKT",  // tex
							"All", // Platforms
							1, // currencyTypeFlag
							1,  // day
							3800, // oldPrice
							null, // price
							7, // flag
							1, // valueInt
							null, null,
							null, null,
							501, null, 502, 503);

///////////////////////////////////////////////
		tempdatas[GOOD_TKT_RANK5] = new ShopInfo (
							GOOD_TKT_RANK5,
							40068,
							500,  //locName
							"SHOP_TKT",  // tex
							"All", // Platforms
							1, // currencyTypeFlag
							1,  // day
							4800, // oldPrice
							null, // price
							7, // flag
							1, // valueInt
							null, null,
							null, null,
							501, null, 502, 503);

///////////////////////////////////////////////
		tempdatas[GOOD_TKT_RANK6] = new ShopInfo (
							GOOD_TKT_RANK6,
							40069,
							500,  //locName
							"SHOP_TKT",  // tex
							"All", // Platforms
							1, // currencyTypeFlag
							1,  // day
							4800, // oldPrice
							null, // price
							7, // flag
							1, // valueInt
							null, null,
							null, null,
							501, null, 502, 503);

///////////////////////////////////////////////
		tempdatas[GOOD_TKT_RANK7] = new ShopInfo (
							GOOD_TKT_RANK7,
							40070,
							500,  //locName
							"SHOP_TKT",  // tex
							"All", // Platforms
							1, // currencyTypeFlag
							1,  // day
							4800, // oldPrice
							null, // price
							7, // flag
							1, // valueInt
							null, null,
							null, null,
							501, null, 502, 503);

///////////////////////////////////////////////
		tempdatas[GOOD_TKT_RANK8] = new ShopInfo (
							GOOD_TKT_RANK8,
							40071,
							500,  //locName
							"SHOP_TKT",  // tex
							"All", // Platforms
							1, // currencyTypeFlag
							1,  // day
							4800, // oldPrice
							null, // price
							7, // flag
							1, // valueInt
							null, null,
							null, null,
							501, null, 502, 503);

///////////////////////////////////////////////
		tempdatas[GOOD_TKT_RANK9] = new ShopInfo (
							GOOD_TKT_RANK9,
							40072,
							500,  //locName
							"SHOP_TKT",  // tex
							"All", // Platforms
							1, // currencyTypeFlag
							1,  // day
							4800, // oldPrice
							null, // price
							7, // flag
							1, // valueInt
							null, null,
							null, null,
							501, null, 502, 503);

///////////////////////////////////////////////
		tempdatas[GOOD_TKT_FREE] = new ShopInfo (
							GOOD_TKT_FREE,
							40073,
							504,  //locName
							"SHOP_TKT",  // tex
							"All", // Platforms
							1, // currencyTypeFlag
							1,  // day
							0, // oldPrice
							null, // price
							7, // flag
							1, // valueInt
							null, null,
							null, null,
							504, null, 504, 525);

///////////////////////////////////////////////
		tempdatas[GOOD_GIFT_1] = new ShopInfo (
							GOOD_GIFT_1,
							40074,
							516,  //locName
							"SHOP_GIFT",  // tex
							"All", // Platforms
							0, // currencyTypeFlag
							0,  // day
							300, // oldPrice
							4, // price
							 1, // flag
							400000, // valueInt
							3, GOOD_PNT_3,
							null, null,
							518, null, 504, 525);

///////////////////////////////////////////////
		tempdatas[GOOD_GIFT_2] = new ShopInfo (
							GOOD_GIFT_2,
							40075,
							517,  //locName
							"SHOP_GIFT",  // tex
							"All", // Platforms
							1, // currencyTypeFlag
							0,  // day
							180, // oldPrice
							5, // price
							 1, // flag
							200000, // valueInt
							3, GOOD_LYKAN,
							null, null,
							519, null, 504, 525);

///////////////////////////////////////////////
		tempdatas[GOOD_COIN_4] = new ShopInfo (
			_ID_MAX,
			40076,
			459,  // locName
			"SHOP_HIDE",  // tex
			"All",
			1,
			0,  // day
			300, // oldPrice
			6, // price
			1, // flag
			500000, // valueInt
			null, null,
			null, null,
			460, null, 461, 462);

			// The only assignment to datas, which a static readonly field allows only here or in
			// its initializer.
			datas = tempdatas;
	}
}
