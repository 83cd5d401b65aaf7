/*
 * Loads an asset bundle from a local folder as a coroutine and gives the caller the loaded
 * objects, a 0–1 progress value and a done flag. The root bundle named by RootAssetsName is loaded
 * once and kept in static fields on AssetBundleLoad, along with its in-flight request, so later
 * calls reuse it. The root bundle's AssetBundleManifest lists the dependencies of AssetName. Each
 * dependency is loaded before AssetName itself, and then all assets of type T are read from that
 * bundle. Progress is split into five bands of 0.2, and endCall runs when loading stops, whether
 * it succeeds or the root bundle fails.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Sky.Privirex;
using Object = UnityEngine.Object;
namespace Sky.Privirex
{
	/// <summary>
	/// 加载本地资源AB包 
	/// </summary>
    public class AssetBundleLocalFileRequest : MonoBehaviour
    {
        /// <summary>
        /// Seconds waited between progress polls of each pending request.
        /// </summary>
        const float loadtime = 0.05f;
        /// <summary>
        /// Number of progress bands. Each stage's 0–1 progress is offset by its band index and
        /// divided by this, so stage 3 at 0.5 gives (0.5 + 3) / 5 = 0.7.
        /// </summary>
        const int assetlv = 5;
        /// <summary>
        /// 资源加载完毕回调
        /// </summary>
        public System.Action endCall;
        /// <summary>
        /// Set only when the coroutine ends or by setLoadingEnd, and never reset, so one component
        /// instance serves one load.
        /// </summary>
        [SerializeField] bool isdone = false;
        [SerializeField] float _progress;
        [SerializeField] Object[] _allAssets;
        public Object[] allAssets { get { return _allAssets; } }
        Object _asset;
        public Object asset { get { return _asset; } }

        public float progress { get { return _progress; } }
        /// <summary>
        /// 资源加载是否结束
        /// </summary>
        /// <value></value>
        public bool isDone { get { return isdone; } }

        void Start()
        {
        }
        void Update()
        {
        }
        /// <summary>
        /// 根据本地路径 加载本地AB资源
        /// </summary>
        /// <param name="RootAssetsName"></param>
        /// <param name="AssetName"></param>
        /// <param name="LocalPath"></param>
        /// <returns></returns>
        public IEnumerator GetLoadAssetFromLocalFileAsync_IEnumerator<T>(string RootAssetsName, string AssetName, string LocalPath)
        {
            AssetBundle _assetBundle;
            Debug.LogError("AssetBundleLoad.SheepAbs 0 ");
            if (AssetBundleLoad.SheepAbs != null)
            {
                // Reuse the root bundle already loaded by an earlier call.
                _assetBundle = AssetBundleLoad.SheepAbs;
            }
            else
            {
                AssetBundleCreateRequest assetBundleManifestReq = null;
                // Join a root bundle load already in progress so the same file is not opened
                // twice.
                if (AssetBundleLoad.SheepAbsReq != null)
                {
                    assetBundleManifestReq = AssetBundleLoad.SheepAbsReq;
                }
                else
                {
                    Debug.LogError("new  assetBundleManifestReq ");
                    AssetBundleLoad.SheepAbsReq = AssetBundle.LoadFromFileAsync(LocalPath + "/" + RootAssetsName);
                    assetBundleManifestReq = AssetBundleLoad.SheepAbsReq;
                }
                while (!assetBundleManifestReq.isDone)
                {
                    // Band 0: progress runs from 0 to 0.2.
                    _progress = assetBundleManifestReq.progress / assetlv;
                    yield return new WaitForSeconds(loadtime);
                }
                AssetBundleLoad.SheepAbs = assetBundleManifestReq.assetBundle;
                _assetBundle = AssetBundleLoad.SheepAbs;
                if (_assetBundle == null)
                {
                    // Clear the shared request only if it is this one, so a later call retries the
                    // load instead of waiting on a failed request.
                    if (AssetBundleLoad.SheepAbsReq == assetBundleManifestReq)
                        AssetBundleLoad.SheepAbsReq = null;
                    // Mark the load finished with no assets so waiters and endCall are not left
                    // hanging.
                    _progress = 1f;
                    isdone = true;
                    if (endCall != null)
                        endCall();
                    yield break;
                }
            }

            _progress = 0f;
            Debug.LogError("assetBundle = " + _assetBundle);
            Debug.LogError("new  assetBundleManifestReq ");
            // The manifest request is stored in a static field and replaced on every call that
            // reaches here.
            AssetBundleLoad.assetBundleManifestReq = _assetBundle.LoadAssetAsync<AssetBundleManifest>("AssetBundleManifest");
            Debug.LogError("priority = " + AssetBundleLoad.assetBundleManifestReq.priority);
            while (!AssetBundleLoad.assetBundleManifestReq.isDone)
            {
                Debug.LogError("assetBundleManifestReq = " + AssetBundleLoad.assetBundleManifestReq.progress);
                // Band 1: progress runs from 0.2 to 0.4.
                _progress = (AssetBundleLoad.assetBundleManifestReq.progress + 1f) / assetlv;
                yield return new WaitForSeconds(loadtime);
            }
            AssetBundleManifest assetBundleManifest = AssetBundleLoad.assetBundleManifestReq.asset as AssetBundleManifest;
            _progress = 0f;
            // GetAllDependencies returns the full transitive list, so indirect dependencies are
            // loaded too. An empty list skips the loop.
            string[] dependencies = assetBundleManifest.GetAllDependencies(AssetName);
            Debug.LogError("" + AssetName);
            Debug.LogError("AllDependencies count" + dependencies.Length);
            // Dependencies are loaded from last to first. Each bundle stays loaded so the main
            // bundle's references to it resolve, and its loaded assets are not kept here.
            for (int k = dependencies.Length - 1; k >= 0; k--)
            {
                var assetBundleDependenciesReq = AssetBundle.LoadFromFileAsync(LocalPath + "/" + dependencies[k]);
                Debug.LogError("assetBundleDependenciesReq");
                while (!assetBundleDependenciesReq.isDone)
                {
                    // The + 2 is applied after dividing by the count. With 2 dependencies, k = 1
                    // and request progress 0.5, this gives (0.25 + 0) / 2 + 2 = 2.125, then 2.125
                    // / 5 = 0.425.
                    _progress = (assetBundleDependenciesReq.progress / 2 + dependencies.Length - (k) - 1) / dependencies.Length + 2;
                    _progress = _progress / assetlv;
                    yield return new WaitForSeconds(loadtime);
                }
                var _assetBundleBase = assetBundleDependenciesReq.assetBundle;
                // A dependency that fails to load is skipped and the loop continues.
                if (_assetBundleBase != null)
                {
                    var assetObjsTempDependencies = _assetBundleBase.LoadAllAssetsAsync();
                    Debug.LogError("assetBundleDependenciesAllReq");
                    while (!assetObjsTempDependencies.isDone)
                    {
                        _progress = ((assetObjsTempDependencies.progress + 1) / 2 + dependencies.Length - (k) - 1) / dependencies.Length + 2;
                        _progress = _progress / assetlv;
                        yield return new WaitForSeconds(loadtime);
                    }
                }
            }

            var assetBundleCreateRequest = AssetBundle.LoadFromFileAsync(LocalPath + "/" + AssetName);
            Debug.LogError("AssetBundleCreateRequest " + LocalPath + "/" + AssetName);
            while (!assetBundleCreateRequest.isDone)
            {
                // Band 3: progress runs from 0.6 to 0.8.
                _progress = (assetBundleCreateRequest.progress + 3) / assetlv;
                yield return new WaitForSeconds(loadtime);
            }

            AssetBundle assetBundle = assetBundleCreateRequest.assetBundle;
            Debug.LogError("AssetBundleRequest LoadAllAssetsAsync" + typeof(T));
            // If the bundle fails to load, asset and allAssets keep their previous values and the
            // request still ends as done.
            if (assetBundle != null)
            {
                var assetObjsTemp = assetBundle.LoadAllAssetsAsync<T>();
                Debug.LogError("allowSceneActivation = " + assetObjsTemp.allowSceneActivation);
                while (!assetObjsTemp.isDone)
                {
                    // Band 4: progress runs from 0.8 to 1.0.
                    _progress = (assetObjsTemp.progress + 4) / assetlv;
                    yield return new WaitForSeconds(loadtime);
                }
                Debug.LogError("AssetBundleRequest LoadAllAssetsAsync" + typeof(T) + " isDone");
                _asset = assetObjsTemp.asset;
                _allAssets = assetObjsTemp.allAssets; 

            }
            _progress = 1f;
            isdone = true;
            if (endCall != null)
                endCall();
            yield break;
        }




        /// <summary>
        /// Marks the request finished with objects obtained elsewhere, without loading anything.
        /// endCall is not invoked and asset is left unchanged.
        /// </summary>
        public void setLoadingEnd(Object[] tempObj)
        {
            isdone = true;
            _progress = 1f;
            _allAssets = tempObj;
        }
    }
}
