// Stand-in for the Unity player's scenes (no engine here): each scene's root objects with the components and inspector values it holds.
using System;
using Sky.Privirex;
using UnityEngine;

namespace Player
{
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
				case "start": UiRoot(); break;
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
