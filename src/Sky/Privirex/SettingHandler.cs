/*
 * Drives a settings panel with music and sound toggles kept as +1/-1 integers in local
 * preferences, invite and chat popups synced with the server, and account-binding buttons. Show
 * asks the server for settings and redraws at once from whatever is cached, then subscribes to the
 * bind-result event that Out removes, so Show and Out must stay paired. The server reply fills
 * settingData and redraws again. A popup change writes settingData first and sends a change
 * request only when the chosen key differs from the cached one. The toggles never use the network:
 * each click negates the stored value and redraws.
 */
using com.melretra.yangyang.protobuf;
using UnityEngine;
using System.Collections.Generic;
using QFramework;
using com.melretra.server.yangyang.client;
using com.melretra.server.yangyang.pub.util.consts;
namespace Sky.Privirex
{
    public class SettingHandler : IView
    {
	    public static readonly string PrefabName = "Setting";
	    private static SettingHandler instance;
	    /// <summary>
	    /// Built once through InitInstance with PrefabName on first read; later reads return the
	    /// same object.
	    /// </summary>
	    public static SettingHandler Instance
	    {
		    get
		    {
                if (instance == null)
                {
                    instance = SettingHandler.InitInstance<SettingHandler>(PrefabName, null);
                }
                return instance;
            }
	    }
    	
	    UIButton musicSwitch;
	    UIButton soundSwitch;
	    /// <summary>
	    /// The thumbs' x sign shows the toggle state; RefreshUI mirrors them across zero.
	    /// </summary>
	    Transform musicSwitch_thumb;
	    Transform soundSwitch_thumb;

	    PopupList invitePop;
	    PopupList chatPop;
	    UIButton btn_bindWeChat;
	    UIButton btn_changeAccount;
	
	    
	    /// <summary>
	    /// Null until a successful server reply or a popup change creates it locally, so the popup
	    /// handlers always have something to compare against.
	    /// </summary>
	    GetMyGameSettingResp settingData = null;

	    /// <summary>
	    /// Child widgets are found by fixed paths, so a renamed prefab node makes Find return null
	    /// and the chained GetComponent throw; the popups are filled before their callbacks are
	    /// attached.
	    /// </summary>
	    protected override void Awake()
	    {
		    base.Awake();
		    musicSwitch = transform.Find("content/soundSetting/musicSwitch").GetComponent<UIButton>();
		    soundSwitch = transform.Find("content/soundSetting/soundSwitch").GetComponent<UIButton>();
		    musicSwitch_thumb = musicSwitch.transform.Find("thumb");
		    soundSwitch_thumb = soundSwitch.transform.Find("thumb");
	    	
		    invitePop = transform.Find("content/socialSetting/inviteSwitch").GetComponent<PopupList>();
		    chatPop = transform.Find("content/socialSetting/chatSwitch").GetComponent<PopupList>();
		    btn_bindWeChat = transform.Find("content/accountSetting/btn_bindWechat").GetComponent<UIButton>();
		    btn_changeAccount = transform.Find("content/accountSetting/btn_changeAccount").GetComponent<UIButton>();
	    	
		    InitPopList ();
		    invitePop.onValueChanged = onPoplistChange_Invite;
		    chatPop.onValueChanged = onPoplistChange_Chat;
	    

	    }
	    public override void Enter()
	    {
		    Show ();
		    InitPopList ();
	    }
	    public override void Exit ()
	    {
		    Out ();
	    }
	    public override void Out ()
	    {
		    base.Out ();
		    // Matches the += in Show; without it every further Show would add one more handler and
		    // each bind result would run it repeatedly.
		    LoginMgr.Instance.BindThirdIdReponseNotify -= BindThirdIdReponse;
	    }
        public override void  Show()
        {
	        base.Show ();
	        getSettingDataReq();
	        RefreshUI ();
            LoginMgr.Instance.BindThirdIdReponseNotify += BindThirdIdReponse;
        }
	
	    /// <summary>
	    /// Redraws so the bind button's enabled state follows the new binding, then floats a red
	    /// label 50 units up: localized entry 29 on success, the server message otherwise.
	    /// </summary>
	    void BindThirdIdReponse(NotifyProtocol obj)
	    {
		    RefreshUI ();
		    Vector3 beginPos = Vector3.zero;
		    beginPos.y = 50;
		    if (obj.result == ProtocolConsts_Fields.SUCCESS)
		    {
			    FlyLblCtrl.Show(localization.getValue(29),0.0f,1f,100f,beginPos,Vector3.one,Color.red,gameObject);
		    }
		    else
		    {
			    FlyLblCtrl.Show(obj.msg,0.0f,1f,100f,beginPos,Vector3.one,Color.red,gameObject);
		    }
	    }
	    
