/// <summary>
/// Store item status as saved in "&lt;Item&gt;&lt;n&gt;Status" (0 not owned, 1 owned, 2 equipped). The starter
/// items are given, not bought: the first run leaves them equipped.
/// </summary>
public enum StoreContributionEnum
{
	NotPurchased = 2
}
