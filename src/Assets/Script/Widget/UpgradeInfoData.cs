/// <summary>
/// Upgrade table for every car: datas holds sixteen rows, one per car id from 0 to 15 in order, and
/// each row has levels 0 to 5. The Id of row r at level l is 6r+l, which is what the constants
/// encode. UpgradeInfoModel finds a row by its first entry's CarId. Every level-0 entry points both
/// shop ids at 38, and the higher levels use one shop id for levels 1–3 and the next id up for
/// levels 4–5. MaxSpeed and Accele rise with each level, with larger steps at levels 4 and 5.
/// </summary>
public class UpgradeInfoData {
	/// <summary>
	/// Row 0, car id 0: GIDs 31001–31006, MaxSpeed 221→240 in steps of +3,+3,+3,+5,+5, Accele 19→24
	/// by one per level, shop ids 45 then 46.
	/// </summary>
	public const int URD_CAR_CAMARO_0	=  0;
	public const int URD_CAR_CAMARO_1	=  1;
	public const int URD_CAR_CAMARO_2	=  2;
	public const int URD_CAR_CAMARO_3	=  3;
	public const int URD_CAR_CAMARO_4	=  4;
	public const int URD_CAR_CAMARO_5	=  5;
	
	/// <summary>
	/// Row 1, car id 1: GIDs 31007–31012, MaxSpeed 244→263 with the same steps as row 0, Accele
	/// 21→26, shop ids 45 then 46.
	/// </summary>
	public const int URD_CAR_TESLA_0	=  6;
	public const int URD_CAR_TESLA_1	=  7;
	public const int URD_CAR_TESLA_2	=  8;
	public const int URD_CAR_TESLA_3	=  9;
	public const int URD_CAR_TESLA_4	= 10;
	public const int URD_CAR_TESLA_5	= 11;
	
	/// <summary>
	/// Row 2, car id 2: GIDs 31013–31018, MaxSpeed 268→287, Accele 21,23,25,27,30,33, shop ids 43
	/// then 44.
	/// </summary>
	public const int URD_CAR_PSCH911_0	= 12;
	public const int URD_CAR_PSCH911_1	= 13;
	public const int URD_CAR_PSCH911_2	= 14;
	public const int URD_CAR_PSCH911_3	= 15;
	public const int URD_CAR_PSCH911_4	= 16;
	public const int URD_CAR_PSCH911_5	= 17;
	
	/// <summary>
	/// Row 3, car id 3: GIDs 31019–31024, MaxSpeed 281→300, Accele 23,25,27,29,32,35, shop ids 43
	/// then 44.
	/// </summary>
	public const int URD_CAR_AUDIR8_0	= 18;
	public const int URD_CAR_AUDIR8_1	= 19;
	public const int URD_CAR_AUDIR8_2	= 20;
	public const int URD_CAR_AUDIR8_3	= 21;
	public const int URD_CAR_AUDIR8_4	= 22;
	public const int URD_CAR_AUDIR8_5	= 23;
	
	/// <summary>
	/// Row 4, car id 4: GIDs 31031–31036, so the GID blocks of this row and the next are not in row
	/// order. MaxSpeed 291→310, Accele 25→37 in steps of +2,+2,+2,+3,+3, shop ids 43 then 44.
	/// </summary>
	public const int URD_CAR_ASTNV8_0	= 24;
	public const int URD_CAR_ASTNV8_1	= 25;
	public const int URD_CAR_ASTNV8_2	= 26;
	public const int URD_CAR_ASTNV8_3	= 27;
	public const int URD_CAR_ASTNV8_4	= 28;
	public const int URD_CAR_ASTNV8_5	= 29;
	
