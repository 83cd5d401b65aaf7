/*
 * Drives the loading screen label from three progress sources: AssetBundleLoad downloads,
 * GameLoadResource updates and MemoryPool updates. All three are hooked up in Start and unhooked
 * in OnDestroy. A report below 100 reactivates the view and rewrites the label text. When a
 * download or MemoryPool report reaches exactly 100, the onFinished delegates run, any
 * LoadingToLoginAnim in the scene is enabled, and the view hides itself.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Sky.Privirex
{
    public class LoadingView : MonoBehaviour
    {
        private static LoadingView instance;
        public List<EventDelegate> onFinished = new List<EventDelegate>();
        public UILabel ProgressText;

        /// <summary>
        /// Lazily finds the view in the scene on first use and caches it; if none is active it logs
        /// an error and returns null.
        /// </summary>
        public static LoadingView GetInstance()
        {
            if (!instance)
            {
                instance = (LoadingView)FindObjectOfType(typeof(LoadingView));
                if (!instance)
                    Debuger.LogError("There needs to be one active LoadingView script on a GameObject in your scene");
            }
            return instance;
        }

        /// <summary>
        /// 
        /// 从AssetBundle加载回来调用这个
        /// 
        /// </summary>
        public void PrpgressEventDown(string name, float num1)
        {
            // The cast truncates: 99.7 becomes 99 and keeps the view open, while 100.4 becomes 100
            // and triggers the finish path.
            uint temp = (uint)num1;
            if (temp < 100)
            {
                this.gameObject.SetActive(true);
            }

            setProgressBar(temp, "正在下载资源 " + string.Format("{0:N1}%", temp));
            if (temp == 100)
            {
                EventDelegate.Execute(onFinished);
                Debuger.Log("_nowprocess = 100");
                LoadingToLoginAnim loadingTologin = (LoadingToLoginAnim)FindObjectOfType(typeof(LoadingToLoginAnim));
                if (loadingTologin)
                {
                    loadingTologin.enabled = true;
                }
                this.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// The label is updated before the completion check, so the 100% text is written just
        /// before the view is hidden.
        /// </summary>
        public void PrpgressEventAdd(uint temp)
        {
            Debuger.Log("PrpgressEvent2 = " + temp);
            PrpgressEvent(temp);
            if (temp == 100)
            {
                EventDelegate.Execute(onFinished);
                Debuger.Log("_nowprocess = 100");
                LoadingToLoginAnim loadingTologin = (LoadingToLoginAnim)FindObjectOfType(typeof(LoadingToLoginAnim));
                if (loadingTologin)
                {
                    loadingTologin.enabled = true;
                }
                this.gameObject.SetActive(false);
            }
        }

        public void PrpgressEvent(uint temp)
        {
            PrpgressEvent(null, temp);
        }

        //当本脚本被删除时必须清除掉下载进度回调函数的通知事件监听，因为loading界面可能被销毁几次
        void OnDestroy()
        {
            // These are static hooks, so Start assigns them rather than adding to them, and they
            // are nulled here; any other listener set on them is dropped too.
            AssetBundleLoad.progressEvent = null;
            AssetBundleLoad.DownLoadOver = null;
            if (GameLoadResource.GetInstance())
            {
                GameLoadResource.GetInstance().ProgressUpdateEvent -= PrpgressEvent;
            }
            if (MemoryPool.Instance != null)
            {
                MemoryPool.Instance.ProgressUpdateEvent -= PrpgressEventAdd;
            }
        }

        void Start()
        {
            AssetBundleLoad.progressEvent = new ProgressEvent(PrpgressEventDown);
            AssetBundleLoad.DownLoadOver = new dlg_OnAssetBundleDownLoadOver(downLoadOver);

            if (GameLoadResource.GetInstance())
            {
                GameLoadResource.GetInstance().ProgressEndEvent += () =>
                {
                };
                GameLoadResource.GetInstance().ProgressUpdateEvent += PrpgressEvent;
            }
            Debuger.Log("MemoryPool.Instance = " + MemoryPool.Instance);
            // MemoryPool progress is subscribed whenever MemoryPool.Instance exists, whatever
            // AssetBundleLoad.GetInstance returns.
            if (AssetBundleLoad.GetInstance() == null && MemoryPool.Instance != null)
            {
                MemoryPool.Instance.ProgressUpdateEvent += PrpgressEventAdd;
            }
            else if(MemoryPool.Instance != null)
            {
                MemoryPool.Instance.ProgressUpdateEvent += PrpgressEventAdd;
            }
        }

        void Update()
        {

        }
        public void PrpgressEvent(float num)
        {
            if (num < 100)
            {
                gameObject.SetActive(true);
            }
            setProgressBar(num, string.Format("正在加载 {0:N1}%", num));
        }

        public void PrpgressEvent(string key, float num)
        {
            if (num < 100)
            {
                gameObject.SetActive(true);
            }
            // The key is blanked, so the label always shows an empty resource name before the
            // percentage.
            key = "";
            setProgressBar(num, string.Format("正在加载资源 {0} : {1:N1}%", key, num));
        }

        /// <summary>
        /// Only the label text changes; num is not used here.
        /// </summary>
        public void setProgressBar(float num, string text)
        {
            ProgressText.text = text;
        }
        public void downLoadOver()
        {
        }
    }
}
