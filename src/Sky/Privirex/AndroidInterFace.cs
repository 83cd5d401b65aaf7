/*
 * Bridges the game and the Android host activity. On Awake it asks the current activity for its
 * config JSON and caches the channel, version, payment, analytics and device fields in static
 * strings that other code reads. The public methods pass purchase results, account switches and
 * third-party account data on to the shop, network and login managers, and build each third-party
 * ID by putting the channel ID in front. Binding first asks the server whether that ID is already
 * bound, and offers the bind only when it is not. Awake has to run before any third-party ID is
 * built, because every ID starts with channelId.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using MiniJSON;
using com.melretra.yangyang.protobuf;
using com.melretra.server.yangyang.client;

namespace Sky.Privirex
{
    public class AndroidInterFace : MonoBehaviour
    {


        #region Andridjava信息
        static AndroidJavaClass jc;
        static AndroidJavaObject jo;

        static string skyConfig;
        public static string channelId;
        public static string version;
        public static string payPlat;
        public static string showExit;
        public static string umeng;
        public static string imsi;
        public static string imei;
        static System.Action axs;

        #endregion

        #region 第三方登录信息（非我方服务器）   第三方渠道给出来的

        // 用户ID
        public static string thirdID;
        // 用户名
        public static string thirdName;

        public static string channelName;

        #endregion



        private System.Action<string> ThirdLogin;

        public static PopupTip popTime = null;

        #region 获取android工程的skyConfig信息

        private void Awake()
        {
            // The config must parse to a JSON object, since every lookup below reads from the
            // resulting dictionary.
            skyConfig = GetSkyConfig();

            Debug.Log("skyconfig => " + skyConfig);

            Dictionary<string, object> result = Json.Deserialize(skyConfig) as Dictionary<string, object>;

            channelId = GetKeysValue("channelId",result);
            version = GetKeysValue("version",result);
            payPlat = GetKeysValue("payPlat",result);
            showExit = GetKeysValue("showexit",result);
            umeng = GetKeysValue("umeng",result);
            imsi = GetKeysValue("imsi",result);
            imei = GetKeysValue("imei",result);
            channelName = GetKeysValue("channelName", result);

            // A missing "channelId" key comes back as an empty string and is replaced here, so a
            // third-party id of 42 becomes "default_42".
            if (channelId == string.Empty)
            {
                channelId = "default";
            }
        }

        /// <summary>
        /// Returns the value's ToString for a present key and an empty string for a missing one, so
        /// callers never see null for an absent field.
        /// </summary>
        private string GetKeysValue(string key, Dictionary<string, object> result)
        {
            if (result.ContainsKey(key))
                return result[key].ToString();
            else
                return string.Empty;
        }
        
        #endregion
        void Start()
        {
        }

        void Update()
        {

        }

        #region 定义安卓调用的功能定义

        public static void registerAction()
        {
        }

        // 调用SDK功能
        public static void callAndroid(string fun)
        {
            // The using blocks release both Java references once the call returns; the method is
            // called on the activity with no arguments.
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    jo.Call(fun);
                }
            }
        }

        // 带一个字符串参数调用SDK功能
        public static void callAndroid(string fun, string param)
        {
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    jo.Call(fun, param);
                }
            }
        }

        public static string GetSkyConfig()
        {
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            return jo.Call<string>("getSkyConfig");
        }

        public void PurchaseResult(string productId)
        {
            IapShopMgr.Instance.OnPurchaseResult(productId.ToString());
        }

        public void SwitchAccount()
        {
            NetWorkManager.GetInstance().replay();
        }

        public void BindSDK(string json)
        {
            Dictionary<string, object> result = Json.Deserialize(json) as Dictionary<string, object>;

            // The channel prefix keeps ids from different channels apart: channelId "abc" with id
            // 7 gives "abc_7". Both "id" and "name" must be present in the JSON.
            thirdID = channelId + "_" + result["id"].ToString();
            thirdName = result["name"].ToString();

            var reqbind = new CheckBindPlayerReq()
            {
                thirdId = thirdID,
            };
            Debug.LogError("start check third " + reqbind.thirdId);
            // The actual bind decision waits until CheckBindPlayerResp gets the server's answer.
            NetWorkManager.GetInstance().SendMessage<CheckBindPlayerReq>(reqbind, this.CheckBindPlayerResp, true);

        }
        /// <summary>
        /// Returns the server's binded flag, and false for any result that is not SUCCESS. On
        /// success it always shows a popup, with "NAME" in the localized text replaced by the
        /// channel name.
        /// </summary>
        private bool CheckBindPlayerResp(object notify)
        {
            bool result = false;
            string content = "";
            NotifyProtocol notifyPro = notify as NotifyProtocol;
            if (notifyPro.result == ProtocolConsts_Fields.SUCCESS)
            {
                CheckBindPlayerResp bindResp = notifyPro.checkBindPlayerResp;
                Debug.LogError("get thirdid check " + bindResp.binded);
                result = bindResp.binded;
                if (result)
                {
                    // Already bound: text 120 is shown as a bind-failure notice, and its confirm
                    // button does nothing.
                    content = localization.getValue(120);
                    content = content.Replace("NAME", channelName);
                    PopupTip.ShowInRoot("绑定失败", content, "确认", null, null, null, true, null);
                }
                else
                {
                    content = localization.getValue(119);
                    content = content.Replace("NAME", channelName);
                    // 打开新界面，将登陆下的用户和第三方账户绑定
                    PopupTip.ShowInRoot("游客账户绑定", content, "确认", null, () =>
                    {
                        // The bind runs only when the player confirms. Clearing the guest user ID
                        // and token afterwards stops the guest credentials from being reused
                        // later.
                        LoginMgr.Instance.ThiredBind(thirdID, thirdName);
                        PlayerPrefs.SetString("UserID" + LoginCtrl.LoginMode.guest, string.Empty);
                        PlayerPrefs.SetString("Token" + LoginCtrl.LoginMode.guest, string.Empty);
                    }, null, true, null);
                }
            }
            return result;
        }

        public void SetThirdInfo(string json)
        {
            Dictionary<string, object> result = Json.Deserialize(json) as Dictionary<string, object>;

            thirdID = channelId + "_" + result["id"].ToString();
            thirdName = result["name"].ToString();

        }

        public void RegisterSDK(string json)
        {
            Dictionary<string, object> result = Json.Deserialize(json) as Dictionary<string, object>;

            thirdID = channelId + "_" + result["id"].ToString();
            thirdName = result["name"].ToString();

            LoginMgr.Instance.ThiredRegister(thirdID, thirdName);
        }

        public void ShowTimeTip()
        {
            // The previous waiting popup is dismissed before a new one is made, so the static
            // field only ever tracks the latest one.
            if (popTime != null)
            {
                popTime.Out();
            }

            popTime = PopupTip.InitNewIns();
            popTime.ShowTime(true, "提示", "正在查询订单,请稍候...");
            popTime.resetTime();
        }

        public void ShowTip(string message)
        {
            PopupTip pop = PopupTip.InitNewIns();
            pop.ShowMessage("提示", message, null);
        }

        private void ThirdCallback(string id)
        {
            // Empty or null ids are ignored; any other id is only logged.
            if (id == string.Empty || id == null)
                return;
            Debuger.Log("unity ThirdCallback");
        }



        #endregion
    }
}
