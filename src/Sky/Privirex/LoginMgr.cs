/*
 * Sends login, guest registration, third-party registration and third-party bind requests through
 * NetWorkManager, and handles each reply in a private callback. Each callback reads a
 * NotifyProtocol, compares its result with ProtocolConsts_Fields.SUCCESS and sets Loginmode from
 * the player's isBindThirdId. It then copies player, room and table data into NetworkGameData and
 * RuntimeGameData and invokes the matching public Action field if one is assigned. Registration
 * and binding save userId and token in PlayerPrefs under "UserID" and "Token" keys suffixed with
 * the Loginmode value, so the mode must be set before those keys are written.
 */
using System;
using com.melretra.yangyang.protobuf;
using UnityEngine;
using XLua;
using com.melretra.server.yangyang.client;
using com.melretra.server.yangyang.pub.util.consts;

namespace Sky.Privirex
{
    /// <summary>
    /// Marked for XLua hotfixing, so its methods can be replaced from Lua at runtime.
    /// </summary>
    [Hotfix]
    public class LoginMgr : IMgr
    {
        /// <summary>
        /// The private constructor and the static readonly Instance limit the class to one shared
        /// object, created when the type initializes.
        /// </summary>
        private LoginMgr(){ }
        public static readonly LoginMgr Instance=new LoginMgr();
        /// <summary>
        /// Callers assign these actions; each is invoked with the whole reply after game data is
        /// updated. A null check before every call means an unassigned action is skipped.
        /// </summary>
        public Action<NotifyProtocol> SuccessNotify;
        public Action<NotifyProtocol> FailedNotify;
        public Action<NotifyProtocol> RegisterSuccessNotify;
        public Action<NotifyProtocol> RegisterFailedNotify;
        public Action<NotifyProtocol> BindThirdIdReponseNotify;
        /// <summary>
        /// 0 其他 1 游客 2 第三方
        /// </summary>
        public int Type;
        /// <summary>
        /// Its enum value is concatenated into PlayerPrefs keys, so guest and third-party
        /// credentials are stored under separate keys such as "UserID" + guest.
        /// </summary>
        LoginCtrl.LoginMode loginmode;
        public LoginCtrl.LoginMode Loginmode
        {
            get
            {
                return loginmode;
            }

            set
            {
                Debuger.LogError("set Loginmode "+ value);
                loginmode=value;
            }
        }
       
