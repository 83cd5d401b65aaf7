/*
 * Mode selection screen. Each Show asks ModelChooseCtrl for the mode list. Once the list is
 * stored, InitScene turns each mode into a button with its name and id, plus a lock shown when the
 * player's experience is below the mode's minimum. Show also fills the level label from the rank
 * matching the player's experience. Exit hides the patternBtn components on this object and leaves
 * the view.
 */
using System.Threading;
using com.melretra.yangyang.protobuf;
using System.Collections.Generic;
using QFramework;
using com.melretra.server.yangyang.client;

namespace Sky.Privirex
{
    public class ModelChooseView : IView
    {
        private static ModelChooseView instance;
        public static readonly string PrefabName = "ModelChoose";

        private UILabel lbl_level;

        public static ModelChooseView Instance
        {
            get
            {
                if (instance == null)
                {
                    // The view is created from the ModelChoose prefab on first access and reused
                    // after that.
                    instance = InitInstance<ModelChooseView>(PrefabName);
                }
                return instance;
            }
        }

        protected override void Awake()
        {
            base.Awake();
            lbl_level = transform.Find("content/btn/level").GetComponent<UILabel>();
        }

        public ModeButton[] modeButton;


        public override void Enter()
        {
            base.Enter();
            Show();
        }

        public override void Show()
        {
            base.Show();
            ModelChooseCtrl.Instance.sendModeReqInEnter(ModelResp);
            SetActive(true);

            // The rank dictionary is read through its name and lv keys.
            Dictionary<string,object> rank = PlayRankHelper.Instance.GetRankInfoBuyScore(NetworkGameData.Users.exp);
            lbl_level.text = "当前段位  " + rank["name"] + rank["lv"].ToString();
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
        public void InitScene(NotifyProtocol notify)
        {
            // Reads the shared static list, which ModelChooseCtrl fills before calling back.
            // modeButton needs at least as many entries as there are modes, and buttons beyond the
            // list are left as they are.
            List<ModeInfo> info = ModelChooseCtrl.ModeInfos;
            for (int i = 0; i < info.Count; i++)
            {

                modeButton[i].gameObject.SetActive(true);
                modeButton[i].name.text = info[i].name;
                Debuger.LogError(modeButton[i]);
                Debuger.LogError(info[i]);
                modeButton[i].patternID = info[i].id;
                // For example, a mode with pointsMinLimit 500 stays locked at 499 experience and
                // unlocks at 500.
                modeButton[i].Lock.SetActive(NetworkGameData.Users.exp < info[i].pointsMinLimit);
                modeButton[i].patternID = info[i].id;
            }
        }

        public override void Exit()
        {
            base.Exit();
            foreach (var obj in gameObject.GetComponents<patternBtn>())
            {
                obj.gameObject.SetActive(false);
            }

            Out();
        }
        private void Update()
        {
        }

        public void onClickRankInfo()
        {
            ViewManager.JumpTo(RankInfoHandler.PrefabName, ViewType.levitate);
        }
        
    }
}
