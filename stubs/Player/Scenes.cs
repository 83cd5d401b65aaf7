// Stand-in for the Unity player's scenes (no engine here): each scene's root objects with the components and inspector values it holds.
using System;
using System.Collections.Generic;
using Sky.Privirex;
using UnityEngine;

namespace Player
{
	/// <summary>
	/// Creates each scene's objects in code, chosen by the scene's name, where the Unity player
	/// deserializes them from the built scene file. The values a scene would store in the inspector
	/// are assigned here by hand instead.
	/// </summary>
	public static class Scenes
	{
		public const string First = "StartLoading";

		// EngineHost.SceneBuilder: creates the roots of the scene being loaded.
		public static void Build(string scene)
		{
			switch (scene)
			{
				case "StartLoading": StartLoading(); break;
				case "Login": case "login": Login(); break;
				case "start": Start(); break;
				case "level": Level(); break;
				default: Debug.LogError("Player: no scene " + scene); break;
			}
		}

		static void StartLoading()
		{
			GameObject root = UiRoot();
			// The prefab cache, for the start's popups (no network, carrier network).
			new GameObject("MemoryPool").AddComponent<MemoryPool>();
			new GameObject("GameLoadResource").AddComponent<GameLoadResource>();
			Loading(root);
		}

		// The main menu: the invite system is a scene object, so each return here registers the invite push again.
		static void Start()
		{
			UiRoot();
			new GameObject("InviteSys").AddComponent<InviteSys>();
		}

		static void Login()
		{
			GameObject root = UiRoot();
			NewDontDestoryGameObj keeper = new GameObject("NewDontDestoryGameObj").AddComponent<NewDontDestoryGameObj>();
			keeper.Obj = Ctrl();

			GameObject login = Child(root, "Login");
			LoginCtrl ctrl = login.AddComponent<LoginCtrl>();
			ctrl.uidLable = Child(login, "uidLable").AddComponent<UILabel>();
			Button(Child(login, "btn_left/Login_local"), ctrl.onClickLoginLocalBtn);
			Button(Child(login, "btn_right/Login_third"), ctrl.onClickLoginThirdBtn).gameObject.AddComponent<UISprite>();
			// The login buttons stay hidden until the opening animation reveals them.
			login.SetActive(false);
			TweenAlpha fadeIn = login.AddComponent<TweenAlpha>();
			fadeIn.from = 0f;
			fadeIn.to = 1f;
			fadeIn.duration = 0.3f;
			fadeIn.enabled = false;
			UIPlayTween reveal = root.AddComponent<UIPlayTween>();
			reveal.tweenTarget = login;
			reveal.ifDisabledOnPlay = AnimationOrTween.EnableCondition.EnableThenPlay;

			Loading(root);
			LoadingToLoginAnim anim = Child(root, "LoadingToLogin").AddComponent<LoadingToLoginAnim>();
			anim.enabled = false;
			anim.panel = anim.gameObject.AddComponent<UIPanel>();
			anim.Login = reveal;
			anim.car_bg = Child(anim.gameObject, "car_bg");
			anim.car_bg.AddComponent<UISprite>();
			anim.tp_car = Child(anim.gameObject, "car").AddComponent<TweenPosition>();
			anim.tp_car.enabled = false;
			anim.tp_car.duration = 1f;
		}

		// The persistent "ctrl" object that NewDontDestoryGameObj copies: the managers, and the sound clips by SoundEnum.
		static GameObject Ctrl()
		{
			GameObject ctrl = Resources.Load<GameObject>("ctrl");
			string[] names = Enum.GetNames(typeof(SoundManager.SoundEnum));
			AudioClip[] clips = new AudioClip[names.Length];
			for (int i = 0; i < names.Length; i++)
				clips[i] = Resources.Load<AudioClip>("Sound/" + names[i]);
			ctrl.GetComponent<SoundManager>().audios = clips;
			return ctrl;
		}

		static void Loading(GameObject root)
		{
			LoadingView view = Child(root, "Loading").AddComponent<LoadingView>();
			view.ProgressText = Child(view.gameObject, "ProgressText").AddComponent<UILabel>();
		}

