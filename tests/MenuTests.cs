/*
 * Drives the menu and level-select screens through the Game helper, which runs text commands such
 * as waits, clicks and key presses and returns the rendered screen as text. Each test seeds saved
 * values with Game.Save or HTSecuredPlayerPrefs, restarts so the menu reads them, and then checks
 * the screen text, the saved prefs and component state. Game.New begins a run and Game.Restart
 * starts again from what was saved, so a value only counts as persisted once it survives a
 * Restart.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The main menu and the level-select screen.</summary>
public class MenuTests {

	[Fact]
	public void MenuStartShowsTheSavedBestWithMusicAndBanner() {
		Game.New();
		// The stored best of 301 must be shown as 150m, so this pins how the menu turns the saved
		// best into its label.
		HTSecuredPlayerPrefs.setFloat("BEST_SCORE", 301);
		Game.Restart();
		// The banner line is still expected with this component disabled after the restart.
		Game.Find<HTAdMob>().enabled = false;
		string screen = Game.Do("wait 0.2");
		Assert.Contains("BestText: Best score: 150m", screen);
		Assert.Contains("Ad: banner shown", screen);
		// Track 0 plays on the menu and track 1 stays silent; the GO test checks that the two
		// swap.
		Assert.True(HTMusic.Instance.audios[0].isPlaying);
		Assert.False(HTMusic.Instance.audios[1].isPlaying);
	}

	[Fact]
	public void PlayLoadsAnInterstitialAndOpensLevelSelect() {
		string screen = Game.New("wait 0.2", "click Play");
		Assert.Contains("Ad: interstitial loaded", screen);
		Assert.Contains("Play effect btn", screen);
		// The last screen line reports the scene load, so the click must end with scene 1 being
		// loaded.
		Assert.StartsWith("scene 1", Game.Last(screen));
	}

	[Fact]
	public void EndlessFillsTheLoadingWindowAndStartsEndlessMode() {
		string loading = Game.New("wait 0.2", "click Endless", "wait 0.02");
		// A currentLevel of -1 is what the endless path sets, in contrast to the numbered stages
		// chosen in the level panel.
		Assert.Equal(-1, PlayerInfos.currentLevel);
		// Only 0.02 seconds after the click the loading bar is already at 0.30, and 0.3 seconds
		// later scene 2 is running with a zero score.
		Assert.Contains("Progress: fill 0.30", loading);
		string game = Game.Do("wait 0.3");
		Assert.Contains("scene 2", game);
		Assert.Contains("Score: 0", game);
	}

	[Fact]
	public void LeaderboardSubmitsMaxLevelAndBestScore() {
		Game.New();
		Game.Save("MAX_LEVEL", 3);
		HTSecuredPlayerPrefs.setFloat("BEST_SCORE", 40);
		string screen = Game.Restart("wait 0.2", "click Leaderboard");
		Assert.Contains("Game services: connected", screen);
		// MAX_LEVEL goes to the story board and the stored best goes to the endless board as 40,
		// unlike the converted value in the menu label.
		Assert.Contains("Leaderboard UM_Story: 3", screen);
		Assert.Contains("Leaderboard UM_Endless: 40", screen);
	}

	[Fact]
	public void LevelSelectScreenShowsArcCoinsHeroAndPrice() {
		Game.New();
		Game.Save("MAX_LEVEL", 9);
		Game.Save("HERO_LEVEL", 1);
		Game.Save("TOTAL_COIN", 9000);
		// With MAX_LEVEL 9 the arc text reads 1 - 3 and the third level image is the only one
		// shown; HERO_LEVEL 1 picks the second hero image.
		string screen = Game.Restart("wait 0.2", "click Play", "wait 0.1");
		Assert.Contains("ArcText: Arc: 1 - 3", screen);
		Assert.Contains("Coins: 9000", screen);
		Assert.Contains("HeroName: SS Level 1", screen);
		Assert.Contains("Price: 10000", screen);
		// With 9000 coins against a price of 10000, Train starts disabled.
		Assert.Contains("[Train] off", screen);
		MenuSelect select = Game.Find<MenuSelect>();
		Assert.Equal(select.levelImgs[2], Assert.Single(select.levelImgs, i => i.gameObject.activeSelf));
		Assert.Equal(select.heroLevels[1], Assert.Single(select.heroLevels, i => i.gameObject.activeSelf));
		// F3 adds 5000 coins, giving 9000 + 5000 = 14000, which covers the 10000 price and enables
		// Train.
		Assert.DoesNotContain("[Train] off", Game.Last(Game.Do("down F3", "up F3")));
		Assert.Equal(14000, HTSecuredPlayerPrefs.getInt("TOTAL_COIN"));
	}

	[Fact]
	public void EscapeClosesTheLevelPanelThenTheGemPanelThenGoesBack() {
		// Both panels are opened before any Escape, so each press has to close only the topmost
		// one.
		Game.New("wait 0.2", "click Play", "wait 0.1", "click SelectLevel", "click FreeGem");
		MenuSelect select = Game.Find<MenuSelect>();
		Game.Do("down Escape", "up Escape");
		Assert.False(select.selectLevelPanel.activeSelf);
		Assert.True(select.freegemPanel.activeSelf);
		Game.Do("down Escape", "up Escape");
		Assert.False(select.freegemPanel.activeSelf);
		// With no panel left open, Escape returns to scene 0.
		Assert.Contains("scene 0", Game.Do("down Escape", "up Escape"));
	}

	[Fact]
	public void TrainPaysTheTierPriceAndSavesLevelAndCoins() {
		// On a new game F3 gives 5000 coins and the first Train spends all of them, so the tier 0
		// price is 5000 and the next tier shows 10000.
		string screen = Game.New("wait 0.2", "click Play", "wait 0.1", "down F3", "up F3", "click Train");
		Assert.Contains("upgrade player!", screen);
		Assert.Contains("Price: 10000", screen);
		Assert.Equal(1, HTSecuredPlayerPrefs.getInt("HERO_LEVEL"));
		Assert.Equal(0, HTSecuredPlayerPrefs.getInt("TOTAL_COIN"));
		// The restart proves that the zero balance was saved and not only shown.
		Assert.Contains("Coins: 0", Game.Restart("wait 0.2", "click Play", "wait 0.1"));
	}

	[Fact]
	public void TopHeroLevelHidesThePriceAndCannotTrain() {
		Game.New();
		Game.Save("HERO_LEVEL", 9);
		Game.Save("TOTAL_COIN", 99999);
		string screen = Game.Restart("wait 0.2", "click Play", "wait 0.1", "click Train");
		Assert.DoesNotContain("Price:", Game.Last(screen));
		Assert.Contains("[Train] off", screen);
		// Calling btnTrain directly, bypassing the disabled button, still leaves HERO_LEVEL at 9.
		Game.Find<MenuSelect>().btnTrain();
		Assert.Equal(9, PlayerInfos.HERO_LEVEL);
	}

	[Fact]
	public void LevelPanelShowsStagesAndPicksALevel() {
		Game.New();
		Game.Save("MAX_LEVEL", 9);
		string screen = Game.Restart("wait 0.2", "click Play", "wait 0.1", "click SelectLevel", "wait 0.1");
		Assert.Contains("ArcLabel: ARC: 1", screen);
		Assert.Contains("[Next] off", screen);
		SelectLevelPanel panel = Game.Find<SelectLevelPanel>();
		// On the page that opens, the first two stages are ticked and the third, the next playable
		// one, is open while the rest are locked.
		Assert.Equal(new[] { true, true, false, false, false, false, false }, panel.levels.Select(l => l.checkImage.gameObject.activeSelf));
		Assert.Equal(new[] { true, true, true, false, false, false, false }, panel.levels.Select(l => l.GetComponent<UnityEngine.UI.Button>().interactable));
		Game.Do("click Prev", "wait 0.1");
		// One page back every stage is ticked, and a second Prev reaches the first page, where
		// Prev turns off.
		Assert.All(panel.levels, l => Assert.True(l.checkImage.gameObject.activeSelf));
		Assert.Contains("[Prev] off", Game.Do("click Prev", "wait 0.1"));
		// After stepping forward again, Slot3 selects level 9 and Slot1 selects level 8; picking a
		// slot closes the panel and updates the arc text.
		Game.Do("click Next", "wait 0.1", "click Slot3");
		Assert.Equal(9, PlayerInfos.currentLevel);
		Game.Do("click Slot1");
		Assert.Equal(8, PlayerInfos.currentLevel);
		Assert.False(panel.gameObject.activeSelf);
		Assert.Contains("ArcText: Arc: 1 - 2", Game.Do("wait 0.1"));
	}

	[Fact]
	public void ButtonSelectStages() {
		Game.New("wait 0.2", "click Play", "wait 0.1", "click SelectLevel");
		ButtonSelect slot = Game.Find<ButtonSelect>();
		UnityEngine.UI.Button button = slot.GetComponent<UnityEngine.UI.Button>();
		// The stage codes map as follows: 1 and 2 are cleared (clickable and ticked), 0 is
		// playable without a tick, and -1 is locked with no tick.
		slot.setStage(1);
		Assert.True(button.interactable && slot.checkImage.gameObject.activeSelf);
		slot.setStage(2);
		Assert.True(button.interactable && slot.checkImage.gameObject.activeSelf);
		slot.setStage(-1);
		Assert.False(button.interactable || slot.checkImage.gameObject.activeSelf);
		slot.setStage(0);
		Assert.True(button.interactable && !slot.checkImage.gameObject.activeSelf);
	}

	[Fact]
	public void FreeGemOfferPaysOnceAndAlwaysOpensItsLink() {
		// Offer1 is clicked twice: the link opens both times, but the 500 coins are paid only
		// once.
		string screen = Game.New("wait 0.2", "click Play", "wait 0.1", "click FreeGem", "click Offer1", "click Offer1");
		Assert.Equal(2, Game.Count(screen, "OpenURL https://gems.example/offer1"));
		Assert.Equal(500, HTSecuredPlayerPrefs.getInt("TOTAL_COIN"));
		FreeGemPanel panel = Game.Find<FreeGemPanel>();
		// Offer1 ticks the second image, and the tick is still there after a restart, so the claim
		// is saved.
		Assert.Equal(new[] { false, true, false }, panel.checkedImg.Select(i => i.gameObject.activeSelf));
		Game.Do("click Close");
		Assert.False(panel.gameObject.activeSelf);
		Game.Restart("wait 0.2", "click Play", "wait 0.1", "click FreeGem", "wait 0.1");
		Assert.True(Game.Find<FreeGemPanel>().checkedImg[1].gameObject.activeSelf);
	}

	[Fact]
	public void FreeGemRowMarksTheOfferAndOpensThePlatformLink() {
		string screen = Game.New("wait 0.2", "click Play", "wait 0.1", "click FreeGem", "click GemRow");
		// The default platform opens the Android link and records 99 under FreeGemRow.
		Assert.Contains("OpenURL https://gems.example/android", screen);
		Assert.Equal(99, HTSecuredPlayerPrefs.getInt("FreeGemRow"));
		Assert.True(Game.Find<HTFreeGemItems>().geted.gameObject.activeSelf);
		Application.platform = RuntimePlatform.IPhonePlayer;
		Assert.Contains("OpenURL https://gems.example/ios", Game.Do("click GemRow"));
		Application.platform = RuntimePlatform.WindowsPlayer;
		// On a platform other than Android or iPhone, the row click opens no link.
		Assert.DoesNotContain("OpenURL", Game.Do("click GemRow"));
	}

	[Fact]
	public void GoHidesTheBannerAndLoadsTheLevel() {
		string screen = Game.New("wait 0.2", "click Play", "wait 0.1", "click GO");
		Assert.Contains("Ad: banner hidden", screen);
		// GO hides the banner, starts the loading bar from 0.00, swaps the music tracks and shows
		// level 0 after 0.2 seconds.
		Assert.Contains("Progress: fill 0.00", screen);
		Assert.True(HTMusic.Instance.audios[1].isPlaying);
		Assert.False(HTMusic.Instance.audios[0].isPlaying);
		Assert.Contains("Score: Lv 0", Game.Do("wait 0.2"));
	}
}
