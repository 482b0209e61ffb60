/// <summary>
/// Help entries: each HelpInfo pairs an entry id with two i18n string ids, one for a question and
/// one for its answer. HelpInfoData.datas lists ten entries in order, and HelpView joins them into
/// one text.
/// </summary>
public class HelpInfo {
	private int id;
	private int txtQuestionId;
	private int txtAnswerId;

	public HelpInfo() {
	}

	public HelpInfo(int id, int txtQuestionId, int txtAnswerId) {
		this.id = id;
		this.txtQuestionId = txtQuestionId;
		this.txtAnswerId = txtAnswerId;
	}

	public int Id {
		get {
			return this.id;
		}
		set {
			this.id = value;
		}
	}
	
	public int TxtQuestionId {
		get {
			return this.txtQuestionId;
		}
		set {
			this.txtQuestionId = value;
		}
	}
	
	public int TxtAnswerId {
		get {
			return this.txtAnswerId;
		}
		set {
			this.txtAnswerId = value;
		}
	}
}

public class HelpInfoData {
	public const int HELP_1 = 0;
	public const int HELP_2 = 1;
	public const int HELP_3 = 2;
	public const int HELP_4 = 3;
	public const int HELP_5 = 4;
	public const int HELP_6 = 5;
	public const int HELP_7 = 6;
	public const int HELP_8 = 7;
	public const int HELP_9 = 8;
	public const int HELP_10 = 9;

	/// <summary>
	/// This equals the entry count, one more than the highest HELP_ constant.
	/// </summary>
	public const int _ID_MAX = 10;

	/// <summary>
	/// Question ids run from 338 to 347 and answer ids from 348 to 357, so entry n uses 338+n and
	/// 348+n. For example, HELP_3 (2) uses 340 and 350.
	/// </summary>
	public static readonly HelpInfo[] datas = new HelpInfo[]{
		new HelpInfo(HELP_1, 338, 348),
		new HelpInfo(HELP_2, 339, 349),
		new HelpInfo(HELP_3, 340, 350),
		new HelpInfo(HELP_4, 341, 351),
		new HelpInfo(HELP_5, 342, 352),
		new HelpInfo(HELP_6, 343, 353),
		new HelpInfo(HELP_7, 344, 354),
		new HelpInfo(HELP_8, 345, 355),
		new HelpInfo(HELP_9, 346, 356),
		new HelpInfo(HELP_10, 347, 357),
	};
}
