/// <summary>
/// Store item status as saved in "&lt;Item&gt;&lt;n&gt;Status"; 0 is not owned.
/// </summary>
public enum StoreContributionEnum
{
	NotPurchased = 0
}
