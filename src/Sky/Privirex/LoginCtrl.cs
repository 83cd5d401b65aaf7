/*
 * Unity component for the login screen that registers itself as the static Instance in Awake. It
 * subscribes to LoginMgr's four login and register outcome events there and unsubscribes in
 * OnDestroy. Guest login looks up a stored user id and token in PlayerPrefs under keys ending in
 * the current mode name, then either logs in or registers a new visitor. Third-party login either
 * uses debug settings, asks Social for WeChat authorization, or hands off to Android, depending on
 * a debug flag and the channel id. Success handlers dispatch an event and jump to the main menu,
 * while failure handlers show the server's message as a red floating label.
 */
namespace Sky.Privirex
{
    using System.Collections.Generic;
    using UnityEngine;
    using XLua;

    /// <summary>
    /// 玩家登入管理类
    /// </summary>
    public class LoginCtrl : MonoBehaviour
    {
        //单例
        public static LoginCtrl Instance;
        /// <summary>
        /// Its name becomes part of the PlayerPrefs keys; guest mode reads "UserIDguest".
        /// </summary>
        public LoginMode loginmode = LoginMode.empty;

        /// <summary>
        /// 登入方式
        /// </summary>
        public enum LoginMode
        {
            empty,
            /// <summary>
            /// 游客登入
            /// </summary>
            guest,
            /// <summary>
            /// 第三方登入
            /// </summary>
            Third,
            QuickGame
        }

        public UILabel uidLable;

        //登入成功事件
        public static string LoginSuccessEvent = "LoginSuccessEvent";
        //注册成功事件
        public static string RegisterSuccessEvent = "RegisterSuccessEvent";

        private void OnDestroy()
        {
            // Mirrors the subscriptions made in Awake, so LoginMgr's events stop referring to this
            // destroyed component.
            LoginMgr.Instance.SuccessNotify -= LoginSuccess;
            LoginMgr.Instance.FailedNotify -= LoginFailed;
            LoginMgr.Instance.RegisterSuccessNotify -= RegisterSuccess;
            LoginMgr.Instance.RegisterFailedNotify -= RegisterFailed;
        }

        private string account;
        private string pwd;
        private UISprite loginThird;


        void Awake()
        {
            Instance = this;
            LoginMgr.Instance.SuccessNotify += LoginSuccess;
            LoginMgr.Instance.FailedNotify += LoginFailed;
            LoginMgr.Instance.RegisterSuccessNotify += RegisterSuccess;
            LoginMgr.Instance.RegisterFailedNotify += RegisterFailed;
            LoginMgr.Instance.Loginmode = LoginMode.empty;
            // The third-party button is found by child path, and Start picks its sprite by
            // channel.
            loginThird = transform.FindChild("btn_right/Login_third").gameObject.GetComponent<UISprite>();
        }


        void Start()
        {
            if (AndroidInterFace.channelId == "qihu360")
            {
                loginThird.spriteName = "360Button";
            }
            else
            {
                loginThird.spriteName = "WXButton";
            }
        }

        /// <summary>
        /// Tap counter: the first tap schedules clearPKey after 2 seconds, and the check runs
        /// before the increment, so the sixth tap within that window and every later one show the
        /// device id.
        /// </summary>
        int passwordKey = 0;
        //连续快速点击后显示设备码
        public void showUid()
        {
            if (passwordKey == 0)
            {
                Invoke("clearPKey", 2.0f);
            }
            if (passwordKey > 4)
            {
                uidLable.text = "设备码:" + SystemInfo.deviceUniqueIdentifier;
            }

            passwordKey++;
        }

        void clearPKey()
        {
            passwordKey = 0;
        }

        public void onClickLoginLocalBtn()
        {
            loginmode = LoginMode.guest;
            LoginLocal();
        }

        public void onClickLoginThirdBtn()
        {
            // The debug flag skips the mode and channel checks.
            if (Option.ThirdLoginDebug)
            {
                CallThird();
                return;
            }
            loginmode = LoginMode.Third;               
            if (string.IsNullOrEmpty(PlayerPrefs.GetString("UserID" + Instance.loginmode)))
            {
                // The "default" channel authorizes through Social inside the game; any other
                // channel hands off to Android with "doRegister".
                if (AndroidInterFace.channelId == "default")
                {
                    CallThird();
                }
                else
                {
                    AndroidInterFace.callAndroid("doRegister");
                }
                
            }           
            else
            {
                if (AndroidInterFace.channelId == "default")
                {
                    CallThird();
                }
                else
                {
                    AndroidInterFace.callAndroid("doRegister");
                }              
            }
        }

