/// <summary>
/// One store tab (bats, balls or stumps) and its items' buttons.
/// </summary>
public interface IStoreScreenUI
{
	void getItemHandler(int item);
	void equipHandler(int item);
	void unEquipItem();
	void hideAllPopups();
	void refreshButtons(string s = "");
}
