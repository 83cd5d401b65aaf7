/*
 * Room ready screen. Enter registers a handler for server command 503 carrying ResourceLoadBDC.
 * The ready button sends a GamePrepareReq whose reply goes through ModelResp, which calls
 * InitScene on success and logs the result code otherwise.
 */
using UnityEngine;
using com.melretra.yangyang.protobuf;
using QFramework;
using com.melretra.server.yangyang.client;


namespace Sky.Privirex
{
    public class RoomReadyView : IView
    {
        public RoomReadyView() { }

        public override void Enter()
        {
            MSG_CommndManager.getInstance().registerCommndType(503, typeof(ResourceLoadBDC), ResourcseLoadBDC);
        }

        private bool RropPrepareBDC(NotifyProtocol notifyPro)
        {
            return true;
        }

        private bool ResourcseLoadBDC(NotifyProtocol notifyPro)
        {
            // Registered for command 503; it accepts the message and returns true with no other
            // action.
            return true;
        }

        private bool ModelResp(object obj)
        {
            NotifyProtocol notifyPro = obj as NotifyProtocol;
            int result = notifyPro.result;
            if (result == ProtocolConsts_Fields.SUCCESS)
            {
                InitScene(notifyPro);
            }
            else
            {
                Debuger.LogError("Model Resp Error Code " + result);
            }
            return true;
        }

        public void readyClick()
        {
            GamePrepareReq gamePrepareReq = new GamePrepareReq();
            NetWorkManager.GetInstance().SendMessage(gamePrepareReq, ModelResp);
            Debug.LogError(gameObject.activeSelf);
        }

        public override void Exit()
        {
            base.Exit();

            // Hides this object after the base exit logic runs.
            gameObject.SetActive(false);
        }

        public void InitScene(NotifyProtocol proto)
        {

        }

        protected override void Update()
        {
        }
    }
}
