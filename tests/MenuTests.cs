/*
 * Drive the Menu scene through GUI clicks: texts by UI language, saved counts and record shown,
 * the settings page, and shop sales and purchases, checked both in Prop and in what PlayerPrefs
 * keeps.
 */
using System.Globalization;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	[Theory]
	[InlineData("ru-RU", "Магазин", "Рекорд: 0")]
	[InlineData("en-US", "Store", "Record: 0")]
	[InlineData("de-DE", null, ": 0")]
	public void TextsFollowTheLanguage(string culture, string store, string record)
	{
		// The texts are static, so a culture case would otherwise see the previous case's values.
		Localization.StoreText = null;
		Localization.RecordText = null;
		CultureInfo.CurrentUICulture = new CultureInfo(culture);
		Engine.Load("Menu");
		Run(1);
		Assert.Equal(store, GUI.Calls.Find(call => call.Style == "ShopGUI").Text);
		// Contains on an array wants a whole Box text; for German the record box reads exactly ":
		// 0".
		Assert.Contains(record, Texts("Box"));
	}

	[Fact]
	public void MainMenuShowsTheSavedValuesAndStartsTheGame()
	{
		PlayerPrefs.SetInt("Case", 7);
		PlayerPrefs.SetInt("MultiCase", 8);
		PlayerPrefs.SetInt("SpeedCase", 9);
		PlayerPrefs.SetInt("Record", 42);
		PlayerPrefs.SetInt("Health", 3);
		Engine.Load("Menu");
		Run(1);
		Assert.Equal(new[] { "7", "8", "9" }, Texts("Label"));
		Assert.Contains("Record: 42", Texts("Box"));
		Assert.Equal("3", GUI.Calls.Find(call => call.Style == "HeartGUI").Text);

		// By the end of the click's frame Game1 is built, so the Player found already has WASD.
		Click("StartGUI");
		Assert.NotNull(Player.GetComponent<WASD>());
	}

	[Fact]
	public void SettingsButtonShowsComingSoonAndLeadsBack()
	{
		Engine.Load("Menu");
		Run(1);
		Click("SettingsGui");
		Run(1);
		Assert.Equal(new[] { "Coming Soon" }, Texts("Label"));
		Click("SettingsGui");
		Run(1);
		Assert.Contains(GUI.Calls, call => call.Style == "ShopGUI");
	}

	static void OpenShop()
	{
		Engine.Load("Menu");
		Run(1);
		Click("ShopGUI");
		Run(1);
	}

	[Fact]
	public void ShopSellsAndBuysAndSavesEachChange()
	{
		PlayerPrefs.SetInt("Case", 490);
		PlayerPrefs.SetInt("MultiCase", 11);
		PlayerPrefs.SetInt("SpeedCase", 101);
		OpenShop();
		// Selling all 11 multi and 101 speed crates adds 50 in total (490 to 540); the three
		// purchases then spend 500, leaving 40.
		Click("MultiSellGUI");
		Click("SpeedSellGUI");
		Assert.Equal(540, PlayerPrefs.GetInt("Case", 0));
		Click("HeartGUI");
		Click("MultiGUI");
		Click("SpeedGUI");
		Assert.DoesNotContain("ErrorBut", AudioSource.Played);

		// Reloading makes Prop read the values back from PlayerPrefs.
		Engine.Load("Menu");
		Run(1);
		Assert.Equal(new[] { 40, 0, 0, 2, 2, 9 }, new[] { Data.NumCaseAll, Data.NumMiltiCaseAll, Data.NumSpeedCaseAll, Data.Health, Data.MultiGlobal, Data.SpeedGlobal });
	}

	[Fact]
	public void RefusedPurchasesChangeNothingAndPlayTheErrorSound()
	{
		PlayerPrefs.SetInt("Case", 499);
		PlayerPrefs.SetInt("MultiCase", 10000);
		PlayerPrefs.SetInt("MultiGlobal", 100);
		OpenShop();
		Click("SpeedSellGUI");
		Click("HeartGUI");
		Click("MultiGUI");
		Click("SpeedGUI");
		// Button is the sound of opening the shop; each of the four later clicks is refused.
		Assert.Equal(new[] { "Button", "ErrorBut", "ErrorBut", "ErrorBut", "ErrorBut" }, AudioSource.Played);
		Assert.Equal(new[] { 499, 10000, 0, 1, 100, 10 }, new[] { Data.NumCaseAll, Data.NumMiltiCaseAll, Data.NumSpeedCaseAll, Data.Health, Data.MultiGlobal, Data.SpeedGlobal });
		Assert.Equal(499, PlayerPrefs.GetInt("Case", 0));
	}
}
