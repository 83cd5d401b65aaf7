// Stand-in for the game's AssetBundleLoad (missing from src): downloads the manifest bundle and every bundle it lists to a local folder, and loads a local bundle through AssetBundleLocalFileRequest.
using System;
using System.Collections;
using System.IO;
using UnityEngine;

namespace Sky.Privirex
{
    /// <summary>
    /// Component that runs the downloads as coroutines on itself; GetInstance finds the scene's
    /// copy or creates one and caches it in instance.
    /// </summary>
    public class AssetBundleLoad : MonoBehaviour
    {
        public static AssetBundle SheepAbs;
        public static AssetBundleCreateRequest SheepAbsReq;
        public static AssetBundleRequest assetBundleManifestReq;
        public static ProgressEvent progressEvent;
        public static dlg_OnAssetBundleDownLoadOver DownLoadOver;
        private static AssetBundleLoad instance;

        public static AssetBundleLoad GetInstance()
        {
            // When __Hotfix0_GetInstance is set, its result is returned instead of the lookup
            // below.
            if (__Hotfix0_GetInstance != null) return __Hotfix0_GetInstance();
            if (!instance)
            {
                instance = FindObjectOfType(typeof(AssetBundleLoad)) as AssetBundleLoad;
                if (!instance)
                {
                    GameObject go = new GameObject("AssetBundleLoad");
                    // DontDestroyOnLoad keeps this object, and with it any running download
                    // coroutine, alive across scene loads.
                    DontDestroyOnLoad(go);
                    instance = go.AddComponent<AssetBundleLoad>();
                }
            }
            return instance;
        }

        /// <summary>
        /// url is the folder that holds the bundles, e.g. ".../SheepABs/Android"; the manifest bundle is url/platform.
        /// </summary>
        public void DownLoadAssets2LocalWithDependencies(string url, string platform, string savePath, Action callback)
        {
            StartCoroutine(DownLoadRoutine(url, platform, savePath, callback));
        }

        /// <summary>
        /// The manifest bundle is downloaded first, and the bundle names listed in it are then
        /// downloaded one after another into savePath. callback and then DownLoadOver run only
        /// after every download succeeded; the first failure ends the routine without calling
        /// either.
        /// </summary>
        IEnumerator DownLoadRoutine(string url, string platform, string savePath, Action callback)
        {
            Directory.CreateDirectory(savePath);
            // With done and share both 0, progress for the manifest download is reported as 0 the
            // whole time.
            yield return DownLoad(url, platform, savePath, 0f, 0f);
            if (failed)
                yield break;
            AssetBundle root = AssetBundle.LoadFromFile(savePath + "/" + platform);
            string[] bundles = root.LoadAsset<AssetBundleManifest>("AssetBundleManifest").GetAllAssetBundles();
            // Unload(true) frees the manifest bundle and its loaded assets; only the names array
            // is kept.
            root.Unload(true);
            for (int i = 0; i < bundles.Length; i++)
            {
                // Each bundle gets an equal share of the 0..1 range. With 4 bundles, bundle 2
                // reports from 2/4 to 3/4, which Progress turns into 50 to 75.
                yield return DownLoad(url, bundles[i], savePath, (float)i / bundles.Length, 1f / bundles.Length);
                if (failed)
                    yield break;
            }
            if (callback != null)
                callback();
            if (DownLoadOver != null)
                DownLoadOver();
        }

        /// <summary>
        /// Set by every DownLoad and checked by DownLoadRoutine right after each one finishes; it
        /// is shared by all routines running on this component.
        /// </summary>
        private bool failed;

        IEnumerator DownLoad(string url, string name, string savePath, float done, float share)
        {
            WWW www = new WWW(url + "/" + name);
            while (!www.isDone)
            {
                Progress(name, done + www.progress * share);
                yield return null;
            }
            // A non-empty error marks the download failed and leaves nothing written to disk.
            failed = !string.IsNullOrEmpty(www.error);
            if (failed)
            {
                Debug.LogError("Download " + www.url + " failed: " + www.error);
                yield break;
            }
            File.WriteAllBytes(savePath + "/" + name, www.bytes);
            Progress(name, done + share);
        }

        /// <summary>
        /// Turns a 0..1 fraction into a percentage for progressEvent, e.g. 0.375 becomes 37.5.
        /// </summary>
        static void Progress(string name, float part)
        {
            if (progressEvent != null)
                progressEvent(name, part * 100f);
        }

        /// <summary>
        /// callback becomes the request's endCall after the load starts: a load that ends at once (a bundle already
        /// in AssetBundlePool) leaves it to the caller, which runs endCall when isDone.
        /// </summary>
        public AssetBundleLocalFileRequest GetLoadAssetFromLocalAsync<T>(string platform, string name, string savePath, Action callback)
        {
            // Each call adds a new request component to this object.
            AssetBundleLocalFileRequest req = gameObject.AddComponent<AssetBundleLocalFileRequest>();
            // When the pool returns objects for name, the request is marked finished at once and
            // no load coroutine runs.
            UnityEngine.Object[] pooled = QFramework.QSingleton<AssetBundlePool>.Instance.getAssetBundleLocalFileRequestFromPool(name);
            if (pooled != null)
                req.setLoadingEnd(pooled);
            else
                req.StartCoroutine(req.GetLoadAssetFromLocalFileAsync_IEnumerator<T>(platform, name, savePath));
            req.endCall = callback;
            return req;
        }

        private static XLua.__Gen_Hotfix_Delegate390 __Hotfix0_GetInstance;
    }
}