		// The battle: the field (five lanes a side, my sheep from the left), both card rows, the title bar, the panels and
		// the managers. The roots are built inactive and switched on at the end, so every inspector value is set before Awake.
		static void Level()
		{
			GameObject root = UiRoot();
			root.SetActive(false);
			root.transform.localScale = Vector3.one * (2f / 1080f);
			GameObject camera = root.transform.Find("Camera").gameObject;
			Child(camera, "Panel").AddComponent<UIPanel>();
			GameObject ui = Child(root, "LevelUI");
			ui.AddComponent<UIPanel>();
			GameObject gm = new GameObject("gameManager");
			gm.SetActive(false);
			gameManager game = gm.AddComponent<gameManager>();
			gm.AddComponent<EffectMgr>().effect = new List<GameObject> { Asset("effect") };
			GameObject managers = new GameObject("managers");
			managers.SetActive(false);
			managers.AddComponent<sheepBase>();
			managers.AddComponent<PropObjectManager>().prefabObjProp = PropAsset();

			GameObject sheepAsset = SheepAsset();
			sheepCardCtrl[] cards = { Cards(ui, "White", -1, sheepAsset), Cards(ui, "Black", 1, sheepAsset) };
			game.sheepCardCtrls = new[] { cards[0].gameObject, cards[1].gameObject };
			UIAnimationManager anim = managers.AddComponent<UIAnimationManager>();
			anim.whiteCtrl = cards[0];
			anim.blackCtrl = cards[1];
			anim.USE_PROP_REFESH_ENEMY1_CARD_GAMEOBJ = new List<GameObject>();
			anim.USE_PROP_REFESH_MY1_CARD_GAMEOBJ = new List<GameObject>();
			anim.USE_PROP_ADD_ENEMY_CD_GAMEOBJ = new List<GameObject>();
			anim.USE_PROP_ADD_MY_CD_GAMEOBJ = new List<GameObject>();
			anim.USE_PROP_REFESH_ENEMY2_CARD_GAMEOBJ = new List<GameObject>();
			anim.USE_PROP_REFESH_MY2_CARD_GAMEOBJ = new List<GameObject>();
			for (int n = 1; n <= 5; n++)
			{
				GameObject road = Child(ui, "Road/button_goSheep_black" + n);
				road.tag = "road";
				road.transform.localPosition = new Vector3(0f, LaneY(n), 0f);
				road.AddComponent<UISprite>();
				road.AddComponent<TweenColor>().enabled = false;
				road.AddComponent<BoxCollider>().size = new Vector3(1700f, 140f, 1f);
				road.AddComponent<HoverRelease>().list = cards[0].transform.Find("lane" + n + "/list" + n).GetComponent<list>();
			}

			GameObject field = Child(ui, "Prop");
			for (int n = 1; n <= 5; n++)
				Child(field, "gopoint-" + n).transform.localPosition = new Vector3(0f, LaneY(n), 0f);
			Child(field, "PosX1").transform.localPosition = new Vector3(200f, 0f, 0f);
			Child(field, "PosX2").transform.localPosition = new Vector3(400f, 0f, 0f);
			game.rock = Child(field, "rock");
			game.rock.AddComponent<UISprite>();
			game.rock.SetActive(false);

			GameObject bag = Child(ui, "PropBag");
			bag.transform.localPosition = new Vector3(0f, -450f, 0f);
			inGame_prop props = bag.AddComponent<inGame_prop>();
			props.props = new GameObject[3];
			for (int i = 0; i < 3; i++)
			{
				GameObject slot = props.props[i] = Child(bag, "prop" + i);
				slot.transform.localPosition = new Vector3(150f * i, 0f, 0f);
				slot.AddComponent<UISprite>();
				slot.AddComponent<UIPlayTween>();
				slot.AddComponent<TweenScale>().enabled = false;
				Button(slot, () => props.propClick(slot.name));
				Child(slot, "num").AddComponent<UILabel>();
				Child(slot, "Img").AddComponent<UISprite>();
				GameObject cd = Child(slot, "cd");
				cd.AddComponent<UISprite>();
				cd.AddComponent<CdlayerCtrl>().isCdMask = true;
			}
			game.PropBag = bag;
			bag.SetActive(false);

			GameObject menu = Child(ui, "Battlefield");
			BattlefieldMenuHandler bf = menu.AddComponent<BattlefieldMenuHandler>();
			bf.tp = menu.AddComponent<UIPlayTween>();
			bf.tp_prop = bag.AddComponent<TweenPosition>();
			bf.tp_prop.from = bf.tp_prop.to = bag.transform.localPosition;
			bf.tp_prop.enabled = false;
			GameObject title = game.TitleObj = Child(menu, "title");
			Child(title, "center/timeGuide").SetActive(false);
			GameObject[] time = new GameObject[4];
			for (int i = 0; i < 4; i++)
				(time[i] = Child(title, "center/time/time" + (i + 1))).AddComponent<UILabel>();
			game.timeLabel1 = time[0];
			game.timeLabel2 = time[1];
			game.timeLabel3 = time[2];
			game.timeLabel4 = time[3];
			Child(title, "center/time").SetActive(false);
			Child(title, "center/maxscore/rightmax").AddComponent<UILabel>();
			Child(title, "center/maxscore/leftmax").AddComponent<UILabel>();
			Child(title, "center/maxscore").SetActive(false);
			InfoCardHandler card = InfoCard(ui);
			bf.selfhead = Button(Child(title, "self/head"), card.onClickSelf).gameObject.AddComponent<UISprite>();
			bf.opphead = Button(Child(title, "opp/head"), card.onClickOpp).gameObject.AddComponent<UISprite>();
			bf.selfTime = Child(title, "self/time").AddComponent<UILabel>();
			bf.oppTime = Child(title, "opp/time").AddComponent<UILabel>();
			bf.selfLevel = Child(title, "self/level").AddComponent<UILabel>();
			bf.oppLevel = Child(title, "opp/level").AddComponent<UILabel>();
			ScoreEffHandler score = Child(ui, "ScoreEff").AddComponent<ScoreEffHandler>();
			score.score_seed = ScoreSeed(score.gameObject, "seed");
			score.comboScoreSeed = ScoreSeed(score.gameObject, "comboSeed");
			score.lbl_score = new UILabel[2];
			score.lblMask = new GameObject[2];
			score.score_shake = new GameObject[2];
			score.scoreTps = new TweenPosition[2];
			string[] side = { "self", "opp" };
			for (int i = 0; i < 2; i++)
			{
				score.lbl_score[i] = Child(title, side[i] + "/score").AddComponent<UILabel>();
				score.lbl_score[i].text = "0";
				score.scoreTps[i] = score.lbl_score[i].gameObject.AddComponent<TweenPosition>();
				score.scoreTps[i].enabled = false;
				(score.lblMask[i] = Child(title, side[i] + "/mask")).AddComponent<TweenPosition>().enabled = false;
				(score.score_shake[i] = Child(title, side[i] + "/shake")).AddComponent<TweenPosition>().enabled = false;
				score.score_shake[i].SetActive(false);
			}
			SurrenderHandler surrender = Surrender(ui);
			game.Surrender = Button(Child(title, "btn_surrender"), surrender.onClickSurrendMenu).gameObject;
			game.Surrender.AddComponent<UISprite>();
			game.Surrender.SetActive(false);
			title.SetActive(false);

			GameObject start = Child(ui, "GameStart");
			GameStartHandler vs = start.AddComponent<GameStartHandler>();
			start.AddComponent<UIPanel>();
			vs.pt = start.AddComponent<UIPlayTween>();
			start.AddComponent<TweenScale>().enabled = false;
			vs.lbl_model = Child(start, "model").AddComponent<UISprite>();
			vs.modelChallenge = Child(start, "challenge").AddComponent<UISprite>();
			vs.modelInvite = Child(start, "invite").AddComponent<UISprite>();
			vs.lbl_player1 = Child(start, "player1").AddComponent<UILabel>();
			vs.lbl_player2 = Child(start, "player2").AddComponent<UILabel>();

			game.overView = GameOver(ui);
			game.tickCountdown = Child(ui, "tick").AddComponent<UISprite>();
			game.tickCountdown.gameObject.AddComponent<TweenScale>().enabled = false;
			game.loading = Child(ui, "Reconnect");
			game.progressloading = Child(game.loading, "bar").AddComponent<UIProgressBar>();
			game.alert = Child(ui, "alert");
			game.RedSide = Child(ui, "RedSide");
			game.CrazyWord = Child(ui, "CrazyWord");
			foreach (GameObject off in new[] { game.tickCountdown.gameObject, game.loading, game.alert, game.RedSide, game.CrazyWord })
				off.SetActive(false);
			game.ufo = Asset("ufo");
			game.ufo.transform.Find("light").gameObject.SetActive(false);
			game.uiCamera = camera.transform;

			Phrase(ui);
			GameObject guideAt = Child(ui, "Top/Guide");
			IngameGuide guide = guideAt.AddComponent<IngameGuide>();
			guide.Mask = Child(guideAt, "Mask");
			guide.Mask.SetActive(false);
			guide.Finger = Child(guideAt, "Finger");
			guide.Finger.AddComponent<UISprite>();
			guide.Finger.SetActive(false);
			guide.GuideWords = Asset("GuideWords");
			foreach (GameObject kind in guide.GuideWords.GetComponent<wordItem>().typeObjs)
				kind.SetActive(false);

			root.SetActive(true);
			managers.SetActive(true);
			gm.SetActive(true);
		}

