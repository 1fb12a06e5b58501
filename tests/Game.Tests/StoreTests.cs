/*
 * Opens the store from the menu with a set coin balance. It checks tab switching, buying and
 * equipping items, free and paid coin packs, rematch packs and the balance floor. Ownership is
 * read back from preferences keyed by item, number and "Status", where tests expect 0 for not
 * owned, 1 for owned and 2 for equipped. Children lists a transform's direct child objects so a
 * test can see which store panels are active.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class StoreTests : GameTest
{
	void OpenStore(int coins)
	{
		StartGame();
		// The balance is set after StartGame and before the menu opens, so the store starts with
		// it.
		StoreConstants.coinBalance = coins;
		Run("tap Intro playBtnFunction", "wait 1");
	}

	static int Status(string item, int n)
	{
		// For example, ("Bat", 2) reads "Bat2Status".
		return PlayerPrefs.GetInt(item + n + "Status");
	}

	[Fact]
	public void TheStoreOpensOnBatsShowsOneTabAtATimeAndEscapeClosesIt()
	{
		OpenStore(0);
		Assert.True(Find("BatScreen").activeSelf);
		Assert.True(GameConstants.isShopScreenOn);
		Run("tap StoreObject loadScreen BallScreen");
		// Only the ball panel and its tab highlight remain active.
		Assert.Equal(new[] { "BallScreen", "ballsEnableImage" },
			Find("StoreObject").transform.Children().Where(c => c.activeSelf).Select(c => c.name));
		Run("key Escape");
		Assert.Null(GameObject.Find("StoreObject"));
		Assert.False(GameConstants.isShopScreenOn);
	}

	[Fact]
	public void BuyingABatWithCoinsOwnsItChargesTheShownPriceAndRedrawsTheStore()
	{
		OpenStore(5000);
		Run("tap BatScreen getItemHandler 2");
		// Bat 2's price shows in slot 1 and its buy button is BatBuy1, so the item number is one
		// above the slot. Buying takes 5000 to 4000, and Equip replaces Get.
		Assert.Equal("1000", TextOf("BatPrice1"));
		Run("click BatBuy1");
		Assert.Equal(1, Status("Bat", 2));
		Assert.Equal(4000, StoreConstants.coinBalance);
		Assert.True(Find("Bat2Equip").activeSelf);
		Assert.False(Find("Bat2Get").activeSelf);
		Run("tap BatScreen getItemHandler 3", "click BatBuy2");
		// Buying bat 3 through slot 2 logs exactly one purchase line naming MetalPipe.
		Assert.Equal(1, Logged("GA: Buy MetalPipe - 100 - 100 - 3000"));
	}

	[Fact]
	public void TheStarterItemsAreEquippedAndEquippingLeavesExactlyOneItemEquipped()
	{
		OpenStore(0);
		Assert.True(Find("Bat1Equipped").activeSelf);
		Assert.True(Find("Bat2Get").activeSelf);
		PlayerPrefs.SetInt("Bat2Status", 1);
		PlayerPrefs.SetInt("Bat3Status", 1);
		// As in a store whose first row has no get button.
		Find("Bat1").GetComponent<StoreScreenVisibilityScript>().getButton = null;
		Run("click Bat2Equip");
		// Equipping bat 2 gives it 2 and returns bat 1 to 1, while bat 3 stays 1, so exactly one
		// bat carries 2. GetEquipment then reads bat 2 as DhobiBat.
		Assert.Equal(new[] { 1, 2, 1, 0, 0, 0 }, Enumerable.Range(1, 6).Select(n => Status("Bat", n)));
		Assert.True(Find("Bat2Equipped").activeSelf);
		Assert.False(Find("Bat2Equip").activeSelf);
		Assert.True(Find("Bat1Equip").activeSelf);
		GameConstants.GetEquipment();
		Assert.Equal(BatVariations.DhobiBat, GameConstants.currentUsedBat);
	}

	[Fact]
	public void StumpsAndBallsAreBoughtLikewiseAndTooFewCoinsWriteNothing()
	{
		OpenStore(1500);
		Run("tap StoreObject loadScreen StumpScreen", "tap StumpScreen getItemHandler 2", "click StumpsBuy1");
		// Stumps 2 costs 1000 (1500 to 500). Ball 2 at 500 coins is refused with the no-coin popup
		// and nothing written, then bought for exactly 1000.
		Assert.Equal((1, 500), (Status("Stumps", 2), StoreConstants.coinBalance));
		Run("tap StoreObject unlockBalls 1");
		Assert.Equal((0, 500), (Status("Ball", 2), StoreConstants.coinBalance));
		Assert.True(Find("NoCoinPopup").activeSelf);
		StoreConstants.coinBalance = 1000;
		Run("tap StoreObject unlockBalls 1");
		Assert.Equal((1, 0), (Status("Ball", 2), StoreConstants.coinBalance));
	}

	[Fact]
	public void BuyingTheCostliestBatSetsItsAchievement()
	{
		OpenStore(15000);
		Run("tap BatScreen getItemHandler 6", "click BatBuy5");
		Assert.Equal(1, Status("Bat", 6));
		Assert.True(AchievementsScript.isCostliestBatPurchasedAchieved);
	}

	[Fact]
	public void CoinsTabShowsPacksGivesFreeCoinsOnATimerAndPaidPacksAreRefused()
	{
		OpenStore(0);
		Run("tap StoreObject loadScreen CoinScreen");
		Assert.Equal(new[] { "10", "20", "30", "40", "50" }, Enumerable.Range(0, 5).Select(i => TextOf("coinValueText" + i)));
		Assert.Equal("FREE", TextOf("coinAmountText0"));
		// Only the first pack is free; the others have no amount text.
		Assert.Null(TextOf("coinAmountText1"));
		Run("tap CoinScreen buyFreeCoins", "wait 0.1");
		Assert.Equal(10, StoreConstants.coinBalance);
		// 14400 s is four hours until the free coins return. The free button hides and the
		// countdown shows.
		Assert.Equal(1, Logged("Notification in 14400 s"));
		Assert.False(Find("FreeCoins").activeSelf);
		Assert.True(Find("TimeKeeper").activeSelf);
		Assert.EndsWith(":", TextOf("hour"));
		Run("tap CoinScreen buyCoinPack1");
		Assert.Equal(10, StoreConstants.coinBalance);
		Assert.Equal(1, Logged("refused: unpaid"));
	}

	[Fact]
	public void TheFreeCoinsComeBackOnALaterDayButNotWithinTheHours()
	{
		DateTime now = DateTime.Now;
		// Storing the current hour, day, month and year marks the free coins as just collected, so
		// the store hides them and the timer flag is on.
		PlayerPrefs.SetInt("CurrentHour", now.Hour);
		PlayerPrefs.SetInt("CurrentDay", now.Day);
		PlayerPrefs.SetInt("CurrentMonth", now.Month);
		PlayerPrefs.SetInt("CurrentYear", now.Year);
		OpenStore(0);
		Run("tap StoreObject loadScreen CoinScreen");
		Assert.False(Find("FreeCoins").activeSelf);
		Assert.True(PlayerPrefsX.GetBool("FreeTimer"));

		// Collected 59 minutes ago, across an hour or midnight: about three hours are left.
		DateTime collected = now.AddMinutes(-59);
		PlayerPrefs.SetInt("CurrentHour", collected.Hour);
		PlayerPrefs.SetInt("CurrentMinute", collected.Minute);
		Run("wait 0.1");
		// Either text is accepted because a minute boundary may pass between storing and reading.
		Assert.Contains(TextOf("hour") + TextOf("minute"), new[] { "03:00:", "02:59:" });

		// Day 0 never matches today, so after the reload the free coins are offered again.
		PlayerPrefs.SetInt("CurrentDay", 0);
		Load("MenuScene");
		Run("tap StoreObject loadScreen CoinScreen");
		Assert.True(Find("FreeCoins").activeSelf);
		Assert.False(Find("TimeKeeper").activeSelf);
	}

	[Fact]
	public void RematchPacksTradeCoinsAndNeverGoBelowTheirPrice()
	{
		OpenStore(1000);
		Run("tap StoreObject loadScreen RematchScreen", "click RematchPack1");
		// One pack trades 1000 coins for 20 rematches; with 999 coins it is refused and nothing
		// changes.
		Assert.Equal((20, 0), (StoreConstants.rematchesBalance, StoreConstants.coinBalance));
		StoreConstants.coinBalance = 999;
		Run("click RematchPack1");
		Assert.Equal((20, 999), (StoreConstants.rematchesBalance, StoreConstants.coinBalance));
		Assert.True(Find("NoCoinPopup").activeSelf);
	}

	[Fact]
	public void TheCoinBalanceNeverGoesBelowZero()
	{
		StoreConstants.coinBalance = 3;
		// 3 − 5 would be −2, but the balance reads back as 0.
		StoreConstants.coinBalance -= 5;
		Assert.Equal(0, StoreConstants.coinBalance);
	}
}

static class TransformExtensions
{
	public static System.Collections.Generic.IEnumerable<GameObject> Children(this Transform t)
	{
		// Yields direct children only, lazily and in index order.
		for (int i = 0; i < t.childCount; i++)
			yield return t.GetChild(i).gameObject;
	}
}
