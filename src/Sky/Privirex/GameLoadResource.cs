/*
 * Runs the startup load: it checks the network, downloads asset bundles, loads JSON data tables
 * and Lua scripts, then loads the "Login" scene while reporting progress. Control runs Start, then
 * a download or the Debug shortcut, then LoadOver and setBundle. setBundle loads the JSON bundle,
 * then OnJsonsLoaded loads the Lua bundle, then OnLuasLoaded calls ResourcesLoadOver, which starts
 * the scene load. Update turns the scene and bundle requests into one 0–100 value and activates
 * the scene at 100. Nearly every method first checks its own static hotfix delegate and, when that
 * is set, hands the whole call to it.
 */
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using XLua;
using QFramework;
using Sky.Privirex;
namespace Sky.Privirex {
	public class GameLoadResource
:
	UnityEngine.MonoBehaviour {
		public GameLoadResource ()
		{
			// Start replaces this address before any download.
			url = "http://resource.example:10206/game-web-resource/game/SheepABs/";
			if (_c__Hotfix0_ctor != null) _c__Hotfix0_ctor(this);
		}
		private UnityEngine.TextAsset[] jsons;
		private UnityEngine.TextAsset[] luas;
		private static GameLoadResource instance;
		public static string savePath;
		public static string platform = string.Empty;
		/// <summary>
		/// Finds the scene's component on the first call and caches it; Unity's bool conversion
		/// treats a destroyed object as missing, so it is looked up again. If none exists, an error
		/// is logged and null is returned.
		/// </summary>
		public static GameLoadResource GetInstance ()
		{
			if (__Hotfix0_GetInstance != null) return __Hotfix0_GetInstance();
			if(!instance)
			{
				instance = UnityEngine.Object.FindObjectOfType(typeof(GameLoadResource)) as GameLoadResource;
				if (!instance) Debuger.LogError ("There needs to be one active GameLoadResource script on a GameObject in your scene");
			}

			return instance;
		}

		private string url;
		//进度
		private uint _nowprocess = 0;
		/// <summary>
		/// Receives the smoothed 0–100 value every frame while the scene is loading.
		/// </summary>
		private System.Action<uint> progressUpdateEvent;
		/// <summary>
		/// Raised once the smoothed progress reaches 100, after scene activation has been allowed.
		/// </summary>
		private System.Action progressEndEvent;
		public System.Action ProgressEndEvent {
			get {
				if (__Hotfix0_get_ProgressEndEvent != null) return __Hotfix0_get_ProgressEndEvent(this);
				return progressEndEvent;
			}
			set {
				if (__Hotfix0_set_ProgressEndEvent != null) { __Hotfix0_set_ProgressEndEvent(this, value); return; }
				progressEndEvent = value;
			}
		}
		public System.Action<uint> ProgressUpdateEvent {
			get {
				if (__Hotfix0_get_ProgressUpdateEvent != null) return __Hotfix0_get_ProgressUpdateEvent(this);
				return progressUpdateEvent;
			}
			set {
				if (__Hotfix0_set_ProgressUpdateEvent != null) { __Hotfix0_set_ProgressUpdateEvent(this, value); return; }
				progressUpdateEvent = value;
			}
		}

// Use this for initialization
		private void Start () {
			if (__Hotfix0_Start != null) { __Hotfix0_Start(this); return; }
			// The download address is this base plus the platform folder name appended below.
			url = "http://gameservice.example:8000/game-web-resource/game/SheepABs/" ;
			platform = "Android";
			url += platform;
			savePath = UnityEngine.Application.persistentDataPath;
			if (!Option.Debug) {
				if (AssetBundleLoad.SheepAbs != null) {
					// Unload(true) also frees objects already loaded from the old bundle, so a
					// fresh download starts without it.
					AssetBundleLoad.SheepAbs.Unload (true);
					AssetBundleLoad.SheepAbs = null;
					AssetBundleLoad.SheepAbsReq = null;
				}
				UnityEngine.Debug.Log ("NetworkReachability => " + UnityEngine.Application.internetReachability);
				// On mobile data the user must confirm before downloading; "continue" runs
				// ContinueDownload and the other button quits. Without any network a retry button
				// reloads the StartLoading scene.
				if (UnityEngine.Application.internetReachability == UnityEngine.NetworkReachability.ReachableViaCarrierDataNetwork) {
					PopupTip.Show(IView.Root,string.Empty,"您当前在非Wifi网络环境下，是否继续下载资源？","继续","退出",ContinueDownload, QuitFromCarrierTip);
				} else if (UnityEngine.Application.internetReachability == UnityEngine.NetworkReachability.ReachableViaLocalAreaNetwork) {
					AssetBundleLoad.GetInstance().DownLoadAssets2LocalWithDependencies(url, platform, savePath, LoadOver);
				} else {
					PopupTip.Show(IView.Root,string.Empty,"无法连接更新服务器，请检查网络","重新加载","退出",ReloadStartLoading, QuitFromNoNetworkTip);
				}
				
			} else {
				// In Debug mode no download happens, and data comes from Resources folders in
				// setBundle.
				LoadOver ();
			}
			// Progress starts from zero for the Update loop.
			_nowprocess = 0;
		}
		private void NotifiOnDownloadOver (object notification) {
			if (__Hotfix0_NotifiOnDownloadOver != null) { __Hotfix0_NotifiOnDownloadOver(this, notification); return; }
			LoadOver ();

		}
		private void LoadScene () {
			if (__Hotfix0_LoadScene != null) { __Hotfix0_LoadScene(this); return; }
			StartCoroutine (loadScene ());
		}
		private System.Collections.IEnumerator loadScene () {
			if (__Hotfix0_loadScene != null) return __Hotfix0_loadScene(this);
			return LoadSceneRoutine ();
		}
		/// <summary>
		/// Activation is held back, so the load waits near 0.9 until EnterLogin allows it.
		/// </summary>
		private System.Collections.IEnumerator LoadSceneRoutine () {
			async = SceneManager.LoadSceneAsync ("Login");

			async.allowSceneActivation = false;
			yield return async;
		}
		private UnityEngine.AsyncOperation async;
		private AssetBundleLocalFileRequest async_jsons;
		private AssetBundleLocalFileRequest async_luas;
		// Update is called once per frame
		private void Update () {
			if (__Hotfix0_Update != null) { __Hotfix0_Update(this); return; }
			// Does nothing until LoadSceneRoutine has created the operation.
			if (async == null || async.isDone)
				return;
			uint to_process = 0;
			to_process = (uint)(async.progress * 100f);
			Debuger.Log ("async = "+ async.progress * 100f);
			// A held-back scene load does not pass 0.9, so anything above 0.89 counts as finished.
			// Below that, the value is capped at 99 so the scene alone never reaches 100.
			if (async.progress > 0.89)
			{
				to_process = 100;
			}
			else {
				to_process = System.Math.Min(to_process , 99);
			}
			// Each of the three parts gives up to 100, and a null or finished request counts as
			// 100. Example: scene at 0.5 with both bundles done gives 50 + 100 + 100 = 250, and
			// 250 / 3 = 83.
			if (async_jsons != null && !async_jsons.isDone)
			{
				to_process += (uint)(async_jsons.progress * 100f);
			} else {
				to_process += 100;
			}
			if (async_luas != null && !async_luas.isDone) {
				to_process += (uint)(async_luas.progress * 100f);
			} else {
				to_process += 100;
			}
			Debuger.Log ("toProcess = "+ to_process);
			// The value grows by at most 5 per frame toward the target and never goes down. From 0
			// with a target of 83, it takes 17 frames to get there.
			if (_nowprocess < to_process / 3) {
				_nowprocess = System.Math.Min (to_process / 3, _nowprocess + 5);
			}
			if (ProgressUpdateEvent != null)
				ProgressUpdateEvent (_nowprocess);

				
			Debuger.Log ("_nowprocess = "+ _nowprocess);
			// Only an exact 100 triggers this, which needs the scene above 0.89 and both bundles
			// done.
			if (_nowprocess == 100) {
				Debuger.Log ("EnterLogin ");
				EnterLogin ();
				if (ProgressEndEvent != null)
					ProgressEndEvent ();
			}

		}

		private void LoadOver () {
			if (__Hotfix0_LoadOver != null) { __Hotfix0_LoadOver(this); return; }
			UnityEngine.Debug.Log ("LoadOver");
			setBundle ();
		}
		private void ResourcesLoadOver () {
			if (__Hotfix0_ResourcesLoadOver != null) { __Hotfix0_ResourcesLoadOver(this); return; }
			UnityEngine.Debug.Log ("ResourcesLoadOver");

			// jsons must be non-null here, or TextArrConvertDic throws on arr.Length.
			SheepJsonDate.setDic (TextArrConvertDic (jsons));

			// A new Lua environment runs every script as a chunk named "chunk", and only when
			// Option.Lua is set.
			LuaEnv luaenv = new LuaEnv ();
			if (luas != null) {
				foreach (UnityEngine.TextAsset item in luas) {
					if(Option.Lua)
						luaenv.DoString(item.text, "chunk", null);
				}
			}

			// Localization is set up before the scene load begins.
			localization.init ();
			LoadScene ();
		}
		private void setBundle () {
			if (__Hotfix0_setBundle != null) { __Hotfix0_setBundle(this); return; }
			if (!Option.Debug) {
				
				UnityEngine.Debug.Log ("GetLoadAssetFromLocalAsync");
				async_jsons = AssetBundleLoad.GetInstance ().GetLoadAssetFromLocalAsync<UnityEngine.TextAsset>(platform, "json", savePath, OnJsonsLoaded);
				// When the request is already done as soon as it is returned, its end callback is
				// run here so the chain goes on to OnJsonsLoaded.
				if(async_jsons.isDone && async_jsons.endCall != null)
					async_jsons.endCall();

			} else {
				// The Debug path loads the same two sets straight from Resources and runs the rest
				// of the sequence at once.
				jsons = UnityEngine.Resources.LoadAll<UnityEngine.TextAsset>("GameDate");
				luas = UnityEngine.Resources.LoadAll<UnityEngine.TextAsset>("Lua");
				ResourcesLoadOver ();
			}
		}
		private void EnterLogin () {
			if (__Hotfix0_EnterLogin != null) { __Hotfix0_EnterLogin(this); return; }
			async.allowSceneActivation = true;
		}
		/// <summary>
		/// Keys are asset names and values are their text; two assets with the same name make Add
		/// throw ArgumentException.
		/// </summary>
		public static Dictionary<string,string> TextArrConvertDic (UnityEngine.TextAsset[] arr) {
			if (__Hotfix0_TextArrConvertDic != null) return __Hotfix0_TextArrConvertDic(arr);
			Dictionary<string,string> tmp = new Dictionary<string, string> ();
			for (int i = 0; i < arr.Length; i++) {
				tmp.Add (arr [i].name, arr [i].text);
			}
			return tmp;
		}
		private void ContinueDownload ()
		{
			if (__Hotfix0_ContinueDownload != null) { __Hotfix0_ContinueDownload(this); return; }
			AssetBundleLoad.GetInstance().DownLoadAssets2LocalWithDependencies(url, platform, savePath, LoadOver);
		}
		private static void QuitFromCarrierTip ()
		{
			if (__Hotfix0_QuitFromCarrierTip != null) { __Hotfix0_QuitFromCarrierTip(); return; }
			UnityEngine.Application.Quit();
		}
		private static void ReloadStartLoading ()
		{
			if (__Hotfix0_ReloadStartLoading != null) { __Hotfix0_ReloadStartLoading(); return; }
			// Reloads the StartLoading scene, which runs the network check again.
			UnityEngine.Application.LoadLevel("StartLoading");
		}
		private static void QuitFromNoNetworkTip ()
		{
			if (__Hotfix0_QuitFromNoNetworkTip != null) { __Hotfix0_QuitFromNoNetworkTip(); return; }
			UnityEngine.Application.Quit();
		}
		private void OnJsonsLoaded ()
		{
			if (__Hotfix0_OnJsonsLoaded != null) { __Hotfix0_OnJsonsLoaded(this); return; }
			// If the bundle returned no assets, jsons keeps whatever value it had. Each entry is
			// cast with as, so anything that is not a TextAsset becomes null.
			if(async_jsons.allAssets != null)
			{
				QSingleton<AssetBundlePool>.Instance.addAssetBundleToPool("json",async_jsons.allAssets);
				jsons = new UnityEngine.TextAsset[async_jsons.allAssets.Length];
				for (int i = 0; i < async_jsons.allAssets.Length; i++) {
					jsons[i] = async_jsons.allAssets[i] as UnityEngine.TextAsset;
					Debuger.LogError(jsons[i]);
				}
			}
			// The Lua bundle is requested only after the JSON bundle is done, so the two loads
			// happen one after the other.
			async_luas = AssetBundleLoad.GetInstance ().GetLoadAssetFromLocalAsync<UnityEngine.TextAsset>(platform, "lua", savePath, OnLuasLoaded);
			if(async_luas.isDone && async_luas.endCall != null)
				async_luas.endCall();
		}
		private void OnLuasLoaded ()
		{
			if (__Hotfix0_OnLuasLoaded != null) { __Hotfix0_OnLuasLoaded(this); return; }
			if(async_luas.allAssets != null)
			{
				QSingleton<AssetBundlePool>.Instance.addAssetBundleToPool("lua",async_luas.allAssets);
				luas = new UnityEngine.TextAsset[async_luas.allAssets.Length];
				for (int i = 0; i < async_luas.allAssets.Length; i++) {
					luas[i] = async_luas.allAssets[i] as UnityEngine.TextAsset;
					Debuger.LogError(luas[i]);
				}
			}
			// Runs even when no Lua assets came back; in that case luas keeps its earlier value.
			ResourcesLoadOver ();
		}
		/// <summary>
		/// Each static delegate, when set, replaces the body of the matching method; when null, the
		/// C# code shown runs.
		/// </summary>
		private static XLua.__Gen_Hotfix_Delegate1 _c__Hotfix0_ctor;
		private static XLua.__Gen_Hotfix_Delegate402 __Hotfix0_GetInstance;
		private static XLua.__Gen_Hotfix_Delegate153 __Hotfix0_get_ProgressEndEvent;
		private static XLua.__Gen_Hotfix_Delegate4 __Hotfix0_set_ProgressEndEvent;
		private static XLua.__Gen_Hotfix_Delegate152 __Hotfix0_get_ProgressUpdateEvent;
		private static XLua.__Gen_Hotfix_Delegate4 __Hotfix0_set_ProgressUpdateEvent;
		private static XLua.__Gen_Hotfix_Delegate1 __Hotfix0_Start;
		private static XLua.__Gen_Hotfix_Delegate4 __Hotfix0_NotifiOnDownloadOver;
		private static XLua.__Gen_Hotfix_Delegate1 __Hotfix0_LoadScene;
		private static XLua.__Gen_Hotfix_Delegate32 __Hotfix0_loadScene;
		private static XLua.__Gen_Hotfix_Delegate1 __Hotfix0_Update;
		private static XLua.__Gen_Hotfix_Delegate1 __Hotfix0_LoadOver;
		private static XLua.__Gen_Hotfix_Delegate1 __Hotfix0_ResourcesLoadOver;
		private static XLua.__Gen_Hotfix_Delegate1 __Hotfix0_setBundle;
		private static XLua.__Gen_Hotfix_Delegate1 __Hotfix0_EnterLogin;
		private static XLua.__Gen_Hotfix_Delegate403 __Hotfix0_TextArrConvertDic;
		private static XLua.__Gen_Hotfix_Delegate1 __Hotfix0_ContinueDownload;
		private static XLua.__Gen_Hotfix_Delegate20 __Hotfix0_QuitFromCarrierTip;
		private static XLua.__Gen_Hotfix_Delegate20 __Hotfix0_ReloadStartLoading;
		private static XLua.__Gen_Hotfix_Delegate20 __Hotfix0_QuitFromNoNetworkTip;
		private static XLua.__Gen_Hotfix_Delegate1 __Hotfix0_OnJsonsLoaded;
		private static XLua.__Gen_Hotfix_Delegate1 __Hotfix0_OnLuasLoaded;
	}
}