		static float LaneY(int n) { return 300f - 150f * (n - 1); }

		// One player's cards (three icons and the cooldown) and lanes: the lane button sits beyond its side's start, so its
		// position gives the direction; sheep are put beside it and walk from "start" to the far "end".
		static sheepCardCtrl Cards(GameObject ui, string name, int sideX, GameObject sheepAsset)
		{
			GameObject at = Child(ui, name);
			sheepCardCtrl cards = at.AddComponent<sheepCardCtrl>();
			cards._goSheepIcon = new goSheepIcon[3];
			for (int i = 0; i < 3; i++)
			{
				GameObject icon = Child(at, "icon" + i);
				icon.transform.localPosition = new Vector3(sideX * (1000f - 20f * i), -400f - 120f * i, 0f);
				icon.AddComponent<UISprite>();
				icon.AddComponent<TweenPosition>().enabled = false;
				Child(icon, "bg").AddComponent<UISprite>();
				cards._goSheepIcon[i] = icon.AddComponent<goSheepIcon>();
			}
			cards.CdLayer = Child(at, "cd").AddComponent<CdlayerCtrl>();
			cards.CdLayer.gameObject.AddComponent<UISprite>();
			for (int n = 1; n <= 5; n++)
			{
				GameObject lane = Child(at, "lane" + n);
				lane.transform.localPosition = new Vector3(0f, LaneY(n), 0f);
				list button = Child(lane, "list" + n).AddComponent<list>();
				button.transform.localPosition = new Vector3(sideX * 960f, 0f, 0f);
				button.bPlayer = sideX < 0;
				button.SheepObj = sheepAsset;
				(button.goPoint = Child(lane, "start")).transform.localPosition = new Vector3(sideX * 700f, 0f, 0f);
				(button.TargetPoint = Child(lane, "end")).transform.localPosition = new Vector3(-sideX * 900f, 0f, 0f);
				button.lbl_comboseed = Child(lane, "combo").AddComponent<UILabel>();
				button.lbl_comboseed.gameObject.SetActive(false);
				Child(button.gameObject, "bubble/sheepIcon").AddComponent<UISprite>();
				button.transform.Find("bubble").gameObject.AddComponent<TweenAlpha>().enabled = false;
			}
			return cards;
		}

