/*
 * Holds the list of game modes from the server and the mode the player picked. Creating the
 * singleton immediately sends a mode request with no callback. Later requests made through
 * sendModeReqInEnter store their callback. ModelResp saves the list into the static ModeInfos
 * before invoking that callback, so callers can read ModeInfos from inside it.
 */
using QFramework;
using System.Collections.Generic;
using com.melretra.yangyang.protobuf;
using com.melretra.server.yangyang.client;
namespace Sky.Privirex
{
    public class ModelChooseCtrl : QSingleton<ModelChooseCtrl>
    {
        private ModelChooseCtrl()
        {
            sendModeReqInEnter(null);
        }

        public static List<ModeInfo> ModeInfos = new List<ModeInfo>();
        /// <summary>
        /// 保存MODEL列表
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public List<ModeInfo> setModeInfo(List<ModeInfo> info)
        {
            ModeInfos.Clear();
            // The old list object is emptied, and the passed list itself becomes the shared list.
            ModeInfos = info;
            return ModeInfos;
        }
        NetWorkManager.ReceiveFun ModeRespCallback;
        public void sendModeReqInEnter(NetWorkManager.ReceiveFun callback)
        {
            ModeReq req = new ModeReq();
            // Only one callback is kept, so a second request sent before the reply replaces the
            // first callback.
            ModeRespCallback = callback;
            NetWorkManager.GetInstance().SendMessage<ModeReq>(req, ModelResp);
        }

        private bool ModelResp(object obj)
        {
            NotifyProtocol notifyPro = obj as NotifyProtocol;
            int result = notifyPro.result;
            if (result == ProtocolConsts_Fields.SUCCESS)
            {
                List<ModeInfo> list = setModeInfo(notifyPro.modeResp.modeInfo);
                if (ModeRespCallback != null)
                    ModeRespCallback(obj);
            }
            else
            {
                Debuger.LogError("Model Resp Error Code " + result);

            }
            return true;
        }
        private ModeInfo currentMode;
        public void setCurrentMode(int id)
        {
            // Mode ids are taken as 1-based positions, so setCurrentMode(1) selects ModeInfos[0];
            // with an empty list the current mode stays unchanged.
            id -= 1;
            if (ModeInfos.Count != 0)
            {
                currentMode = ModeInfos[id];
            }
        }
        public ModeInfo getCurrentMode()
        {
            return currentMode;
        }
        public void goRoom(int modeId)
        {
            setCurrentMode(modeId);
            ViewManager.JumpTo(RoomChooseView.PrefabName, ViewType.cantBack);
        }
    }

}
