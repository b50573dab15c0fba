using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace Example {

	/// <summary>
	/// The engine assets that join the scripts: prefabs under the paths the scripts load, and the
	/// three scenes by build index, each Button wired to its handler as the inspector would. Art
	/// is left out; sizes and speeds are chosen so that play works.
	/// </summary>
	public static class Scenes {
		/// <summary>
		/// Used both as the Ground object's layer and, shifted into the hero's whatIsGround mask (1
		/// &lt;&lt; 8 = 256), so the two stay matched.
		/// </summary>
		public const int GroundLayer = 8;
		/// <summary>
		/// Each name becomes an AudioClip registered under SFX/ plus the name; Resources.Load
		/// returns null for any sound path not listed here.
		/// </summary>
		static readonly string[] clips = { "btn", "hit", "drop_health", "explose2", "win", "lost", "jump", "skill", "beam", "dropstuff", "health", "a1", "a2", "a3", "a4", "a5", "a6" };
		/// <summary>
		/// Host.Reset clears neither assets nor scene builders, so each Start after the first can
		/// skip the rebuilding.
		/// </summary>
		static bool registered;

		public static void Register() {
			if (registered) return;
			registered = true;
			// Host.Asset calls the factory once per path, so each of the ten paths, Goku0 to
			// Goku9, gets its own hero object; ten also matches the ten HeroImg entries in
			// LevelSelect.
			for (int tier = 0; tier < 10; tier++) Host.Asset("Heroes/Goku" + tier, HeroPrefab);
			// One prefab per table row, keyed by the row's prefab_name number, e.g. Enemies/3;
			// rows that share a number overwrite the same key.
			foreach (HTEnemy enemy in HTEnemyData.I.VALUE.Values) Host.Asset("Enemies/" + enemy.prefab_name, EnemyPrefab);
			Host.Asset("Coin", CoinPrefab);
			Host.Asset("Health", HealthPrefab);
			foreach (string effect in new[] { "SkillPlastBlue", "SkillBlastYellow", "KamehaBlastBlue", "KamehaBlastYellow" })
				Host.Asset("Effects/" + effect, () => {
					GameObject g = new GameObject(effect);
					g.AddComponent<Effects>();
					// A null trigger makes the event fire on enable: animFinished is sent 0.5 real
					// seconds after the object becomes active.
					g.AddComponent<Animator>().AddEvent(null, "animFinished", 0.5f);
					return g;
				});
			foreach (string clip in clips) Host.Asset("SFX/" + clip, () => new AudioClip(clip));
			// Only the builders are stored here; Host.Load runs one each time its scene is
			// entered.
			Host.Scene(0, MainMenu);
			Host.Scene(1, LevelSelect);
			Host.Scene(2, Gameplay);
		}

		/// <summary>
		/// While a builder runs, building is set, so SetActive here wakes nothing; Awake and
		/// OnEnable wait until Load activates the finished roots, and objects made with active
		/// false stay asleep until a script turns them on.
		/// </summary>
		static GameObject Make(string name, GameObject parent = null, float x = 0, float y = 0, bool active = true) {
			GameObject g = new GameObject(name);
			// Parent is set before localPosition, so x and y are relative to the parent, or to the
			// world when there is none.
			if (parent != null) g.transform.parent = parent.transform;
			g.transform.localPosition = new Vector3(x, y);
			g.SetActive(active);
			return g;
		}

		static T Add<T>(GameObject parent, string name) where T : Component {
			return Make(name, parent).AddComponent<T>();
		}

		/// <summary>
		/// Host.Click finds buttons by object name, so these names are the words the click command
		/// takes.
		/// </summary>
		static Button Button(GameObject parent, string name, UnityAction click) {
			Button button = Add<Button>(parent, name);
			button.onClick.AddListener(click);
			return button;
		}

		/// <summary>
		/// A gravityScale of 0 keeps a body from falling; the shots, the enemy and the health
		/// pickup use it.
		/// </summary>
		static Rigidbody2D Body(GameObject g, float gravityScale, float mass = 1) {
			Rigidbody2D body = g.AddComponent<Rigidbody2D>();
			body.gravityScale = gravityScale;
			body.mass = mass;
			return body;
		}

		static void Box(GameObject g, float width, float height, bool trigger) {
			BoxCollider2D box = g.AddComponent<BoxCollider2D>();
			box.size = new Vector2(width, height);
			box.isTrigger = trigger;
		}

		/// <summary>An inactive projectile template: a body without gravity and a small trigger.</summary>
		static GameObject Shot(string name, GameObject parent, float x, float mass) {
			// Inactive and parented to its owner, so it is a template rather than a live shot; y
			// 0.1 matches the hero's bulletPos height.
			GameObject g = Make(name, parent, x, 0.1f, false);
			Body(g, 0, mass);
			CircleCollider2D circle = g.AddComponent<CircleCollider2D>();
			circle.radius = 0.1f;
			circle.isTrigger = true;
			return g;
		}

		static Object HeroPrefab() {
			GameObject g = new GameObject("Goku") { tag = "Player" };
			Body(g, 1);
			Box(g, 0.5f, 1, false);
			g.AddComponent<Animator>();
			g.AddComponent<AudioSource>();
			Goku goku = g.AddComponent<Goku>();
			goku.jumpHeigh = 5;
			goku.groundCheckRadius = 0.1f;
			goku.whatIsGround = 1 << GroundLayer;
			// At y -0.5, the bottom edge of the hero's 1-high box, so the 0.1 radius check reaches
			// ground the hero stands on.
			goku.groundCheck = Make("groundCheck", g, 0, -0.5f).transform;
			goku.bulletPos = Make("bulletPos", g, 0.4f, 0.1f).transform;
			goku.bullet = Shot("bullet", g, 0.4f, 1);
			goku.bullet.AddComponent<Bullet>();
			goku.ultiBullet = Shot("ultiBullet", g, 0.5f, 1);
			goku.ultiBullet.AddComponent<Animator>();
			goku.ultiBullet.AddComponent<UltiBullet>().vSpeed = 6;
			// Four inactive objects at the ultiBullet start point, x 0.5 and y 0.1.
			goku.ultiAnim = Enumerable.Range(0, 4).Select(i => Make("ultiAnim" + i, g, 0.5f, 0.1f, false)).ToArray();
			goku.particle = Make("particle", g, 0, 0, false);
			return g;
		}

		static Object EnemyPrefab() {
			GameObject g = new GameObject("Enemy") { tag = "Monster" };
			// A trigger box with no gravity: the enemy stays where it is placed and meets shots
			// through trigger contacts.
			Box(g, 0.8f, 2, true);
			Body(g, 0);
			// Setting the Skill trigger schedules addBullet 0.3 real seconds later; without this
			// event no addBullet message follows a Skill trigger.
			g.AddComponent<Animator>().AddEvent("Skill", "addBullet", 0.3f);
			Enemy enemy = g.AddComponent<Enemy>();
			enemy.bullet = Shot("bullet", g, -0.6f, 0.5f);
			enemy.bullet.tag = "MonsterBullet";
			enemy.bullet.AddComponent<EnemyBullet>();
			enemy.bossDownGO = Make("bossDown", g, 0, 1.2f, false);
			enemy.bossDownGO.AddComponent<HBBossAnim>();
			// animationFinished is sent one second after bossDown is enabled.
			enemy.bossDownGO.AddComponent<Animator>().AddEvent(null, "animationFinished", 1);
			return g;
		}

		static Object CoinPrefab() {
			GameObject g = new GameObject("Coin") { tag = "Coin" };
			Body(g, 1);
			g.AddComponent<CircleCollider2D>().radius = 0.1f;
			// Gravity 1 and a solid circle, so the coin falls onto the Ground collider.
			g.AddComponent<Coin>().speed = -2;
			return g;
		}

		static Object HealthPrefab() {
			GameObject g = new GameObject("Health") { tag = "Health" };
			Box(g, 0.3f, 1.2f, true);
			Body(g, 0);
			g.AddComponent<Health>().speed = -50;
			return g;
		}

		static void MainMenu() {
			GameObject root = Make("Menu");
			Menu menu = root.AddComponent<Menu>();
			menu.bestText = Add<Text>(root, "BestText");
			Button(root, "Play", menu.btnPlay);
			Button(root, "Endless", menu.btnEndless);
			Button(root, "Leaderboard", menu.btnLeader);
			GameObject music = Make("Music");
			music.AddComponent<AudioSource>();
			music.AddComponent<AudioSource>();
			music.AddComponent<HTMusic>().keepIt = true;
			GameObject sound = Make("Sound");
			for (int i = 0; i < 4; i++) sound.AddComponent<AudioSource>();
			sound.AddComponent<HTSoundEffect>().keepIt = true;
			Make("AdMob").AddComponent<HTAdMob>().keepIt = true;
			Make("RateLinks").AddComponent<HTLoadRateLinks>();
			// Popups are built again in LevelSelect, because a scene load destroys every root
			// object that is not kept.
			Popups();
		}

		static void Popups() {
			GameObject root = Make("Popups");
			HTW w = root.AddComponent<HTW>();
			w.wYesNo = Make("YesNo", root, 0, 0, false);
			HTWYesNo yesNo = w.wYesNo.AddComponent<HTWYesNo>();
			yesNo.infoText = Add<Text>(w.wYesNo, "Info");
			yesNo.closeButton = Add<Button>(w.wYesNo, "Close");
			yesNo.okButton = Add<Button>(w.wYesNo, "OK");
			w.wInput = Make("NameBox", root, 0, 0, false);
			HTWInput input = w.wInput.AddComponent<HTWInput>();
			input.infoText = Add<Text>(w.wInput, "Info");
			input.inputName = Add<InputField>(w.wInput, "Name");
			input.closeButton = Add<Button>(w.wInput, "Close");
			input.okButton = Add<Button>(w.wInput, "OK");
			w.wLoading = Make("Loading", root, 0, 0, false);
			w.wLoading.AddComponent<HTWLoading>().progressImg = Add<Image>(w.wLoading, "Progress");
		}

		static void LevelSelect() {
			GameObject root = Make("MenuSelect");
			MenuSelect select = root.AddComponent<MenuSelect>();
			select.arcText = Add<Text>(root, "ArcText");
			// Seven images here match the seven Slot buttons of SelectLevelPanel.
			select.levelImgs = Enumerable.Range(0, 7).Select(i => Add<Image>(root, "LevelImg" + i)).ToArray();
			select.totalCoinText = Add<Text>(root, "Coins");
			select.heroLevels = Enumerable.Range(0, 10).Select(i => Add<Image>(root, "HeroImg" + i)).ToArray();
			select.heroUpEffect = Make("HeroUpEffect", root);
			select.heroUpTextPrice = Add<Text>(root, "Price");
			select.heroUpBtn = Button(root, "Train", select.btnTrain);
			select.heroTextName = Add<Text>(root, "HeroName");
			// Built active, then hidden, so it is in the hierarchy but off until a script shows
			// it.
			select.heroTextName.gameObject.SetActive(false);
			Button(root, "SelectLevel", select.btnSelectLevel);
			Button(root, "FreeGem", select.btnFreeGem);
			Button(root, "GO", select.btnGO);

			// A root object made inactive, not a child of MenuSelect; MenuSelect reaches it only
			// through selectLevelPanel.
			GameObject levels = Make("SelectLevelPanel", null, 0, 0, false);
			SelectLevelPanel panel = levels.AddComponent<SelectLevelPanel>();
			panel.btnNext = Button(levels, "Next", panel.btnNextClick);
			panel.btnPre = Button(levels, "Prev", panel.btnPreClick);
			panel.textArc = Add<Text>(levels, "ArcLabel");
			panel.levels = Enumerable.Range(0, 7).Select(i => {
				// i is the Select lambda's parameter, so each handler keeps its own index:
				// clicking Slot2 calls btnClick(2). ToArray runs these lambdas now, inside the
				// builder.
				Button slot = Button(levels, "Slot" + i, () => panel.btnClick(i));
				ButtonSelect stage = slot.gameObject.AddComponent<ButtonSelect>();
				stage.checkImage = Add<Image>(slot.gameObject, "Check" + i);
				return stage;
			}).ToArray();
			select.selectLevelPanel = levels;

			GameObject gems = Make("FreeGemPanel", null, 0, 0, false);
			FreeGemPanel gemPanel = gems.AddComponent<FreeGemPanel>();
			// Three links for the three Offer buttons below, matched by index i.
			gemPanel.links = Enumerable.Range(0, 3).Select(i => "https://gems.example/offer" + i).ToArray();
			gemPanel.checkedImg = Enumerable.Range(0, 3).Select(i => {
				Button offer = Button(gems, "Offer" + i, () => gemPanel.btnClick(i));
				Image check = Add<Image>(offer.gameObject, "Checked" + i);
				check.gameObject.SetActive(false);
				return check;
			}).ToArray();
			Button(gems, "Close", gemPanel.btnClose);
			GameObject row = Make("GemRow", gems);
			HTFreeGemItems item = row.AddComponent<HTFreeGemItems>();
			// The Button sits on the row itself, so click GemRow reaches item.btnClicked.
			row.AddComponent<Button>().onClick.AddListener(item.btnClicked);
			item.id = "FreeGemRow";
			item.value = 500;
			item.textDes = Add<Text>(row, "RowOffer");
			item.textValue = Add<Text>(row, "RowValue");
			item.geted = Add<Image>(row, "Taken");
			item.geted.gameObject.SetActive(false);
			item.linkAndroid = "https://gems.example/android";
			item.linkIOS = "https://gems.example/ios";
			item.linkWP = "https://gems.example/wp";
			select.freegemPanel = gems;
			Popups();
		}

		static void Gameplay() {
			GameObject camera = Make("Main Camera");
			camera.tag = "MainCamera";
			camera.transform.position = new Vector3(0, 0, -10);
			camera.AddComponent<Camera>();
			camera.AddComponent<PerlinShake>();
			GameObject background = Make("Background");
			background.AddComponent<Renderer>();
			background.AddComponent<ScrollingBackground>();
			// A solid box 20 wide and 1 high at y -1, so its top edge is at -0.5, where coins and
			// the hero come to rest.
			GameObject ground = Make("Ground", null, 0, -1);
			ground.tag = "Ground";
			ground.layer = GroundLayer;
			Box(ground, 20, 1, false);
			// A tall trigger at x -5, on the far side from the spawner at x 4.
			GameObject destroyer = Make("Destroyer", null, -5, 0);
			Box(destroyer, 1, 20, true);
			destroyer.AddComponent<Destroyer>();

			GameObject root = Make("GamePlay");
			GamePlay play = root.AddComponent<GamePlay>();
			play.mSpawner = Make("Spawner", null, 4, 0).AddComponent<Spawner>();
			play.imgHPBar = Add<Image>(root, "HPBar");
			play.hpText = Add<Text>(root, "HP");
			GameObject boss = Make("BossPanel", root, 0, 0, false);
			play.imgHPBarBoss = Add<Image>(boss, "BossBar");
			play.hpBossText = Add<Text>(boss, "BossHP");
			play.scoreText = Add<Text>(root, "Score");
			play.coinText = Add<Text>(root, "Coins");
			Button(root, "Jump", play.btnJump);
			GameObject skill = Make("Skill", root);
			// The Button only makes Skill appear on screen and accept a click, which does nothing
			// because it has no listener. Holding goes through HoldControl: down Skill calls
			// btnSkill(false) and up Skill calls btnSkill(true).
			skill.AddComponent<Button>();
			HoldControl hold = skill.AddComponent<HoldControl>();
			hold.onDown.AddListener(() => play.btnSkill(false));
			hold.onUp.AddListener(() => play.btnSkill(true));

			GameObject end = Make("EndGamePanel", null, 0, 0, false);
			play.mEndgamePanel = end.AddComponent<EndGamePanel>();
			play.mEndgamePanel.textScore = Add<Text>(end, "Distance");
			play.mEndgamePanel.textBest = Add<Text>(end, "Best");
			play.mEndgamePanel.textCollected = Add<Text>(end, "Collected");
			Button(end, "Retry", play.mEndgamePanel.btnRetry);
			Button(end, "Menu", play.mEndgamePanel.btnMenu);
			end.AddComponent<EndgameShowAd>();
			// animDone is sent one second after the panel is enabled.
			end.AddComponent<Animator>().AddEvent(null, "animDone", 1);

			GameObject level = Make("EndLevel", null, 0, 0, false);
			play.mEndLevel = level.AddComponent<EndLevel>();
			play.mEndLevel.resultText = Add<Text>(level, "Result");
			play.mEndLevel.killedText = Add<Text>(level, "Killed");
			play.mEndLevel.collectedText = Add<Text>(level, "Collected");
			play.mEndLevel.levelRewardText = Add<Text>(level, "Reward");
			// The PausePanel button is also named Continue; Host.Click takes the first active
			// match in hierarchy order, so while both panels are active the EndLevel one receives
			// the click.
			Button(level, "Continue", play.mEndLevel.btnContinue);

			play.pausePanel = Make("PausePanel", null, 0, 0, false);
			PausePanel pause = play.pausePanel.AddComponent<PausePanel>();
			Button(play.pausePanel, "Continue", pause.btnContinue);
			Button(play.pausePanel, "Menu", pause.btnMenu);
		}
	}
}
