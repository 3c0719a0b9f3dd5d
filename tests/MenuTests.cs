/*
 * Each test drives the game through the host the way a player would: it clicks buttons by their
 * text or by number, then checks the recorded text screen, the GameStats component and the saved
 * PlayerPrefs. Some tests write saved-game lines with Profile before Launch, so the game starts on
 * a prepared profile. Restart saves the preferences and launches again on the same file, which is
 * how these tests check that a setting or purchase is kept. Any error the game reports is gathered
 * in Errors, and several tests require it to stay empty.
 */
using System.Linq;
using Host;
using Soomla.Store;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void StartShowsTheMainMenu()
	{
		Launch();
		string screen = Screen();
		Assert.Contains("Level: 1", screen);
		Assert.Contains("Exp: 0%", screen);
		foreach (string button in new[] { "Start", "Options", "Statistics", "Shop", "Achievements", "Journal", "Black store", "Exit", "Special Sale!" })
			Assert.Contains("] " + button, screen);
		Click("Statistics");
		Click("Back");
		Restart();
		Assert.Contains("] Start", Screen());
		Assert.Empty(Errors);
	}

	[Fact]
	public void OptionsToggleSaveSwitchLanguageAndSurviveARestart()
	{
		Launch();
		Click("Options");
		// Each option is clicked once, which moves it to its next value: the three on/off switches
		// turn off, the joystick size goes from 1 to 2, and the control mode goes from "Move from
		// world" to "Move from ship".
		foreach (string toggle in new[] { "Effects: on", "Sound: on", "Music: on", "Joystick size: 1", "Joystick control: Move from world" }) Click(toggle);
		string screen = Screen();
		foreach (string label in new[] { "Effects: off", "Sound: off", "Music: off", "Joystick size: 2", "Joystick control: Move from ship" }) Assert.Contains(label, screen);
		Assert.False(Find<AudioSource>("Music").enabled);
		Assert.Equal(1, PlayerPrefs.GetInt("MuSO"));

		// Switching the language relabels every button, so the next clicks use the Russian texts.
		// Switching back to English before Exit leaves English as the saved language, and the
		// check after Restart depends on that.
		Click("Language: ENG");
		Assert.Contains("Язык: Русский", Screen());
		Click("Выход");
		Assert.Contains("] Старт", Screen());
		Click("Опции");
		Click("Язык: Русский");
		Click("Exit");

		Restart();
		Click("Options");
		screen = Screen();
		Assert.Contains("Effects: off", screen);
		Assert.Contains("Language: ENG", screen);
		// The screen showed "Joystick size: 2" while the stored value is 1, so the label shows the
		// setting plus one.
		Assert.Equal(1, Stats.Settng.JoystickSize);
		Assert.Empty(Errors);
	}

	[Fact]
	public void StatisticsShowTheSavedRecords()
	{
		// Each line has the saved-game form "type key value". The records read back as the three
		// statistics below.
		Profile("int ScRs 4321", "int Frg 12", "int KlA 40", "int PMeS 200", "int PLS 1", "int LANG 1");
		Launch();
		Click("Statistics");
		string screen = Screen();
		Assert.Contains("Max score: 4321", screen);
		Assert.Contains("Max destroyed: 12", screen);
		Assert.Contains("All destroyed ships: 40", screen);
	}

	[Fact]
	public void ShopBuysItemsAndShipsUpgradesAndRefusesWithoutMoney()
	{
		Profile("int ImS 5000", "int PLS 2", "int PMeS 370", "int LANG 1");
		Launch();
		Click("Shop");
		Assert.Contains("Cargo container", Screen());
		ClickNth("Select", 1);
		// The first item costs 250: 5000 - 250 = 4750.
		Click("250");
		Assert.Equal(4750, Stats.ImperialMoney);
		Assert.Contains("In stock: 3 pcs.", Screen());
		Assert.NotEqual(string.Empty, Menu.ShopMessage);

		Click("Ships");
		ClickNth("Select", 2);
		// The buy overlay covers the Items toggle, so this click must not switch back to the item
		// shop.
		Click("Items");
		Assert.True(Menu.ShipShop, "the toggle under the buy overlay stays shut");
		// The second ship costs 2500: 4750 - 2500 = 2250. It starts with status 3 and a count of
		// 2.
		Click("2500");
		int shadow = Stats.Shop.FindShipNum("ShadowMk1");
		Assert.Equal(2250, Stats.ImperialMoney);
		Assert.Equal(3, Stats.Shop.SellShipStatus[shadow]);
		Assert.Equal(2, Stats.Shop.ShipCount[shadow]);

		ClickNth("Upgrade", 2);
		// The upgrade costs 1250: 2250 - 1250 = 1000, and the ship reaches rank 2.
		Click("1250");
		Assert.Equal(1000, Stats.ImperialMoney);
		Assert.Contains("Rank: 2", Screen());

		Click("Items");
		ClickNth("Select", 2);
		Click("50");
		Assert.Equal(950, Stats.ImperialMoney);
		// With only 10 left, a second 50 purchase must be refused. Both the money and the AddCargo
		// count of 3 stay as they were.
		Stats.ImperialMoney = 10;
		ClickNth("Select", 1);
		Click("50");
		Assert.Equal(10, Stats.ImperialMoney);
		Assert.Equal(3, Stats.Shop.FindItemCount("AddCargo", "Art"));

		Click("Back");
		Restart();
		Assert.Equal(10, Stats.ImperialMoney);
		Assert.Equal(2f, Stats.Shop.GetShipUpgrade("ShadowMk1"));
		Assert.Contains("ShadowMk1", Stats.OpenItems.ShipOpened);
	}

	[Fact]
	public void AchievementsPageThroughTiersAndPayEachRewardOnce()
	{
		Launch();
		Click("Achievements");
		Assert.Contains("Progress: 0/10", Screen());
		// Twelve clicks of Next. are expected to leave AchivMenuNum at AName.Count - 3, where the
		// shown goal reads 0/20.
		for (int i = 0; i < 12; i++) Click("Next.");
		Assert.Equal(Stats.Achives.AName.Count - 3, Menu.AchivMenuNum);
		Assert.Contains("Progress: 0/20", Screen());

		int money = Stats.ImperialMoney;
		// The two calls add 12 and then 5 against a goal of 10. The money may rise by only 100, so
		// the reward is paid once even though the total passes the goal by 7.
		Stats.Achives.AddProgress("DestroyEnemy", 12);
		Stats.Achives.AddProgress("DestroyEnemy", 5);
		Assert.Equal(money + 100, Stats.ImperialMoney);
		Assert.Equal(0, Stats.Achives.FindStatusAchive("DestroyEnemy2"));
		Click("Back");
		Assert.Contains("DestroyEnemy2", Stats.Achives.AName);

		// The black-market reward lands one frame later, which is why a frame runs before the 5
		// credits are checked.
		Stats.Achives.AddProgress("ShopBlack", 5);
		GameHost.Frames(1);
		Assert.Equal(5, Stats.BlackMarketMoney);
	}

	[Fact]
	public void HigherShootTiersShowTheirOwnTexts()
	{
		Launch();
		// Progress is added in three steps, each followed by RecordsSave, so that Shoot climbs to
		// its third and fourth tiers. Those tiers must take AchivInfo entries 100 and 101.
		Stats.Achives.AddProgress("Shoot", 2000);
		Stats.RecordsSave();
		Stats.Achives.AddProgress("Shoot", 7500);
		Stats.RecordsSave();
		Stats.Achives.AddProgress("Shoot", 25000);
		Stats.RecordsSave();
		Achivements a = Stats.Achives;
		Assert.Equal(Stats.LoadText.AchivInfo[100], a.AInfo[a.AName.IndexOf("Shoot3")]);
		Assert.Equal(Stats.LoadText.AchivInfo[101], a.AInfo[a.AName.IndexOf("Shoot4")]);
	}

	[Fact]
	public void JournalSectionsLeadToComingSoonAndStoryEntriesAreKept()
	{
		Launch();
		Click("Journal");
		Click("History");
		Assert.Contains("Coming soon...", Screen());
		Click("Back");
		Assert.Contains("] Journal", Screen());

		// Setting InfoData to 1 and calling StartOpen opens the story entries. RecordsSave writes
		// them, so after Restart Opened must hold exactly the two start entries.
		Stats.Journal.InfoData = 1;
		Stats.Journal.StartOpen();
		Stats.RecordsSave();
		Restart();
		Assert.Equal(new[] { "StoryStart", "StoryStart2" }, Stats.Journal.Opened);
		Assert.Equal(2, Stats.Journal.SStory.Count);
	}

	[Fact]
	public void BlackStoreMarketAnswersUnpaid()
	{
		Launch();
		Click("Black store");
		// The purchase service runs only while the black store is open: it is on here and off
		// again after Back.
		Assert.True(SoomlaStore.IabServiceStarted);
		Click("1");
		Click("Buy");
		Assert.Equal(0, Stats.Store.GetBlackCredits());
		Click("Back");
		Click("Special Sale!");
		Click("Buy");
		Click("Back");
		Assert.Equal(0, Stats.Settng.Ads);
		Assert.Contains("] Special Sale!", Screen());
		Click("Black store");
		Click("Back");
		Assert.False(SoomlaStore.IabServiceStarted);

		// AnswerPaid is set back in finally, so a failed click cannot leave later tests with a
		// market that pays.
		Market.AnswerPaid = true;
		try
		{
			Click("Black store");
			Click("1");
			Click("Buy");
		}
		finally { Market.AnswerPaid = false; }
		Assert.Equal(25, Stats.BlackMarketMoney);
		Restart();
		Assert.Equal(25, Stats.Store.GetBlackCredits());
	}

	[Fact]
	public void MissionSetupCyclesAndEquipsUpToTheLoadLimit()
	{
		Launch();
		Stats.Shop.AddItem("AddCargo");
		Stats.Shop.AddItem("AddCargo");
		Stats.Shop.AddItem("AddCargo");
		Stats.Shop.AddItem("AddCargo");
		Click("Start");
		Click("Normal");
		// Choosing "Normal" stores a difficulty of 4.
		Assert.Equal(4, Stats.Dif);
		Click("Choose ship");
		Assert.Equal(0, Stats.CurrShip);
		// Four Add item clicks try to equip all four AddCargo. Only ItemLoadMax of them go on and
		// the rest stay in the shop stock. Return to inventory then puts every one back.
		for (int i = 0; i < 4; i++) Click("Add item");
		Assert.Equal(Stats.OpenItems.ItemLoadMax, Stats.OpenItems.StartedItems.Count);
		Assert.Equal(4 - Stats.OpenItems.ItemLoadMax, Stats.Shop.FindItemCount("AddCargo", "Art"));
		Click("Return to inventory");
		Assert.Empty(Stats.OpenItems.StartedItems);
		Assert.Equal(4, Stats.Shop.FindItemCount("AddCargo", "Art"));
	}
}
