/*
 * Checks the shared services behind the game: remote rate and store links, encoded saved progress,
 * ad timing and the no-ads switch, music and effect sources, pop-up callbacks, and table lookups.
 * Most tests start with Game.New and check a value or the log text that Game.Do, Game.Restart or
 * Game.Log returns. The link tests point HTLoadRateLinks at a local HTTP server through the
 * WWW_HOST variable and poll until the store list arrives.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

/// <summary>Saved progress, ads, sound, pop-ups, links and the tables.</summary>
public class ServiceTests {

	/// <summary>The menu's rate and store links fetched from a server on this machine that answers
	/// three lines, or 404 for the rate list when rateFails.</summary>
	static HTLoadRateLinks FetchLinks(bool rateFails) {
		// Binding to port 0 lets the system choose a free port, which is then released so
		// HttpListener can take it.
		TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		string host = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();
		using HttpListener server = new HttpListener();
		server.Prefixes.Add(host + "/");
		server.Start();
		Task.Run(() => {
			while (server.IsListening) {
				HttpListenerContext context;
				// GetContext throws once the using block disposes the server, and that ends this
				// background loop.
				try { context = server.GetContext(); } catch (Exception) { return; }
				bool rate = context.Request.Url.AbsolutePath == "/rate-links.xml";
				// A 404 still carries the body, so a client that kept the text would show ra, ri
				// and rw instead of the defaults.
				if (rate && rateFails) context.Response.StatusCode = 404;
				context.Response.OutputStream.Write(Encoding.UTF8.GetBytes(rate ? "ra\nri\nrw" : "sa\nsi\nsw"));
				context.Response.Close();
			}
		});
		Environment.SetEnvironmentVariable("WWW_HOST", host);
		try {
			Game.New("wait 0.05");
			HTLoadRateLinks links = HTLoadRateLinks.instance;
			// The store list is always answered with sw as its third line, so polling waits for
			// it, up to 250 rounds of 20 ms, about 5 seconds.
			for (int i = 0; i < 250 && links.S_WPLink != "sw"; i++) {
				Thread.Sleep(20);
				Game.Do("wait 0.02");
			}
			return links;
		} finally {
			// Clearing the variable keeps later tests from reaching this server once it is gone.
			Environment.SetEnvironmentVariable("WWW_HOST", null);
		}
	}

	[Fact]
	public void RateAndStoreLinksComeFromTheRemoteLists() {
		HTLoadRateLinks links = FetchLinks(false);
		Assert.Equal(new[] { "ra", "ri", "rw", "sa", "si", "sw" },
			new[] { links.R_AndroidLink, links.R_IOSLink, links.R_WPLink, links.S_AndroidLink, links.S_IOSLink, links.S_WPLink });
	}

	[Fact]
	public void AFailedFetchKeepsTheDefaultLinks() {
		HTLoadRateLinks links = FetchLinks(true);
		Assert.Equal("sw", links.S_WPLink);
		// With the rate list failing, all three rate links keep one shared default while the store
		// links still load.
		Assert.All(new[] { links.R_AndroidLink, links.R_IOSLink, links.R_WPLink }, link => Assert.Equal("https://social.example/page", link));
	}

	[Fact]
	public void ProgressIsSavedEncodedAndLoadedAfterARestart() {
		Game.New("wait 0.2", "click Play", "wait 0.1", "down F3", "up F3");
		Game.Save("HERO_LEVEL", 2);
		Game.Save("MAX_LEVEL", 4);
		HTSecuredPlayerPrefs.setFloat("BEST_SCORE", 20);
		// Both the key and the value are passed through crypt, so the plain key never appears in
		// the stored prefs.
		Assert.Equal(HTSecuredPlayerPrefs.crypt("5000"), PlayerPrefs.GetString(HTSecuredPlayerPrefs.crypt("TOTAL_COIN")));
		Assert.DoesNotContain("TOTAL_COIN", Game.Prefs());
		Assert.Contains("Coins: 5000", Game.Restart("wait 0.2", "click Play", "wait 0.1"));
		// All four saved values come back after the restart: 5000 coins from F3, hero level 2, max
		// level 4 and a best of 20.
		Assert.Equal((5000, 2, 4, 20f), (PlayerInfos.TOTAL_COIN, PlayerInfos.HERO_LEVEL, PlayerInfos.MAX_LEVEL, PlayerInfos.SCORE_BEST));
	}

	[Fact]
	public void SecuredPrefsRoundTripDefaultsAndANonNumber() {
		Game.New();
		HTSecuredPlayerPrefs.setString("name", "Ann");
		HTSecuredPlayerPrefs.setFloat("speed", 2.5f);
		Assert.Equal(("Ann", 2.5f), (HTSecuredPlayerPrefs.getString("name"), HTSecuredPlayerPrefs.getFloat("speed")));
		Assert.Equal(("", 7, 3f), (HTSecuredPlayerPrefs.getString("none"), HTSecuredPlayerPrefs.getInt("none", 7), HTSecuredPlayerPrefs.getFloat("none", 3)));
		// getInt parses the stored text, so reading the string Ann as a number throws instead of
		// returning the default.
		Assert.Throws<FormatException>(() => HTSecuredPlayerPrefs.getInt("name"));
	}

	[Fact]
	public void BannerIsCreatedOnceAndInterstitialsKeepTheirCooldown() {
		// The log spans two sessions, and the banner may be created at most once across them.
		string log = Game.New("wait 0.2") + Game.Restart("wait 0.2", "click Play", "wait 0.1", "click GO", "wait 0.3");
		Assert.True(Game.Count(log, "Ad: banner created") <= 1);
		// The last three banner states are shown on the menu, hidden by GO, then shown again in
		// the level.
		Assert.Equal(new[] { "shown", "hidden", "shown" }, log.Split('\n').Where(l => l.StartsWith("Ad: banner ") && !l.Contains("created")).Select(l => l.Trim().Substring(11)).TakeLast(3));
		Assert.Contains("Ad: interstitial shown", Game.Log(() => HTAdMob.ShowInterAd()));
		// Moving the last ad 61 seconds into the past allows the next interstitial; the immediate
		// retry is blocked because the start resets last_time_ads to now.
		HTAdMob.last_time_ads = Time.time - 61;
		Assert.Contains("Ad: interstitial started", Game.Log(() => HTAdMob.TryToShow_AdmobInter()));
		Assert.DoesNotContain("interstitial", Game.Log(() => HTAdMob.TryToShow_AdmobInter()));
		Assert.Equal(Time.time, HTAdMob.last_time_ads);
	}

	[Fact]
	public void NoAdsAtAllOnceNoAdsIsSet() {
		Game.New();
		Game.Save("NOADS", 1);
		string log = Game.Restart("wait 0.2", "click Play", "wait 0.1", "click GO", "wait 0.3") + Game.Log(() => {
			// Setting the last ad far in the past rules out the cooldown, so any silence comes
			// from NOADS alone.
			HTAdMob.last_time_ads = -100;
			HTAdMob.TryToShow_AdmobInter();
			HTAdMob.LoadAndShowInterAd();
			HTAdMob.ShowInterAd();
			HTAdMob.HideBanner();
		});
		// Zero HP ends the run, so the game-over path is also checked for ad calls.
		Game.Find<Goku>().mHPCurrent = 0;
		log += Game.Do("wait 1.2");
		Assert.DoesNotContain("Ad:", log);
	}

	[Fact]
	public void MusicSurvivesSceneLoadsAndEffectsRotateTheirSources() {
		Game.New("wait 0.2");
		HTMusic music = HTMusic.Instance;
		HTSoundEffect sound = HTSoundEffect.Instance();
		Game.Do("click Play", "wait 0.1", "down Escape", "up Escape", "wait 0.1");
		// Going to scene 1 and back leaves the first HTMusic as the only instance.
		Assert.Same(music, Assert.Single(Game.All<HTMusic>()));
		music.Pause(0);
		Assert.False(music.audios[0].isPlaying);
		music.Play(0);
		Assert.True(music.audios[0].isPlaying);
		music.Stop(0);
		Assert.False(music.audios[0].isPlaying);
		sound.audio_index = 0;
		// Four effect sources are used in turn: starting from 0, each play advances the index,
		// which wraps from 3 back to 0.
		Assert.Equal(new[] { 1, 2, 3, 0 }, Enumerable.Range(0, 4).Select(i => { sound.PlayEffect("hit"); return sound.audio_index; }));
		Assert.Equal("hit", sound.getAudio("hit").name);
		Assert.Contains("Null audio", Game.Log(() => Assert.Null(sound.getAudio("none"))));
		// The attack effect is one of a1 to a6.
		Assert.Matches("Play effect a[1-6]\\b", Game.Log(() => sound.PlayAttackEffect()));
	}

	[Fact]
	public void PopUpsRunTheirCallbacksAndClose() {
		Game.New("wait 0.1");
		HTW w = HTW.Instance();
		int yes = 0, no = 0, closed = 0;
		string name = null;
		w.addWarning("Sure?", () => yes++, () => no++);
		Assert.Contains("Info: Sure?", Game.Do("wait 0.02"));
		// OK runs the yes callback and Close runs the no callback, and either one hides the yes/no
		// window.
		Game.Do("click OK");
		Assert.Equal(1, yes);
		Assert.False(w.wYesNo.activeSelf);
		w.addWarning("Again?", () => yes++, () => no++);
		Game.Do("click Close");
		Assert.Equal((1, 1), (yes, no));
		Assert.False(w.wYesNo.activeSelf);
		w.addInput("Name?", typed => name = typed, () => closed++);
		w.wInput.GetComponent<HTWInput>().inputName.text = "Ann";
		// OK passes the typed name to the callback, and Close runs the closed callback.
		Game.Do("click OK");
		Assert.Equal("Ann", name);
		Game.Do("click Close");
		Assert.Equal(1, closed);
		Assert.False(w.wInput.activeSelf);
		w.wYesNo.SetActive(true);
		w.wInput.SetActive(true);
		w.hideAll();
		Assert.False(w.wYesNo.activeSelf || w.wInput.activeSelf || w.wLoading.activeSelf);
		w.wLoading.GetComponent<HTWLoading>().Level = 1;
		// The animator event at 0.1 seconds calls showAnimFinished, which loads the scene set in
		// Level, here 1.
		w.wLoading.AddComponent<Animator>().AddEvent(null, "showAnimFinished", 0.1f);
		w.wLoading.SetActive(true);
		Assert.StartsWith("scene 1", Game.Last(Game.Do("wait 0.2")));
	}

	[Fact]
	public void SampleInfoDrawsLabelsAndItsButtonOpensTheSite() {
		Game.New();
		new GameObject("Info").AddComponent<SampleInfo>();
		// The label text is drawn in brackets, and clicking the button with that text opens the
		// same address.
		Assert.Contains("[http://itween.pixelplacement.com]", Game.Do("wait 0.02"));
		Assert.Contains("OpenURL http://itween.pixelplacement.com", Game.Do("click http://itween.pixelplacement.com"));
	}

	[Fact]
	public void TableLookupsOfAnUnknownIdGiveNullOrThrow() {
		// The getXByID lookups return null for unknown ids, while I.Get throws
		// KeyNotFoundException for an unknown id.
		Assert.Null(HTEnemyData.getHTEnemyByID(32));
		Assert.Null(HTLevelData.getHTLevelByID(51));
		Assert.Null(HTHeroUpgradeData.getHTHeroUpgradeByID(-1));
		Assert.Equal(101, HTEnemyData.I.Get(31).prefab_name);
		Assert.Throws<KeyNotFoundException>(() => HTHeroUpgradeData.I.Get(10));
	}
}
