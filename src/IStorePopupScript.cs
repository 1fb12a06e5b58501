/// <summary>
/// The buy popup of one store item.
/// </summary>
public interface IStorePopupScript
{
	void enableDisableButton();
	void buyButtonHandler();
	void checkUnlockCondition(int foursrequired, int sixesrequired, int coinsrequired);
}