        /// <summary>
        /// 第三方登录
        /// </summary>
        void CallThird()
        {
            if (Option.ThirdLoginDebug)
            {
                // The debug id gets the same "WX_" prefix used for real WeChat accounts.
                LoginMgr.Instance.ThiredRegister("WX_" + Option.WXID, Option.WXname);
                return;
            }
            Social.AuthDelegate serverCallback =
            delegate(Platform platform, int stCode, System.Collections.Generic.Dictionary<string, string> message)
            {
                string str;
                Vector3 pos = Vector3.zero;
                pos.x = 0.0f;
                pos.y = 50.0f;
                // Code 200 counts as success: the unionid, prefixed with "WX_", becomes the
                // account and screen_name becomes the name.
                if (stCode == 200)
                {
                    Debug.Log("xxxxxx message=" + message.Count);
                    str = "success";
                    LoginMgr.Instance.ThiredRegister("WX_" + message["unionid"], message["screen_name"]);
                }
                else
                {
                    // Any other code shows a localized message as a red floating label.
                    FlyLblCtrl.Show(localization.getValue(25), 0.0f, 1.0f, 100.0f, pos, Vector3.one, Color.red, gameObject);
                    str = "fail=";
                    foreach (KeyValuePair<string, string> pair in message)
                    {
                        str = str + "   " + pair.Key + ":" + pair.Value;
                    }
                }
            };
            Social.Authorize(Platform.WEIXIN, serverCallback);
        }

        void LoginLocal()
        {
            // GetString returns an empty string for a missing key, so a first guest login
            // registers a visitor.
            if (PlayerPrefs.GetString("UserID" + Instance.loginmode) == null || PlayerPrefs.GetString("UserID" + Instance.loginmode) == string.Empty)
            {
                LoginMgr.Instance.VisitorRegister();
            }
            else
            {
                // A stored id is parsed as a long, and long.Parse throws if the value is not
                // numeric; the token comes from the matching mode key.
                LoginMgr.Instance.Login(1, long.Parse(PlayerPrefs.GetString("UserID" + Instance.loginmode)), PlayerPrefs.GetString("Token" + Instance.loginmode));
            }
        }

        private void LoginSuccess(com.melretra.yangyang.protobuf.NotifyProtocol obj)
        {
            UniEventDispatcher.NotificationCenter.GetInstance().DispatchEvent(LoginSuccessEvent, null);
            // Registration success jumps to the literal "MainMenu" instead of
            // MainMenuView.PrefabName.
            ViewManager.JumpTo("start", MainMenuView.PrefabName, ViewType.fortune_head);
        }

        private void LoginFailed(com.melretra.yangyang.protobuf.NotifyProtocol notifyPro)
        {
            string reason = notifyPro.msg;
            Debuger.LogError("登入失败：" + reason);
            Vector3 pos = Vector3.zero;
            pos.x = 0.0f;
            pos.y = 50.0f;
            FlyLblCtrl.Show(reason, 0.0f, 1.0f, 100.0f, pos, Vector3.one, Color.red, gameObject);
        }

        private void RegisterSuccess(com.melretra.yangyang.protobuf.NotifyProtocol obj)
        {
            UniEventDispatcher.NotificationCenter.GetInstance().DispatchEvent(RegisterSuccessEvent, null);
            ViewManager.JumpTo("start", "MainMenu", ViewType.fortune_head);
        }

        private void RegisterFailed(com.melretra.yangyang.protobuf.NotifyProtocol notifyPro)
        {
            string reason = notifyPro.msg;
            Debuger.LogError("注册失败：" + reason);
            Vector3 pos = Vector3.zero;
            pos.x = 0.0f;
            pos.y = 50.0f;
            // Same label as for a login failure except the third argument, 3.0 here and 1.0 there.
            FlyLblCtrl.Show(reason, 0.0f, 3.0f, 100.0f, pos, Vector3.one, Color.red, gameObject);
        }
    }
}
