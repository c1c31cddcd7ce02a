/// <summary>
/// Constants of the bag items.
/// </summary>
public class AdvConstData
{
	/// <summary>
	/// Item types (itemData.type).
	/// </summary>
	public enum BgItemType
	{
		// ToolUse opens the recycle panel for type 10, the special word exchange items.
		KingCraftAuthority = (int)Const.toolType.WORDS_EXCHANGE_SPECIAL
	}
}