		static GameObject ScoreSeed(GameObject parent, string name)
		{
			GameObject seed = Child(parent, name);
			seed.AddComponent<UILabel>();
			seed.AddComponent<TweenScale>().enabled = false;
			TweenAlpha fade = seed.AddComponent<TweenAlpha>();
			fade.to = 0f;
			fade.enabled = false;
			seed.SetActive(false);
			return seed;
		}

		static SurrenderHandler Surrender(GameObject ui)
		{
			GameObject at = Child(ui, "Surrender");
			at.SetActive(false);
			SurrenderHandler view = at.AddComponent<SurrenderHandler>();
			Child(at, "content/lbl_desc").AddComponent<UILabel>();
			Button(Child(at, "content/btn_confirm"), view.onClickSurrend);
			Button(Child(at, "content/btn_cancel"), view.onClickExit);
			return view;
		}

		static InfoCardHandler InfoCard(GameObject ui)
		{
			GameObject at = Child(ui, "InfoCard");
			at.SetActive(false);
			InfoCardHandler view = at.AddComponent<InfoCardHandler>();
			view.icon_head = Child(at, "Content/head").AddComponent<UISprite>();
			view.lbl_name = Child(at, "Content/name").AddComponent<UILabel>();
			view.lbl_level = Child(at, "Content/level").AddComponent<UILabel>();
			view.lbl_winrate = Child(at, "Content/winrate").AddComponent<UILabel>();
			view.lbl_wins = Child(at, "Content/wins").AddComponent<UILabel>();
			Button(Child(at, "Content/follow_btn"), view.onClickfollow).gameObject.AddComponent<followBtn>();
			Child(at, "Content/follow_btn/Label").AddComponent<UILabel>();
			Button(Child(at, "Content/btn_close"), view.onClickExit);
			return view;
		}