	/// <summary>
	/// Row 5, car id 5: GIDs 31025–31030, the block just before row 4's. MaxSpeed 301→320, Accele
	/// 27→39, shop ids 43 then 44.
	/// </summary>
	public const int URD_CAR_MSRT_0     = 30;
	public const int URD_CAR_MSRT_1     = 31;
	public const int URD_CAR_MSRT_2     = 32;
	public const int URD_CAR_MSRT_3     = 33;
	public const int URD_CAR_MSRT_4     = 34;
	public const int URD_CAR_MSRT_5     = 35;
	
	/// <summary>
	/// Row 6, car id 6, is the only row whose two shop ids differ: max speed uses 41 then 42 and
	/// acceleration uses 43 then 44. GIDs 31043–31048, MaxSpeed 314→340 in steps of +4 and then +7.
	/// </summary>
	public const int URD_CAR_BENZSLS_0  = 36;
	public const int URD_CAR_BENZSLS_1  = 37;
	public const int URD_CAR_BENZSLS_2  = 38;
	public const int URD_CAR_BENZSLS_3  = 39;
	public const int URD_CAR_BENZSLS_4  = 40;
	public const int URD_CAR_BENZSLS_5  = 41;
	
	/// <summary>
	/// Row 7, car id 7: GIDs 31061–31066, after the blocks of rows 8 to 10. MaxSpeed 319→345,
	/// Accele 31,34,37,40,45,50, shop ids 41 then 42.
	/// </summary>
	public const int URD_CAR_FERRARILA_0= 42;
	public const int URD_CAR_FERRARILA_1= 43;
	public const int URD_CAR_FERRARILA_2= 44;
	public const int URD_CAR_FERRARILA_3= 45;
	public const int URD_CAR_FERRARILA_4= 46;
	public const int URD_CAR_FERRARILA_5= 47;
	
	/// <summary>
	/// Row 8, car id 8: GIDs 31037–31042, MaxSpeed 324→350, Accele 33→52, shop ids 41 then 42.
	/// </summary>
	public const int URD_CAR_LAMBO750_0 = 48;
	public const int URD_CAR_LAMBO750_1 = 49;
	public const int URD_CAR_LAMBO750_2 = 50;
	public const int URD_CAR_LAMBO750_3 = 51;
	public const int URD_CAR_LAMBO750_4 = 52;
	public const int URD_CAR_LAMBO750_5 = 53;
	
	/// <summary>
	/// Row 9, car id 9: GIDs 31049–31054, the same MaxSpeed values as row 8 (324→350), Accele
	/// 35,38,41,44,49,54, shop ids 41 then 42.
	/// </summary>
	public const int URD_CAR_MCLARENP1_0= 54;
	public const int URD_CAR_MCLARENP1_1= 55;
	public const int URD_CAR_MCLARENP1_2= 56;
	public const int URD_CAR_MCLARENP1_3= 57;
	public const int URD_CAR_MCLARENP1_4= 58;
	public const int URD_CAR_MCLARENP1_5= 59;
	
	/// <summary>
	/// Row 10, car id 10: GIDs 31055–31060, MaxSpeed 329→355, Accele the same as row 9, shop ids 41
	/// then 42.
	/// </summary>
	public const int URD_CAR_LAMBOVEN_0 = 60;
	public const int URD_CAR_LAMBOVEN_1 = 61;
	public const int URD_CAR_LAMBOVEN_2 = 62;
	public const int URD_CAR_LAMBOVEN_3 = 63;
	public const int URD_CAR_LAMBOVEN_4 = 64;
	public const int URD_CAR_LAMBOVEN_5 = 65;

	/// <summary>
	/// Row 11, car id 11: GIDs 31067–31072, MaxSpeed 337→370 in steps of +5 and then +9, Accele
	/// 35→54, shop ids 39 then 40.
	/// </summary>
	public const int URD_CAR_PAGANI_0   = 66;
	public const int URD_CAR_PAGANI_1   = 67;
	public const int URD_CAR_PAGANI_2   = 68;
	public const int URD_CAR_PAGANI_3   = 69;
	public const int URD_CAR_PAGANI_4   = 70;
	public const int URD_CAR_PAGANI_5   = 71;
	