	    /// <summary>
	    /// Reads both preferences with a default of 1, so a never-set switch counts as on.
	    /// </summary>
	    void RefreshUI ()
	    {
		    string musicSwitch_StrKey = "SETTING_MUSIC_SWITCH";
		    string soundSwitch_StrKey = "SETTING_SOUND_SWITCH";

		    /// 刷新icon
		    if (PlayerPrefsManager.getVal<int> (soundSwitch_StrKey, 1) > 0) 
		    {	
			    soundSwitch.transform.FindChild("thumb").GetComponent<UISprite>().spriteName = "setting_btn_green";
		    }
		    else
		    {
			    soundSwitch.transform.FindChild("thumb").GetComponent<UISprite>().spriteName = "setting_btn_blue";
		    }
		    if (PlayerPrefsManager.getVal<int> (musicSwitch_StrKey, 1) > 0) 
		    {
			    musicSwitch.transform.FindChild("thumb").GetComponent<UISprite>().spriteName = "setting_btn_green";
		    }
		    else
		    {
			    musicSwitch.transform.FindChild("thumb").GetComponent<UISprite>().spriteName = "setting_btn_blue";
		    }
	    	
	    	
		    /// setting进入时 刷新位置
		    int mValue = PlayerPrefsManager.getVal<int> (musicSwitch_StrKey, 1);
		    // Example: thumb at x -40 with stored value 1 gives x = 1 * 40 = 40; stored -1 gives
		    // -40, so the thumb moves regardless of where it sat before. A stored 0 would give the
		    // blue sprite and x 0.
		    int sValue = PlayerPrefsManager.getVal<int> (soundSwitch_StrKey, 1);
		    Vector3 mPos = musicSwitch_thumb.localPosition;
		    Vector3 sPos = soundSwitch_thumb.localPosition;
	    	
		    mPos.x = mValue * Mathf.Abs(mPos.x);
		    sPos.x = sValue * Mathf.Abs(sPos.x);
	    	
		    musicSwitch_thumb.localPosition = mPos;
		    soundSwitch_thumb.localPosition = sPos;
	    	
		    // Cached settings select their stored keys in the popups; with no cache yet both
		    // popups are reset.
		    if (settingData != null) 
		    {
			    invitePop.setValueByKey(settingData.inviteSet, false);
			    chatPop.setValueByKey(settingData.chatSet, false);
		    }
		    else
		    {
			    invitePop.resetValue(false);
			    chatPop.resetValue(false);
		    }
	    	

            // The bind button is disabled once the account is already bound to a third-party id.
            if (NetworkGameData.Users.isBindThirdId == Consts_Fields.BIND_THIRDID)
            {
                btn_bindWeChat.isEnabled = false;
			}
		    else
		    {
			    btn_bindWeChat.isEnabled =  true;
		    }
		    btn_bindWeChat.transform.FindChild("Label").GetComponent<UILabel>().text = "绑定第三方账号登录";
	    }
	    /// <summary>
	    /// Keys are listed 1, 3, 2, so display order differs from key order; the key, not the
	    /// index, is what gets compared with inviteSet or chatSet and sent to the server.
	    /// </summary>
	    void InitPopList ()
        {
            KeyValuePair<object, string>[] popItems = new KeyValuePair<object, string>[]{
                new KeyValuePair<object, string>(1, "和所有人约战"),
                new KeyValuePair<object, string>(3, "仅和粉丝约战"),
                new KeyValuePair<object, string>(2, "仅和关注者约战"),
            };
            invitePop.InitList(popItems);
            popItems = new KeyValuePair<object, string>[]{
                new KeyValuePair<object, string>(1, "和所有人私聊"),
                new KeyValuePair<object, string>(3, "仅和粉丝私聊"),
                new KeyValuePair<object, string>(2, "仅和关注者私聊"),
            };
            chatPop.InitList(popItems);
	    }
        public void onClickBtn_Exit()
        {
            BackView();
        }
        public void onClickBtn_musicSwitch()
        {
		    // Negates the stored value, so 1 becomes -1 and back; RefreshUI then redraws the
		    // sprite and thumb.
		    PlayerPrefsManager.setVal<int> ("SETTING_MUSIC_SWITCH", -PlayerPrefsManager.getVal<int> ("SETTING_MUSIC_SWITCH", 1));
		    RefreshUI ();
        }
        public void onClickBtn_soundSwitch()
        {
		    PlayerPrefsManager.setVal<int> ("SETTING_SOUND_SWITCH", -PlayerPrefsManager.getVal<int> ("SETTING_SOUND_SWITCH", 1));
		    RefreshUI ();
        }
	    /// <summary>
	    /// (int)v.Key unboxes, so popup keys must stay boxed ints as built in InitPopList or the
	    /// cast throws InvalidCastException.
	    /// </summary>
	    public void onPoplistChange_Invite()
        {
		    KeyValuePair<object,string> v = invitePop.Value;
		    if (settingData == null || settingData.inviteSet != (int)v.Key) 
		    {
			    if (settingData == null) 
			    {
				    settingData = new GetMyGameSettingResp ();
			    }
			    // The cache is updated before the request goes out, so picking the same key again
			    // sends nothing.
			    settingData.inviteSet = (int)v.Key;
			    ChangeMyGameSettingReq req = new ChangeMyGameSettingReq ();
			    req.inviteSet = (int)v.Key;
			    changeSettingDataReq (req);
		    }
	    }
	    /// <summary>
	    /// Same flow as the invite handler, applied to chatSet.
	    /// </summary>
	    public void onPoplistChange_Chat()
	    {
		    KeyValuePair<object,string> v = chatPop.Value;
		    if (settingData == null || settingData.chatSet != (int)v.Key) 
		    {
			    if (settingData == null) 
			    {
				    settingData = new GetMyGameSettingResp ();
			    }
			    settingData.chatSet = (int)v.Key;
			    ChangeMyGameSettingReq req = new ChangeMyGameSettingReq ();
			    req.chatSet = (int)v.Key;
			    changeSettingDataReq (req);
		    }
	    }
        