        public void Login(int Type, long Useid, string Token ) 
        {
            LoginReq req = new LoginReq();
            req.type = Type;
            req.userID = Useid;
            req.token = Token;
            // The reply is routed to LoginReponse.
            NetWorkManager.GetInstance().SendMessage(req, LoginReponse);
        }
        public void VisitorRegister() 
        {
            // The phone id comes from the device imei and imsi through getUID; type 1 matches the
            // guest value documented on the Type field.
            string uid = getUID();
            RegisterReq req = new RegisterReq();
            req.phoneID = uid;
            req.type = 1;
            NetWorkManager.GetInstance().SendMessage(req, RegisterReponse);
        }
        public void ThiredBind(string Token,string name)
        {
            BindThirdIdReq req = new BindThirdIdReq();
            req.thirdId = Token;
            // Only the token is sent, as thirdId; the reply goes to BindThirdIdReponse.
            NetWorkManager.GetInstance().SendMessage(req, BindThirdIdReponse);
        }
        public void ThiredRegister(string Token, string name)
        {
            // Type 2 registration carries the device id, the third-party token and the nickname,
            // and shares RegisterReponse with guest registration.
            RegisterReq req = new RegisterReq();
            req.phoneID = getUID();
            req.thirdID = Token;
            req.type = 2;
            req.nickName = name;
            NetWorkManager.GetInstance().SendMessage(req, RegisterReponse);
        }
        private bool LoginReponse(object resp)
        {
            NotifyProtocol loginResq = resp as NotifyProtocol;
            int errcode = loginResq.result;
            Debuger.Log("LoginReponse errcode = " + errcode);
            // Any non-SUCCESS result resets the mode to empty before failure listeners run.
            if (ProtocolConsts_Fields.SUCCESS != errcode)
            {
                Loginmode = LoginCtrl.LoginMode.empty;
                LoginFailed(loginResq);
            }
            else
            {
                Debug.LogError("LoginReponse");
                // A player flagged NOT_BIND_THIRDID is treated as a guest; any other value counts
                // as third-party.
                if (loginResq.loginResp.player.isBindThirdId == Consts_Fields.NOT_BIND_THIRDID)
                {
                    Loginmode = LoginCtrl.LoginMode.guest;
                }
                else
                {
                    Loginmode = LoginCtrl.LoginMode.Third;
                }
                // The RELOGIN event is dispatched before LoginSuccess stores the reply's player
                // and room data.
                UniEventDispatcher.NotificationCenter.GetInstance().DispatchEvent(EVENT_NetWork.RELOGIN + string.Empty);
                LoginSuccess(loginResq);
            }
            return true;
        }
        private bool BindThirdIdReponse(object resp)
        {
            NotifyProtocol loginResq = resp as NotifyProtocol;
            int errcode = loginResq.result;
            // On success the account switches from guest to third-party: guest keys are blanked,
            // the cached player is marked bound, and the current userId and token are saved.
            // Loginmode is set to Third first, so the later keys resolve to "UserID" + Third and
            // "Token" + Third.
            if (ProtocolConsts_Fields.SUCCESS == errcode)
            {
                Loginmode = LoginCtrl.LoginMode.Third;
                PlayerPrefs.SetString("UserID" + LoginCtrl.LoginMode.guest, "");
                PlayerPrefs.SetString("Token" + LoginCtrl.LoginMode.guest, "");
                NetworkGameData.Users.isBindThirdId = Consts_Fields.BIND_THIRDID;
                
                PlayerPrefs.SetString("UserID" + Loginmode, NetworkGameData.Users.userId.ToString());
                PlayerPrefs.SetString("Token" + Loginmode, NetworkGameData.Users.token);
            }
            // The listener is called whether or not the bind succeeded, so it has to check result
            // itself.
            if (null != BindThirdIdReponseNotify)
            {
                BindThirdIdReponseNotify(loginResq);
            }
            return true;
        }
        private bool RegisterReponse(object resp)
        {
            NotifyProtocol loginResq = resp as NotifyProtocol;
            int errcode = loginResq.result;
            if (ProtocolConsts_Fields.SUCCESS != errcode)
            {
                Loginmode = LoginCtrl.LoginMode.empty;
                RegisterFailed(loginResq);
            }
            else
            {
                // Uses the same guest or third-party classification as LoginReponse, but reads it
                // from registerResp.
                if (loginResq.registerResp.player.isBindThirdId == Consts_Fields.NOT_BIND_THIRDID)
                {
                    Loginmode = LoginCtrl.LoginMode.guest;
                }
                else
                {
                    Loginmode = LoginCtrl.LoginMode.Third;
                }
                UniEventDispatcher.NotificationCenter.GetInstance().DispatchEvent(EVENT_NetWork.RELOGIN + string.Empty);
                RegisterSuccess(loginResq);
                
            }
            return true;

        }
        /// <summary>
        /// Stores player, share url, room and table from registerResp, then saves userId and token
        /// under keys suffixed with the Loginmode that RegisterReponse set just before. A guest
        /// registration, for example, writes "UserID" + guest and "Token" + guest.
        /// </summary>
        private void RegisterSuccess(NotifyProtocol obj)
        {
            PlayerInfo player = obj.registerResp.player;
            NetworkGameData.Users = player;
            NetworkGameData.shareUrl = obj.registerResp.shareUrl;
            RegisterResp resp = obj.registerResp;
            PlayerInfo userInfo = resp.player;
            RuntimeGameData.RetryRoom = obj.registerResp.roomInfo;
            RuntimeGameData.TableId = obj.registerResp.tableId;
            Debuger.Log("RuntimeGameData.TableId " + RuntimeGameData.TableId);
            Debuger.Log("LoginSuccess " + userInfo.userId.ToString());


            PlayerPrefs.SetString("UserID" + Loginmode, userInfo.userId.ToString());
            PlayerPrefs.SetString("Token" + Loginmode, userInfo.token);
            
            if (null != RegisterSuccessNotify)
            {
                RegisterSuccessNotify(obj);
            }

        }

        private void RegisterFailed(NotifyProtocol obj)
        {
            if (null != RegisterFailedNotify)
            {
                RegisterFailedNotify(obj);
            }
        }
        /// <summary>
        /// 收到服务器返回登录成功 分发事件
        /// </summary>
        /// <param name="obj"></param>
        private void LoginSuccess(NotifyProtocol obj)
        {
            // Unlike RegisterSuccess, this path writes nothing to PlayerPrefs.
            PlayerInfo player = obj.loginResp.player;
            RuntimeGameData.RetryRoom =  obj.loginResp.roomInfo;
            RuntimeGameData.TableId = obj.loginResp.tableId;
            NetworkGameData.Users = player;
            NetworkGameData.shareUrl = obj.loginResp.shareUrl;

            if (null != SuccessNotify)
            {
                SuccessNotify(obj);
            }

        }
        /// <summary>
        /// 收到服务器返回登录失败 分发事件
        /// </summary>
        /// <param name="obj"></param>
        private void LoginFailed(NotifyProtocol obj)
        {
            if (null != FailedNotify)
            {
                FailedNotify(obj);
            }
        }



        private string getUUID()
        {
            return Guid.NewGuid().ToString();
        }
        /// <summary>
        /// Joins imei and imsi with "#"; imei A and imsi B give "A#B". Both registration kinds send
        /// this as phoneID.
        /// </summary>
        private string getUID()
        {
            string imei = AndroidInterFace.imei;
            string imsi = AndroidInterFace.imsi;
            return imei + "#" + imsi;
        }
    }

}