	/// <summary>
	/// Row 12, car id 12: GIDs 31073–31078, MaxSpeed 357→390, Accele 37,40,43,46,51,56, shop ids 39
	/// then 40.
	/// </summary>
	public const int URD_CAR_KONEI_0    = 72;
	public const int URD_CAR_KONEI_1    = 73;
	public const int URD_CAR_KONEI_2    = 74;
	public const int URD_CAR_KONEI_3    = 75;
	public const int URD_CAR_KONEI_4    = 76;
	public const int URD_CAR_KONEI_5    = 77;
	
	/// <summary>
	/// Row 13, car id 13: GIDs 31079–31084, MaxSpeed 374→407, Accele 41,44,47,50,55,60, shop ids 39
	/// then 40.
	/// </summary>
	public const int URD_CAR_BUGATTI_0  = 78;
	public const int URD_CAR_BUGATTI_1  = 79;
	public const int URD_CAR_BUGATTI_2  = 80;
	public const int URD_CAR_BUGATTI_3  = 81;
	public const int URD_CAR_BUGATTI_4  = 82;
	public const int URD_CAR_BUGATTI_5  = 83;
	
	/// <summary>
	/// Row 14, car id 14: GIDs 31085–31090, MaxSpeed 387→420, Accele the same as row 13, shop ids
	/// 39 then 40.
	/// </summary>
	public const int URD_CAR_LYKAN_0    = 84;
	public const int URD_CAR_LYKAN_1    = 85;
	public const int URD_CAR_LYKAN_2    = 86;
	public const int URD_CAR_LYKAN_3    = 87;
	public const int URD_CAR_LYKAN_4    = 88;
	public const int URD_CAR_LYKAN_5    = 89;
	
	/// <summary>
	/// Row 15, car id 15: GIDs 31091–31096, MaxSpeed 410→443, the highest in the table, Accele
	/// 41→60, shop ids 39 then 40.
	/// </summary>
	public const int URD_CAR_SHELBY_0   = 90;
	public const int URD_CAR_SHELBY_1   = 91;
	public const int URD_CAR_SHELBY_2   = 92;
	public const int URD_CAR_SHELBY_3   = 93;
	public const int URD_CAR_SHELBY_4   = 94;
	public const int URD_CAR_SHELBY_5   = 95;
	
	/// <summary>
	/// Sixteen cars times six levels; one more than the highest Id.
	/// </summary>
	public const int _ID_MAX			= 96;

