/// <summary>
/// 关卡页: 一页是一章的关卡 (ItemChapter 预制体上)
/// </summary>
public class ItemLevelWidget : AbstractWidget {
}
