// Unity's part for the example: every scene of the game, built in code. Each builder creates the
// objects, sets the fields the scripts read and wires each button to the method it names.
// Clips, sprites, textures and animation clips are blank placeholders.
using System;
using System.Linq;
using Gamestrap;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public static class Scenes
{
	static readonly string[] PowerUps = { "GotOneUp", "GotExtraTime", "GotMagnet", "GotDolphineAttack", "GotSpeedUp" };

	public static void Register()
	{
		Host.Register("PreSplash", () => Obj("PreSplash").AddComponent<PreSplash>());
		Host.Register("Splash", Splash);
		Host.Register("Menu", Menu);
		Host.Register("LevelSelect", LevelSelect);
		Host.Register("Shop", Shop);
		Host.Register("PreLoadLevel", PreLoadLevel);
		for (int i = 1; i <= 48; i++)
			Host.Register("Level" + i, Level);
	}

	static void Splash()
	{
		Obj("Splash").AddComponent<Splash>();
		Obj("LevelInfoSet").AddComponent<LevelInfoSet>();
	}

	static void Menu()
	{
		Sound();
		Coins(true);
		var lang = Lang();
		var mm = Menus(out var canvas);
		mm.SfxOn = Picture("SfxOnIcon", mm.gameObject, "SfxOn");
		mm.SfxOff = Picture("SfxOffIcon", mm.gameObject, "SfxOff");
		mm.MusicOn = Picture("MusicOnIcon", mm.gameObject, "MusicOn");
		mm.MusicOff = Picture("MusicOffIcon", mm.gameObject, "MusicOff");
		var music = Obj("MenuMusic");
		music.AddComponent<AudioSource>();
		var menuMusic = music.AddComponent<MenuMusic>();
		menuMusic.checkMusic = true;
		menuMusic.BackgroundMusic = Clip("MenuMusic");
		Back("Exit");
		Obj("AdsLoad").AddComponent<AdsLoad>();
		var prefs = Obj("PlayerPrefManager").AddComponent<PlayerPrefManager>();
		var fade = Obj("Main Camera").AddComponent<CameraFade>();
		fade.cameraTexture = new Texture2D(1, 1);

		var scaler = Button("PlayButton", canvas, mm.Play).AddComponent<ButtonScaler>();
		scaler.ScaleF = 1.1f;
		scaler.time = 0.6f;
		scaler.ease = " ";
		Shaker(Button("Play2Button", canvas, mm.Play2), 0.1f);
		Shaker(Button("LevelSelectButton", canvas, mm.LevelSelect), 0.2f);
		Shaker(Button("ShopButton", canvas, mm.Shop), 0.3f);
		Shaker(Toggle(Button("SfxButton", canvas, mm.SfxChange), "Sfxint"), 0.3f);
		Shaker(Toggle(Button("MusicButton", canvas, mm.MusicChange), "Musicint"), 0.3f);
		Shaker(Button("LanguageButton", canvas, lang.ChangeLang), 0.4f);
		Shaker(Button("RateButton", canvas, mm.Rate), 0.5f);
		Shaker(Button("OtherGamesButton", canvas, mm.OtherGames), 0.6f);
		Shaker(Button("FacebookButton", canvas, mm.Facebook), 0.7f);

		var panels = Obj("UIMenuAnimate").AddComponent<UIMenuAnimate>();
		panels.SetUPPosUI = Obj("PanelUpPos", canvas, 0, 0);
		panels.SetbottomPosUI = Obj("PanelBottomPos", canvas, 0, -600);
		panels.SettingsUI = Obj("SettingsUI", canvas, -300, -600);
		panels.ShopUI = Obj("ShopUI", canvas, 0, -600);
		panels.CoinUI = Obj("CoinUI", canvas, 300, -600);
		Shaker(Button("SettingsButton", canvas, panels.ClickSettings), 0.8f);
		Shaker(Button("ShopPanelButton", canvas, panels.ClickShopUI), 0.9f);
		Shaker(Button("CoinButton", canvas, panels.ClickCoinUI), 1f);
		Button("ResetButton", panels.SettingsUI, prefs.Reset);
		Button("OpenLevelsButton", panels.SettingsUI, prefs.OpenLevels);
		Button("SelectPlayer1Button", panels.ShopUI, mm.SelectPlayer1);
		Button("SelectPlayer2Button", panels.ShopUI, mm.SelectPlayer2);
		Button("SelectPlayer3Button", panels.ShopUI, mm.SelectPlayer3);

		var opener = Obj("InfoMenu").AddComponent<MenuOpener>();
		opener.MenuGo = Obj("InfoPanel", canvas);
		Label("VersionText", opener.MenuGo, "Version " + AMMSettings.VERSION_NUMBER);
		Shaker(Button("InfoButton", canvas, opener.MenuOpenClose, fade.FadeOut), 1f);
		Button("InfoCloseButton", opener.MenuGo, opener.MenuOpenClose, fade.FadeIn);
		opener.MenuGo.SetActive(false);

		var gradient = lang.L_Title.AddComponent<GradientEffect>();
		gradient.top = new Color(1f, 0.9f, 0.3f);
		gradient.bottom = new Color(0.1f, 0.5f, 1f);
		lang.L_Title.AddComponent<ShadowEffect>();

		Path("MenuFishPath", "MenuFish", new Vector3(-6, 1, 12), new Vector3(0, 2, 10), new Vector3(6, 1, 12), new Vector3(-6, 1, 12));
		var fish = Obj("Fish", null, -6, 1, 12);
		var swim = fish.AddComponent<itweenpathtest>();
		swim.path = "MenuFish";
		swim.timef = 12;
		fish.AddComponent<Animation>().AddClip("Swim", 1f);
		var speed = fish.AddComponent<AnimationSpeedSetter>();
		speed.AnimationName = "Swim";
		speed.AnimationSpeed = 0.5f;
	}

	static void LevelSelect()
	{
		Sound();
		Lang();
		var mm = Menus(out var canvas);
		Back("Menu");
		Button("HomeButton", canvas, mm.Menu);
		var select = Obj("WorldSelect");
		var ws = select.AddComponent<WorldSelect>();
		ws.Worlds = Obj("Worlds", canvas);
		var worlds = new GameObject[3];
		for (int w = 0; w < 3; w++)
		{
			worlds[w] = Obj("World" + (w + 1), ws.Worlds, w * 1000, 0);
			for (int i = 0; i < 16; i++)
				LevelButton(worlds[w], w * 16 + i + 1, i);
		}
		ws.World1 = worlds[0];
		ws.World2 = worlds[1];
		ws.World3 = worlds[2];
		select.AddComponent<TouchControlMenu>();
		Button("NextWorldButton", canvas, ws.Next);
		Button("PrevWorldButton", canvas, ws.Prev);
	}

	static void LevelButton(GameObject world, int level, int slot)
	{
		var go = Obj("Level" + level, world, slot % 4 * 150, -slot / 4 * 150);
		var manager = go.AddComponent<LevelSelectManager>();
		manager.Level = level;
		manager.star0 = Picture("star0", go, "Stars0", false);
		manager.star1 = Picture("star1", go, "Stars1", false);
		manager.star2 = Picture("star2", go, "Stars2", false);
		manager.star3 = Picture("star3", go, "Stars3", false);
		manager.Lock = Picture("Lock", go, "Lock", false);
		manager.LevelText = Label("LevelText", go);
		var shaker = Shaker(go, slot * 0.05f);
		var button = go.AddComponent<Button>();
		button.onClick.AddListener(manager.LoadLevel);
		button.onClick.AddListener(shaker.ShakeRot);
	}

	static void Shop()
	{
		Sound();
		Coins(true);
		Lang();
		var mm = Menus(out var canvas);
		Back("Menu");
		Button("HomeButton", canvas, mm.Menu);
		for (int hero = 2; hero <= 5; hero++)
			StoreItem(canvas, hero);
		for (int i = 0; i < PowerUps.Length; i++)
		{
			var buy = Button("Buy_" + PowerUps[i], canvas);
			buy.transform.localPosition = new Vector3(i * 120, -300, 0);
			var item = buy.AddComponent<PowerUpsBuy>();
			item.PowerUpsName = PowerUps[i];
			item.PriceCoin = 50 + i * 25;
			item.PriceObj = Label(PowerUps[i] + "_Price", buy);
			item.Position = Obj(PowerUps[i] + "_Slot", canvas, i * 120, -450);
			Wire(buy, item.BuyPowerUps);
		}
		var select = Obj("PlayerSelect").AddComponent<PlayerSelect>();
		select.PlayerList = Obj("PlayerList");
		for (int hero = 1; hero <= 5; hero++)
			Obj("Hero" + hero, select.PlayerList, -(hero - 1) * 3, 0);
		select.Lockimage = Picture("Lockimage", canvas, "Lock");
		Button("NextHeroButton", canvas, select.Next);
		Button("PrevHeroButton", canvas, select.Prev);
	}

	static void StoreItem(GameObject canvas, int hero)
	{
		var go = Obj("Store_Player_" + hero, canvas, 0, hero * 100);
		var item = go.AddComponent<StoreItem>();
		item.ItemId = "Player_" + hero;
		item.Name = "Hero " + hero;
		item.PriceCoin = (hero - 1) * 250;
		item.CoinPriceTextObj = Label("Player_" + hero + "_Price", go);
		item.ItemNameTextObj = Label("Player_" + hero + "_Name", go);
		item.UnlockButton = Button("UnlockPlayer_" + hero, go, item.UnlockButtonClick);
		Wire(item.UnlockButton, Shaker(item.UnlockButton, 0.1f).ShakePos);
		item.UnlockButtonTextObj = Label("UnlockPlayer_" + hero + "_Text", item.UnlockButton);
	}

	static void PreLoadLevel()
	{
		var loader = Obj("PreLoadScene").AddComponent<PreLoadScene>();
		Obj("MenuTimeScale").AddComponent<MenuTimeScale>();
		Button("HomeButton", Obj("Canvas"), loader.LoadHome);
		// Stands in for the loading animation's event.
		Host.Timeline(1f, loader.LoadLevelBegin);
	}

	static void Level()
	{
		Sound();
		Coins(false);
		Lang();
		var mm = Obj("MenuManager").AddComponent<MenuManager>();
		Obj("Main Camera", null, 0, 1.5f, -3);
		Back("Menu");
		var canvas = Obj("Canvas");
		Heroes();
		var gm = Game(canvas, mm);
		var settings = Enemies();
		Spawners(settings);
		var side = Obj("SideSpawner", null, 6, 0.2f, 20).AddComponent<SideSpawner>();
		Host.Timeline(10f, () => side.isSpawnerOpenForEnemies = true);
		var dolphin = Dolphin();
		for (int i = 0; i < PowerUps.Length; i++)
		{
			var button = Button("PowUp_" + PowerUps[i], canvas);
			button.transform.localPosition = new Vector3(i * 100, -500, 0);
			var power = button.AddComponent<PowerUpsController>();
			power.PowerUpsName = PowerUps[i];
			power.SetPositionPower = Obj(PowerUps[i] + "_Raised", canvas, i * 100, -400);
			power.Dolphin = dolphin;
			Wire(button, power.UseTheForce);
		}
		Scenery();
		Obj("UICountdown").AddComponent<UICountdown>().L_Time = Label("TimeText", canvas);
		Obj("UIPerlCount").AddComponent<UIPerlCount>().L_Perl = Label("PerlText", canvas);
		Ending(canvas, mm);
		Obj("TouchControl").AddComponent<TouchControl>();
		var music = Obj("LevelMusic");
		music.AddComponent<AudioSource>();
		var control = music.AddComponent<SoundMuteControl>();
		control.checkMusic = true;
		control.BackgroundMusic = Clip("LevelMusic");
	}

	static void Heroes()
	{
		var players = Obj("Players").AddComponent<Players>();
		var bubble = Host.Prefab("MoveBubble");
		bubble.AddComponent<DestroyMe>().destroytime = 0.5f;
		players.PlayersArray = new GameObject[6];
		for (int i = 1; i <= 5; i++)
		{
			var hero = Host.Prefab("Player_" + i);
			hero.tag = "Player";
			var control = hero.AddComponent<PlayerControl>();
			control.MoveBubble = bubble;
			control.DeadAnimation = i == 1 ? "None" : "Dead";
			hero.AddComponent<Animation>().AddClip("Dead", 2f);
			hero.AddComponent<BoxCollider>().size = new Vector3(0.3f, 0.3f, 0.3f);
			players.PlayersArray[i] = hero;
		}
	}

	static GameManager Game(GameObject canvas, MenuManager mm)
	{
		var go = Obj("GameManager", null, 0, 0.2f, 0);
		var gm = go.AddComponent<GameManager>();
		gm.deadfx = Host.Prefab("DeadFx");
		gm.deadfx.AddComponent<DestroyMe>().destroytime = 1f;
		gm.StarUI = Obj("StarUI", canvas);
		Button("StartButton", gm.StarUI, gm.GetStartGame);
		gm.StartLevelTextObj = Label("StartLevelText", gm.StarUI);
		gm.pausepanelUI = Obj("PausePanel", canvas);
		Button("ResumeButton", gm.pausepanelUI, gm.PauseButton);
		Button("PauseRePlayButton", gm.pausepanelUI, mm.RePlay);
		Button("PauseMenuButton", gm.pausepanelUI, mm.Menu);
		var hide = Obj("PauseHide", gm.pausepanelUI).AddComponent<PauseHide>();
		hide.GO = Picture("PausePicture", hide.gameObject, "PauseEnglish");
		gm.pausepanelUI.SetActive(false);
		gm.TictacSound = Obj("TictacSound", go);
		gm.TictacSound.AddComponent<AudioSource>();
		var tictac = gm.TictacSound.AddComponent<SoundMuteControl>();
		tictac.checkSfx = true;
		tictac.BackgroundMusic = Clip("Tictac");
		gm.TictacSound.SetActive(false);
		Button("PauseButton", canvas, gm.PauseButton);
		return gm;
	}

	static LevelSettings Enemies()
	{
		var settings = Obj("LevelSettings").AddComponent<LevelSettings>();
		settings.PlayerLevelSpeed = 0.1f;
		settings.PerlArrCount = 4;
		settings.PerlSpawnGap = 0.3f;
		settings.EnemySpawnGap = 3f;
		settings.DirectEnSpawnTime = 0.5f;
		settings.SideEnSpawnTime = 0.5f;
		settings.PerlAddEmpty = 2;
		settings.SpawnItemsUp = settings.SpawnItemsDown = settings.SpawnEnemiesUp = settings.SpawnEnemiesDown = true;
		settings.Paths = new[] { "1", "2" };
		Path("Path1", "1", new Vector3(-3, 2, 40), new Vector3(0, 0.5f, 15), new Vector3(0.45f, 0.2f, 0), new Vector3(1, 1, -10));
		Path("Path2", "2", new Vector3(3, 2, 40), new Vector3(0, 0.8f, 15), new Vector3(-0.45f, 0.8f, 0), new Vector3(-1, 1, -10));

		var shark = Enemy("Shark", e => { e.isPath = true; e.PathTime = 6; });
		shark.AddComponent<Animation>().AddClip("Swim", 1f);
		shark.GetComponent<Animation>().AddClip("Attack", 0.5f);
		var attack = shark.AddComponent<AttackAnimation>();
		attack.AttackAni = "Attack";
		attack.SwimAni = "Swim";
		var colour = Obj("SharkColor", shark);
		colour.AddComponent<Renderer>();
		colour.AddComponent<ColorChanger>().ColorIndex = 1;
		shark.GetComponent<EnemyController>().ColorObject = colour;

		settings.Enemies = new[]
		{
			Enemy("Fish", e => { }),
			Enemy("Blowfish", e => { e.isBlowfish = true; e.isBigEnemy = true; }),
			Enemy("Jellyfish", e => { e.isJellyfish = true; e.isHeadEnemyUp = true; }),
			Enemy("Crab", e => e.isGroundEnemy = true),
			shark,
		};
		settings.SideEnemies = new[]
		{
			Enemy("SideFish", e => e.isSideEnemy = true),
			Enemy("SideCrab", e => { e.isSideEnemy = true; e.isGroundEnemy = true; }),
		};
		return settings;
	}

	static GameObject Enemy(string name, Action<EnemyController> kind)
	{
		var go = Host.Prefab(name);
		go.tag = "Enemy";
		go.AddComponent<BoxCollider>().size = new Vector3(0.4f, 0.4f, 0.4f);
		var enemy = go.AddComponent<EnemyController>();
		enemy.SpecialPath = "";
		kind(enemy);
		return go;
	}

	static void Spawners(LevelSettings settings)
	{
		var go = Obj("Spawners");
		var spawners = go.AddComponent<Spawners>();
		var points = new[] { "LeftDown", "CenterDown", "RightDown", "LeftUp", "CenterUp", "RightUp", "RightUpSideSpawn", "LeftUpSideSpawn", "RightDownSideSpawn", "LeftDownSideSpawn" };
		foreach (var name in points)
		{
			var point = Obj(name, go);
			point.AddComponent<Spawner>();
			typeof(Spawners).GetField(name).SetValue(spawners, point);
		}
		spawners.items = new GameObject[50];
		var pearl = Host.Prefab("Pearl");
		var item = pearl.AddComponent<itemcontroller>();
		pearl.AddComponent<Renderer>();
		pearl.AddComponent<BoxCollider>().size = new Vector3(0.3f, 0.3f, 0.3f);
		item.explodefx = Host.Prefab("PearlFx");
		item.explodefx.AddComponent<DestroyMe>().destroytime = 0.5f;
		spawners.itemprefab = pearl;
		spawners.ParentDirectEnemy = Obj("DirectEnemies");
		spawners.ParentSideEnemy = Obj("SideEnemies");
		spawners.ParentPerl = Obj("Pearls");
		spawners.Enemies = settings.Enemies;
		spawners.SideEnemies = settings.SideEnemies;
	}

	static GameObject Dolphin()
	{
		var go = Obj("Dolphin", null, 0, 0.5f, -5);
		go.tag = "Dolphin";
		go.AddComponent<AudioSource>();
		go.AddComponent<BoxCollider>().size = new Vector3(3f, 3f, 1f);
		var move = go.AddComponent<DolphinMove>();
		move.DolphinSpeed = 0.5f;
		var parts = Enumerable.Range(1, 7).Select(i => Obj("D" + i, go, (i - 4) * 0.4f, i % 2 * 0.6f - 0.3f)).ToArray();
		move.D1 = parts[0];
		move.D2 = parts[1];
		move.D3 = parts[2];
		move.D4 = parts[3];
		move.D5 = parts[4];
		move.D6 = parts[5];
		move.D7 = parts[6];
		return go;
	}

	static void Scenery()
	{
		var ground1 = Obj("Ground1", null, 0, 0, 0);
		var ground2 = Obj("Ground2", null, 0, 0, 100);
		ground1.AddComponent<GroundScroll>().FollowObject = ground2;
		ground2.AddComponent<GroundScroll>().FollowObject = ground1;
		var rock = Obj("Rock", null, -3, 0, 30);
		rock.AddComponent<SideScroll>();
		Obj("Seaweed", rock, 0, 0.5f, 0).AddComponent<MoveUpDown>();
		var fish = Obj("PathFish", null, 3, 2, 40).AddComponent<PathStarter>();
		fish.PathName = "2";
		fish.PathStartTime = 3;
		fish.PathRepeatTime = 12;
		fish.PathDurationTime = 8;
	}

	static void Ending(GameObject canvas, MenuManager mm)
	{
		var ui = Obj("UIFailSuccess").AddComponent<UIFailSuccess>();
		ui.SetTop = Obj("SetTop", canvas, 0, 0);
		ui.SuccesUI = Obj("SuccessPanel", canvas, 0, -1000);
		ui.FailUI = Obj("FailPanel", canvas, 0, -1000);
		ui.star1 = new Sprite("Stars1");
		ui.star2 = new Sprite("Stars2");
		ui.star3 = new Sprite("Stars3");
		ui.SuccessStar = Picture("SuccessStar", ui.SuccesUI, "Stars0");
		ui.L_SuccessCoin = Label("SuccessCoinText", ui.SuccesUI);
		ui.SuccesButton1 = Button("MenuButton", ui.SuccesUI, mm.Menu);
		ui.SuccesButton2 = Button("RePlayButton", ui.SuccesUI, mm.RePlay);
		ui.SuccesButton3 = Button("NextButton", ui.SuccesUI, mm.NextPlay);
		ui.SuccesButton1.SetActive(false);
		ui.SuccesButton2.SetActive(false);
		ui.SuccesButton3.SetActive(false);
		Button("FailRePlayButton", ui.FailUI, mm.RePlay);
		Button("FailMenuButton", ui.FailUI, mm.Menu);
	}

	static void Sound()
	{
		var sound = Obj("SoundManager").AddComponent<SoundManager>();
		foreach (var field in typeof(SoundManager).GetFields().Where(f => f.FieldType == typeof(AudioClip)))
			field.SetValue(sound, Clip(field.Name));
	}

	static void Coins(bool shown)
	{
		var go = Obj("CoinManager");
		go.AddComponent<CoinManager>();
		if (shown)
			go.AddComponent<CoinShowStatus>().CoinTextObj = Label("CoinText", go);
	}

	// The Language object, with a child holding a Text for each L_ field, named as the field.
	static Language Lang()
	{
		var go = Obj("Language");
		var lang = go.AddComponent<Language>();
		foreach (var field in typeof(Language).GetFields().Where(f => f.Name.StartsWith("L_")))
			field.SetValue(lang, Label(field.Name, go));
		return lang;
	}

	static MenuManager Menus(out GameObject canvas)
	{
		Obj("MenuTimeScale").AddComponent<MenuTimeScale>();
		canvas = Obj("Canvas");
		return Obj("MenuManager").AddComponent<MenuManager>();
	}

	static void Back(string scene) => Obj("BackButton").AddComponent<BackButton>().BackScene = scene;

	static void Path(string name, string pathName, params Vector3[] nodes)
	{
		var path = Obj(name).AddComponent<iTweenPath>();
		path.pathName = pathName;
		path.nodes.AddRange(nodes);
	}

	static GameObject Obj(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0)
	{
		var go = new GameObject(name);
		go.transform.SetParent(parent == null ? null : parent.transform);
		go.transform.localPosition = new Vector3(x, y, z);
		return go;
	}

	static GameObject Label(string name, GameObject parent, string text = "")
	{
		var go = Obj(name, parent);
		go.AddComponent<Text>().text = text;
		return go;
	}

	static GameObject Picture(string name, GameObject parent, string sprite, bool active = true)
	{
		var go = Obj(name, parent);
		go.AddComponent<Image>().sprite = new Sprite(sprite);
		go.SetActive(active);
		return go;
	}

	static GameObject Button(string name, GameObject parent, params UnityAction[] clicks)
	{
		var go = Obj(name, parent);
		go.AddComponent<Button>();
		foreach (var click in clicks)
			Wire(go, click);
		return go;
	}

	static void Wire(GameObject button, UnityAction click) => button.GetComponent<Button>().onClick.AddListener(click);

	static ButtonShaker Shaker(GameObject go, float delay)
	{
		var shaker = go.AddComponent<ButtonShaker>();
		shaker.StartDelay = delay;
		return shaker;
	}

	// The toggle icon starts from the saved switch (0 means on).
	static GameObject Toggle(GameObject button, string key)
	{
		button.AddComponent<Image>();
		var toggle = button.AddComponent<ToggleButtonIcon>();
		toggle.onIcon = new Sprite(key + "On");
		toggle.offIcon = new Sprite(key + "Off");
		toggle.initialState = PlayerPrefs.GetInt(key) == 0;
		return button;
	}

	static AudioClip Clip(string name) => new AudioClip(name, 0.5f);
}