		static void Phrase(GameObject ui)
		{
			GameObject at = Child(ui, "Phrase");
			Phrase_BttleHandler view = at.AddComponent<Phrase_BttleHandler>();
			at.AddComponent<TweenPosition>().enabled = false;
			Child(at, "content/Scroll View").AddComponent<UIScrollView>();
			Child(at, "content/Scroll View/grid").AddComponent<UIGrid>();
			Child(at, "content/Scroll View/grid/item/lbl_name").AddComponent<UILabel>();
			Button(Child(at, "content/Scroll View/grid/item/bg"), view.onClickTalk).gameObject.AddComponent<UISprite>();
			Child(at, "content/Scroll View").SetActive(false);
			Button(Child(at, "content/btn_handler"), view.onClickHandler);
			Child(at, "content/btn_handler/arrow").AddComponent<UISprite>();
			view.self = Child(at, "bubble_self").AddComponent<TextAdapter>();
			view.opp = Child(at, "bubble_opp").AddComponent<TextAdapter>();
			foreach (TextAdapter bubble in new[] { view.self, view.opp })
			{
				bubble.width = 300f;
				bubble.gameObject.AddComponent<UILabel>().alpha = 0f;
			}
		}

		// The result: KO, the victory or defeat page with loot, rank and gold, the players' figures, and the buttons.
		static GameOverViewHandler GameOver(GameObject ui)
		{
			GameObject at = Child(ui, "GameOver");
			at.SetActive(false);
			GameOverViewHandler view = at.AddComponent<GameOverViewHandler>();
			view.HeadIcon = new List<GameObject>();
			view.ScoreNum = new List<GameObject>();
			view.Reward = new List<GameObject>();
			view.rankList = new GameObject[2];
			view.goldList = new GameObject[2];
			string[] pages = { "victory", "defeat" };
			for (int i = 0; i < 2; i++)
			{
				GameObject page = Child(at, pages[i]);
				page.AddComponent<UIPlayTween>();
				view.HeadIcon.Add(Child(page, "head"));
				view.HeadIcon[i].AddComponent<UISprite>();
				view.ScoreNum.Add(Child(page, "score"));
				view.ScoreNum[i].AddComponent<UILabel>();
				GameObject reward = Child(page, "reward");
				reward.AddComponent<UIGrid>();
				view.Reward.Add(reward);
				foreach (string loot in new[] { "spoils", "gold" })
				{
					Child(reward, loot + "/Sprite").AddComponent<UISprite>();
					Child(reward, loot + "/num").AddComponent<UILabel>();
				}
				view.goldList[i] = reward.transform.Find("gold").gameObject;
				view.rankList[i] = Child(reward, "rank");
				Child(reward, "rank/num").AddComponent<UILabel>();
				page.SetActive(false);
			}
			GameObject buttons = Child(at, "Btn");
			buttons.AddComponent<TweenAlpha>().enabled = false;
			buttons.AddComponent<UIGrid>();
			Button(Child(buttons, "save"), view.onClick_Save);
			Button(Child(buttons, "follow"), view.onClickfollow).gameObject.AddComponent<followBtn>();
			Child(buttons, "follow/Label").AddComponent<UILabel>();
			Button(Child(buttons, "share"), view.onClickShare);
			view.reMatch = Button(Child(buttons, "again"), view.onClickReMatch);
			view.goBack = Button(Child(buttons, "exit"), view.onClickExit);
			view.ko = Child(at, "ko").AddComponent<UISprite>();
			Child(at, "ko/O").AddComponent<UISprite>();
			view.ko.gameObject.SetActive(false);
			view.tips = Button(Child(at, "tips"), view.nextOverStates).gameObject;
			view.userAnalyses = Child(at, "analyses");
			view.grid = new List<GameObject>();
			foreach (string team in new[] { "main", "vice" })
			{
				Child(view.userAnalyses, team + "/headicon").AddComponent<UISprite>();
				Child(view.userAnalyses, team + "/name").AddComponent<UILabel>();
				Child(view.userAnalyses, team + "/lv").AddComponent<UILabel>();
				foreach (string column in new[] { "key", "value" })
				{
					GameObject grid = Child(view.userAnalyses, team + "/" + column);
					grid.AddComponent<UIGrid>();
					view.grid.Add(grid);
					foreach (string figure in new[] { "sheepnum", "score", "propnum", "foodnum" })
						Child(grid, figure).AddComponent<UILabel>();
				}
			}
			view.mainTeam_key = view.grid[0];
			view.mainTeam_vaule = view.grid[1];
			view.viceTeam_key = view.grid[2];
			view.viceTeam_vaule = view.grid[3];
			view.userAnalyses.SetActive(false);
			return view;
		}