	/// <summary>
	/// Rows are matched by CarId, not by their index. Row order still matches car ids 0 to 15, so
	/// row i holds car i.
	/// </summary>
	public static readonly UpgradeInfo[][] datas = new UpgradeInfo[][]{
		new UpgradeInfo[]{
			new UpgradeInfo(URD_CAR_CAMARO_0, 31001, 0, 0, 221, 19, 38, 38),
			new UpgradeInfo(URD_CAR_CAMARO_1, 31002, 0, 1, 224, 20, 45, 45),
			new UpgradeInfo(URD_CAR_CAMARO_2, 31003, 0, 2, 227, 21, 45, 45),
			new UpgradeInfo(URD_CAR_CAMARO_3, 31004, 0, 3, 230, 22, 45, 45),
			new UpgradeInfo(URD_CAR_CAMARO_4, 31005, 0, 4, 235, 23, 46, 46),
			new UpgradeInfo(URD_CAR_CAMARO_5, 31006, 0, 5, 240, 24, 46, 46)
		},
		new UpgradeInfo[]{
			new UpgradeInfo(URD_CAR_TESLA_0, 31007, 1, 0, 244, 21, 38, 38),
			new UpgradeInfo(URD_CAR_TESLA_1, 31008, 1, 1, 247, 22, 45, 45),
			new UpgradeInfo(URD_CAR_TESLA_2, 31009, 1, 2, 250, 23, 45, 45),
			new UpgradeInfo(URD_CAR_TESLA_3, 31010, 1, 3, 253, 24, 45, 45),
			new UpgradeInfo(URD_CAR_TESLA_4, 31011, 1, 4, 258, 25, 46, 46),
			new UpgradeInfo(URD_CAR_TESLA_5, 31012, 1, 5, 263, 26, 46, 46)
		}, 
		new UpgradeInfo[]{
			new UpgradeInfo(URD_CAR_PSCH911_0, 31013, 2, 0, 268, 21, 38, 38),
			new UpgradeInfo(URD_CAR_PSCH911_1, 31014, 2, 1, 271, 23, 43, 43),
			new UpgradeInfo(URD_CAR_PSCH911_2, 31015, 2, 2, 274, 25, 43, 43),
			new UpgradeInfo(URD_CAR_PSCH911_3, 31016, 2, 3, 277, 27, 43, 43),
			new UpgradeInfo(URD_CAR_PSCH911_4, 31017, 2, 4, 282, 30, 44, 44),
			new UpgradeInfo(URD_CAR_PSCH911_5, 31018, 2, 5, 287, 33, 44, 44)
		},
		new UpgradeInfo[]{
			new UpgradeInfo(URD_CAR_AUDIR8_0, 31019, 3, 0, 281, 23, 38, 38),
			new UpgradeInfo(URD_CAR_AUDIR8_1, 31020, 3, 1, 284, 25, 43, 43),
			new UpgradeInfo(URD_CAR_AUDIR8_2, 31021, 3, 2, 287, 27, 43, 43),
			new UpgradeInfo(URD_CAR_AUDIR8_3, 31022, 3, 3, 290, 29, 43, 43),
			new UpgradeInfo(URD_CAR_AUDIR8_4, 31023, 3, 4, 295, 32, 44, 44),
			new UpgradeInfo(URD_CAR_AUDIR8_5, 31024, 3, 5, 300, 35, 44, 44)
		},
		new UpgradeInfo[]{
			new UpgradeInfo(URD_CAR_ASTNV8_0, 31031, 4, 0, 291, 25, 38, 38),
			new UpgradeInfo(URD_CAR_ASTNV8_1, 31032, 4, 1, 294, 27, 43, 43),
			new UpgradeInfo(URD_CAR_ASTNV8_2, 31033, 4, 2, 297, 29, 43, 43),
			new UpgradeInfo(URD_CAR_ASTNV8_3, 31034, 4, 3, 300, 31, 43, 43),
			new UpgradeInfo(URD_CAR_ASTNV8_4, 31035, 4, 4, 305, 34, 44, 44),
			new UpgradeInfo(URD_CAR_ASTNV8_5, 31036, 4, 5, 310, 37, 44, 44)
		},		
		new UpgradeInfo[]{
			new UpgradeInfo(URD_CAR_MSRT_0, 31025,    5, 0, 301,  27, 38, 38),
			new UpgradeInfo(URD_CAR_MSRT_1, 31026,    5, 1, 304,  29, 43, 43),
			new UpgradeInfo(URD_CAR_MSRT_2, 31027,    5, 2, 307,  31, 43, 43),
			new UpgradeInfo(URD_CAR_MSRT_3, 31028,    5, 3, 310,  33, 43, 43),
			new UpgradeInfo(URD_CAR_MSRT_4, 31029,    5, 4, 315,  36, 44, 44),
			new UpgradeInfo(URD_CAR_MSRT_5, 31030,    5, 5, 320,  39, 44, 44)
		},
		new UpgradeInfo[]{
			new UpgradeInfo(URD_CAR_BENZSLS_0, 31043, 6, 0, 314, 29, 38, 38),
			new UpgradeInfo(URD_CAR_BENZSLS_1, 31044, 6, 1, 318, 32, 41, 43),
			new UpgradeInfo(URD_CAR_BENZSLS_2, 31045, 6, 2, 322, 34, 41, 43),
			new UpgradeInfo(URD_CAR_BENZSLS_3, 31046, 6, 3, 326, 36, 41, 43),
			new UpgradeInfo(URD_CAR_BENZSLS_4, 31047, 6, 4, 333, 39, 42, 44),
			new UpgradeInfo(URD_CAR_BENZSLS_5, 31048, 6, 5, 340, 42, 42, 44)
		},
		new UpgradeInfo[]{
			new UpgradeInfo(URD_CAR_FERRARILA_0, 31061, 7, 0, 319, 31, 38, 38),
			new UpgradeInfo(URD_CAR_FERRARILA_1, 31062, 7, 1, 323, 34, 41, 41),
			new UpgradeInfo(URD_CAR_FERRARILA_2, 31063, 7, 2, 327, 37, 41, 41),
			new UpgradeInfo(URD_CAR_FERRARILA_3, 31064, 7, 3, 331, 40, 41, 41),
			new UpgradeInfo(URD_CAR_FERRARILA_4, 31065, 7, 4, 338, 45, 42, 42),
			new UpgradeInfo(URD_CAR_FERRARILA_5, 31066, 7, 5, 345, 50, 42, 42)
		},
		new UpgradeInfo[]{
			new UpgradeInfo(URD_CAR_LAMBO750_0, 31037, 8, 0, 324, 33, 38, 38),
			new UpgradeInfo(URD_CAR_LAMBO750_1, 31038, 8, 1, 328, 36, 41, 41),
			new UpgradeInfo(URD_CAR_LAMBO750_2, 31039, 8, 2, 332, 39, 41, 41),
			new UpgradeInfo(URD_CAR_LAMBO750_3, 31040, 8, 3, 336, 42, 41, 41),
			new UpgradeInfo(URD_CAR_LAMBO750_4, 31041, 8, 4, 343, 47, 42, 42),
			new UpgradeInfo(URD_CAR_LAMBO750_5, 31042, 8, 5, 350, 52, 42, 42)
		},
		new UpgradeInfo[]{
			new UpgradeInfo(URD_CAR_MCLARENP1_0, 31049, 9, 0, 324, 35, 38, 38),
			new UpgradeInfo(URD_CAR_MCLARENP1_1, 31050, 9, 1, 328, 38, 41, 41),
			new UpgradeInfo(URD_CAR_MCLARENP1_2, 31051, 9, 2, 332, 41, 41, 41),
			new UpgradeInfo(URD_CAR_MCLARENP1_3, 31052, 9, 3, 336, 44, 41, 41),
			new UpgradeInfo(URD_CAR_MCLARENP1_4, 31053, 9, 4, 343, 49, 42, 42),
			new UpgradeInfo(URD_CAR_MCLARENP1_5, 31054, 9, 5, 350, 54, 42, 42)
		},
		new UpgradeInfo[]{
			new UpgradeInfo(URD_CAR_LAMBOVEN_0, 31055, 10, 0, 329, 35, 38, 38),
			new UpgradeInfo(URD_CAR_LAMBOVEN_1, 31056, 10, 1, 333, 38, 41, 41),
			new UpgradeInfo(URD_CAR_LAMBOVEN_2, 31057, 10, 2, 337, 41, 41, 41),
			new UpgradeInfo(URD_CAR_LAMBOVEN_3, 31058, 10, 3, 341, 44, 41, 41),
			new UpgradeInfo(URD_CAR_LAMBOVEN_4, 31059, 10, 4, 348, 49, 42, 42),
			new UpgradeInfo(URD_CAR_LAMBOVEN_5, 31060, 10, 5, 355, 54, 42, 42)
		},
		new UpgradeInfo[]{
			new UpgradeInfo(URD_CAR_PAGANI_0, 31067, 11, 0, 337, 35, 38, 38),
			new UpgradeInfo(URD_CAR_PAGANI_1, 31068, 11, 1, 342, 38, 39, 39),
			new UpgradeInfo(URD_CAR_PAGANI_2, 31069, 11, 2, 347, 41, 39, 39),
			new UpgradeInfo(URD_CAR_PAGANI_3, 31070, 11, 3, 352, 44, 39, 39),
			new UpgradeInfo(URD_CAR_PAGANI_4, 31071, 11, 4, 361, 49, 40, 40),
			new UpgradeInfo(URD_CAR_PAGANI_5, 31072, 11, 5, 370, 54, 40, 40),
		},
		new UpgradeInfo[]{
			new UpgradeInfo(URD_CAR_KONEI_0, 31073, 12, 0, 357, 37, 38, 38),
			new UpgradeInfo(URD_CAR_KONEI_1, 31074, 12, 1, 362, 40, 39, 39),
			new UpgradeInfo(URD_CAR_KONEI_2, 31075, 12, 2, 367, 43, 39, 39),
			new UpgradeInfo(URD_CAR_KONEI_3, 31076, 12, 3, 372, 46, 39, 39),
			new UpgradeInfo(URD_CAR_KONEI_4, 31077, 12, 4, 381, 51, 40, 40),
			new UpgradeInfo(URD_CAR_KONEI_5, 31078, 12, 5, 390, 56, 40, 40),
		},
		new UpgradeInfo[]{
			new UpgradeInfo(URD_CAR_BUGATTI_0, 31079, 13, 0, 374, 41, 38, 38),
			new UpgradeInfo(URD_CAR_BUGATTI_1, 31080, 13, 1, 379, 44, 39, 39),
			new UpgradeInfo(URD_CAR_BUGATTI_2, 31081, 13, 2, 384, 47, 39, 39),
			new UpgradeInfo(URD_CAR_BUGATTI_3, 31082, 13, 3, 389, 50, 39, 39),
			new UpgradeInfo(URD_CAR_BUGATTI_4, 31083, 13, 4, 398, 55, 40, 40),
			new UpgradeInfo(URD_CAR_BUGATTI_5, 31084, 13, 5, 407, 60, 40, 40)
		},
		new UpgradeInfo[]{
			new UpgradeInfo(URD_CAR_LYKAN_0, 31085, 14, 0, 387, 41, 38, 38),
			new UpgradeInfo(URD_CAR_LYKAN_1, 31086, 14, 1, 392, 44, 39, 39),
			new UpgradeInfo(URD_CAR_LYKAN_2, 31087, 14, 2, 397, 47, 39, 39),
			new UpgradeInfo(URD_CAR_LYKAN_3, 31088, 14, 3, 402, 50, 39, 39),
			new UpgradeInfo(URD_CAR_LYKAN_4, 31089, 14, 4, 411, 55, 40, 40),
			new UpgradeInfo(URD_CAR_LYKAN_5, 31090, 14, 5, 420, 60, 40, 40)
		},
		new UpgradeInfo[]{
			new UpgradeInfo(URD_CAR_SHELBY_0, 31091, 15, 0, 410, 41, 38, 38),
			new UpgradeInfo(URD_CAR_SHELBY_1, 31092, 15, 1, 415, 44, 39, 39),
			new UpgradeInfo(URD_CAR_SHELBY_2, 31093, 15, 2, 420, 47, 39, 39),
			new UpgradeInfo(URD_CAR_SHELBY_3, 31094, 15, 3, 425, 50, 39, 39),
			new UpgradeInfo(URD_CAR_SHELBY_4, 31095, 15, 4, 434, 55, 40, 40),
			new UpgradeInfo(URD_CAR_SHELBY_5, 31096, 15, 5, 443, 60, 40, 40)
		}
	};
}