        /// <summary>
        /// The "default" channel authorizes through WeChat in-app; any other channel hands off to
        /// the Android side with the "doSdkLogin" call.
        /// </summary>
        public void onClickBtn_bind()
        {
            if(AndroidInterFace.channelId == "default")
            {
                onClickBtn_bindWechat();
            }
            else
            {
                AndroidInterFace.callAndroid("doSdkLogin");
            }
        }
        public void onClickBtn_bindWechat()
        {
            string str = null;
            // With Option.ThirdLoginDebug set, binding uses the configured id and name with no
            // authorization round trip.
            if (Option.ThirdLoginDebug)
            {
                LoginMgr.Instance.ThiredBind("WX_" + Option.WXID, Option.WXname);
            }
            else
            {
               
                Social.AuthDelegate authListener = (platform, stCode, message) =>
                {
                    // Only status 200 binds, using "WX_" plus the returned unionid and the
                    // screen_name.
                    if (stCode == 200)
                    {
                        Debug.Log("xxxxxx message=" + message.Count);
                        str = "success";
                        LoginMgr.Instance.ThiredBind("WX_" + message["unionid"], message["screen_name"]);
                    }
                    else
                    {
                        str = "fail=";
                        foreach (KeyValuePair<string, string> kv in message)
                        {
                            str += "   " + kv.Key + ":" + kv.Value;
                        }
                    }
                };

                Social.Authorize(Platform.WEIXIN, authListener);
            }
        }
        public void onClickBtn_changeAccount()
        {
            NetWorkManager.GetInstance().replay();
        }

	    void getSettingDataReq()
	    {
		    GetMyGameSettingReq req = new GetMyGameSettingReq ();
		    NetWorkManager.GetInstance().SendMessage(req, new NetWorkManager.ReceiveFun (getSettingDataResp), true);
	    }
	    /// <summary>
	    /// Success caches the reply and redraws; failure shows a tip with the result code and
	    /// server message. Always returns true.
	    /// </summary>
	    bool getSettingDataResp(object notify)
	    {
		    NotifyProtocol notifyPro = notify as NotifyProtocol;
		    if (notifyPro.result == ProtocolConsts_Fields.SUCCESS) 
		    {
			    settingData = notifyPro.GetMyGameSettingResp;
			    RefreshUI();
		    }
		    else
		    {
			    PopupTips("Error:" + notifyPro.result,notifyPro.msg, "确定", null, null, null);
		    }
		    return true;
	    }
	    void changeSettingDataReq(ChangeMyGameSettingReq req)
	    {
		    NetWorkManager.GetInstance().SendMessage(req, new NetWorkManager.ReceiveFun (changeSettingDataResp), true);
	    }
	    /// <summary>
	    /// Success only logs; the UI is not redrawn because the popup already shows the chosen
	    /// value.
	    /// </summary>
	    bool changeSettingDataResp(object notify)
	    {
		    NotifyProtocol notifyPro = notify as NotifyProtocol;
		    if (notifyPro.result == ProtocolConsts_Fields.SUCCESS) 
		    {
                Debug.Log("设置成功");
		    }
		    else
		    {
			    PopupTips("Error:" + notifyPro.result,notifyPro.msg, "确定", null, null, null);
		    }
		    return true;
	    }
	
    }
}