		// The prefabs the battle instantiates (placeholders in Assets/Resources/Level), with what their lines can't say.
		static GameObject Asset(string name) { return Resources.Load<GameObject>("Level/" + name); }

		static GameObject SheepAsset()
		{
			GameObject sheepGo = Asset("sheep");
			sheepGo.tag = "sheep";
			Transform point = sheepGo.transform.Find("sheeppoint");
			point.tag = "sheeppoint";
			point.localPosition = new Vector3(20f, 0f, 0f);
			point.GetComponent<BoxCollider2D>().size = new Vector2(10f, 48f);
			sheepGo.transform.Find("wind").gameObject.SetActive(false);
			sheep s = sheepGo.GetComponent<sheep>();
			s.playerID = "";
			s.par_leaf = s.par_star = Asset("effect");
			return sheepGo;
		}

		static GameObject PropAsset()
		{
			GameObject prop = Asset("prop");
			prop.GetComponent<BoxCollider2D>().size = new Vector2(60f, 60f);
			foreach (PropItem item in prop.GetComponentsInChildren<PropItem>(true))
				item.gameObject.SetActive(false);
			return prop;
		}

		// The NGUI root that IView.Root finds, with the UI camera.
		static GameObject UiRoot()
		{
			GameObject root = new GameObject("UI Root") { tag = "rootPanel" };
			root.AddComponent<UIPanel>();
			GameObject camera = Child(root, "Camera");
			camera.tag = "MainCamera";
			camera.AddComponent<Camera>();
			camera.AddComponent<UICamera>();
			return root;
		}

		static UIButton Button(GameObject go, EventDelegate.Callback onClick)
		{
			UIButton button = go.AddComponent<UIButton>();
			button.onClick.Add(new EventDelegate(onClick));
			return button;
		}

		// The object at path under parent, made with the missing steps.
		static GameObject Child(GameObject parent, string path)
		{
			Transform at = parent.transform;
			foreach (string name in path.Split('/'))
			{
				Transform next = at.Find(name);
				if (next == null)
				{
					next = new GameObject(name).transform;
					next.SetParent(at, false);
				}
				at = next;
			}
			return at.gameObject;
		}
	}
}
