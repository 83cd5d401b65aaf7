/*
 * Holds the challenge data shapes and drives the challenge screen, which switches between three
 * panels: not signed up, in progress, and completed with rewards to take. Show asks the manager
 * for the player's status. The manager's refresh event arrives in ChallengeViewEvent_Refresh,
 * which assigns Myinfo. The Myinfo setter then picks a panel and either changes the state
 * machine's state or, if the machine is already in that state, reruns that state's Enter method to
 * redraw. Awake must run before any Myinfo assignment because the setter reads the state machine
 * that Awake creates. Buttons send sign-up or take-reward requests or open the match view, and the
 * take event pops up a reward tip.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using com.melretra.yangyang.protobuf;
using com.melretra.server.yangyang.client;
namespace Sky.Privirex
{
    /// <summary>
    /// Challenge settings shared by every player: rule texts and one reward set per win count. The
    /// constructor leaves both lists empty so that loaders can append to them.
    /// </summary>
    [System.Serializable]
    public class ChallengeBasicInfo
    {
        /// <summary>
        /// Rule lines in order. The free panel reads indexes 0 to 2, so this list needs at least
        /// three entries.
        /// </summary>
        public List<string> rule;
        /// <summary>
        /// 0开始的奖励
        /// </summary>
        public List<awards_Props> awards;
        public ChallengeBasicInfo()
        {
            rule = new List<string>();
            awards = new List<awards_Props>();
        }
 
    }
    /// <summary>
    /// Per-player challenge status copied from the server reply. Which fields are meaningful
    /// depends on isSign: signed players get counts and reward sets, while unsigned players get
    /// signFee.
    /// </summary>
    [System.Serializable]
    public class ChallengeMyInfo
    {

        /// <summary>
        ///之前通关
        /// </summary>
        public bool completed;
        /// <summary>
        /// 报名
        /// </summary>
        public bool isSign;
        /// <summary>
        /// Drawn as filled win slots on the join panel and as text on the take panel.
        /// </summary>
        public int winCount;
        public int failCount;
        /// <summary>
        /// 当前奖励 
        /// </summary>
        public awards_Props curAwards;
        /// <summary>
        /// 下一奖励
        /// </summary>
        public awards_Props moreAwards;
        /// <summary>
        /// 获得的奖励
        /// </summary>
        public awards_Props awards;


        /// <summary>
        /// Entry cost shown on the join button. Null means the alternative label is shown instead
        /// of a prop name and count.
        /// </summary>
        public awards_Prop signFee;
    }
    public class ChallengeView : IView
    {

 
       
        /// <summary>
        /// One panel per ChallengeStates value, indexed by the enum's integer value. Each Enter
        /// method hides all of them and then shows its own.
        /// </summary>
        public GameObject[] root;
        /// <summary>
        /// Number of win and loss slots on the join panel. Every slot is reset to its empty
        /// background before the counts are painted.
        /// </summary>
        const int maxWin = 12;
        const int maxLose = 3;


        #region 数据
        public static readonly string PrefabName = "Challenge";
        #endregion

        #region 状态

        
        /// <summary>
        /// Show sends the status request, so entering the view always refreshes its data from the
        /// server.
        /// </summary>
        public override void Enter()
        {
            Debuger.Log("ChallengeView Enter");
            base.Enter();
            Show();
        }
        public override void Exit()
        {

            base.Exit();
            Out();
        }
        public override void Out()
        {



            base.Out();
        }
        /// <summary>
        /// The request is sent before base.Show. The panel is chosen later, when the refresh event
        /// arrives and assigns Myinfo.
        /// </summary>
        public override void Show()
        {
            Debuger.Log("ChallengeView show");
            ChallengeMgr.Instance.sendMyChallengeInfoReq();
            base.Show();
        }

        /// <summary>
        /// Subscribes to the manager's refresh and take events. OnDestroy removes the same two
        /// listeners with the same handlers.
        /// </summary>
        void Start()
        {
            Debuger.Log("ChallengeView start");
            
            UniEventDispatcher.NotificationCenter.GetInstance().AddEventListener(ChallengeMgr_EVENT_Type.ChallengeMgr_EVENT_Type_Refresh.ToString(), ChallengeViewEvent_Refresh);
			UniEventDispatcher.NotificationCenter.GetInstance().AddEventListener(ChallengeMgr_EVENT_Type.ChallengeMgr_EVENT_Type_TakeProp.ToString(), ChallengeViewEvent_Take);
            


        }
        /// <summary>
        /// Clears the static instance so the Instance getter builds a new view next time. Also
        /// detaches the sign-up callback so the manager stops calling into this view.
        /// </summary>
        void OnDestroy()
        {
            Debuger.Log("ChallengeView Destroy");
            instance = null;
            ChallengeMgr.Instance.SignInChallengeCallBack = null;
            UniEventDispatcher.NotificationCenter.GetInstance().RemoveEventListener(ChallengeMgr_EVENT_Type.ChallengeMgr_EVENT_Type_Refresh.ToString(), ChallengeViewEvent_Refresh);
			UniEventDispatcher.NotificationCenter.GetInstance().RemoveEventListener(ChallengeMgr_EVENT_Type.ChallengeMgr_EVENT_Type_TakeProp.ToString(), ChallengeViewEvent_Take);
            
            


        }
        /// <summary>
        /// Creates the state machine in the null state, so the first Myinfo assignment always takes
        /// the ChangeState branch. Also registers the sign-up callback and the static instance.
        /// </summary>
        void Awake()
        {

            Debuger.Log("MissionView Awake");

            Mode_fsm = MonsterLove.StateMachine.StateMachine<ChallengeStates>.Initialize(this, ChallengeStates.ChallengeStatesNULL);

            ChallengeMgr.Instance.SignInChallengeCallBack = SignInChallengeCallBack;
            instance = this;

        }

        MonsterLove.StateMachine.StateMachine<ChallengeStates> mode_fsm;

        /// <summary>
        /// Runs on entering Free. Shows the Free panel and fills in three rule labels, the lowest
        /// and highest reward sets, and the sign-up fee.
        /// </summary>
        void ChallengeStatesFree_Enter()
        {
            
            Debuger.LogError("ChallengeStates_Free_Enter");
            int i;
            for (i = 0; i < root.Length; ++i)
            {
                root[i].SetActive(false);
            }
            GameObject go = root[(int)ChallengeStates.ChallengeStatesFree];
            go.SetActive(true);

			//初始化规则
			go.transform.FindChild("rule1").GetComponent<UILabel>().text = ChallengeMgr.Instance.Info.rule[0];
			go.transform.FindChild("rule2").GetComponent<UILabel>().text = ChallengeMgr.Instance.Info.rule[1];
            go.transform.FindChild("rule3").GetComponent<UILabel>().text = ChallengeMgr.Instance.Info.rule[2];
			


			//初始化奖励
			go.transform.FindChild("min_award/Grid").GetComponent<PropGrid>().Propawards = ChallengeMgr.Instance.Info.awards[0];
			propInfoIcon[] newIcons = go.transform.FindChild("min_award/Grid").GetComponentsInChildren<propInfoIcon>();
			// The icon with Id 8200 gets chest level 1 for the zero-win reward set.
			newIcons.First(c => c.Id == 8200).ChestLevel = 1;
		
			// The last reward set is shown as the top reward. Its chest level equals the number of
			// sets, so 13 sets gives level 13.
			go.transform.FindChild("max_award/Grid").GetComponent<PropGrid>().Propawards = ChallengeMgr.Instance.Info.awards[ChallengeMgr.Instance.Info.awards.Count -1];
			newIcons = go.transform.FindChild("max_award/Grid").GetComponentsInChildren<propInfoIcon>();
			newIcons.First(c => c.Id == 8200).ChestLevel = ChallengeMgr.Instance.Info.awards.Count;

			// Both price labels are hidden first so that exactly one of them ends up visible
			// below.
			go.transform.FindChild("btn_join/Label (6)").gameObject.SetActive(false);
			go.transform.FindChild("btn_join/Label (5)").gameObject.SetActive(false);
			if (Myinfo.signFee == null)
			{
				go.transform.FindChild("btn_join/Label (6)").gameObject.SetActive(true);
			}
			else
			{
				go.transform.FindChild("btn_join/Label (5)").gameObject.SetActive(true);
				// Shows the fee as the prop name followed directly by its count.
				go.transform.FindChild("btn_join/Label (5)/Label (4)").GetComponent<UILabel>().text = PropHelper.Instance.GetProp(Myinfo.signFee.propId).name + "" + Myinfo.signFee.count;
			}
        }


        /// <summary>
        /// Resets every loss and win slot to its empty sprite, then paints the first failCount and
        /// winCount slots. For example, winCount 4 turns sprites 0 to 3 into wins.
        /// </summary>
        void ChallengeStatesJoin_Enter()
        {
           
            int i;
            for (i = 0; i < root.Length; ++i)
            {
                root[i].SetActive(false);
            }
            GameObject go = root[(int)ChallengeStates.ChallengeStatesJoin];
            go.SetActive(true);

			
            for (int x = 0; x < maxLose; ++x)
            {
                string joinstr = string.Format(@"Label (2)/Grid/Sprite ({0})", x);
                go.transform.FindChild(joinstr).GetComponent<UISprite>().spriteName = "Challenge_loseBg";
            }
            for (int x = 0; x < maxWin; ++x)
            {
                string joinstr = string.Format(@"Label (1)/Grid/Sprite ({0})", x);
                go.transform.FindChild(joinstr).GetComponent<UISprite>().spriteName = "Challenge_winbg";
            }
            
            for (int x = 0; x < Myinfo.failCount; ++x)
            {
                string joinstr = string.Format(@"Label (2)/Grid/Sprite ({0})", x);
                go.transform.FindChild(joinstr).GetComponent<UISprite>().spriteName = "Challenge_lose";
            }
            for (int x = 0; x < Myinfo.winCount; ++x)
            {
                string joinstr = string.Format(@"Label (1)/Grid/Sprite ({0})", x);
                go.transform.FindChild(joinstr).GetComponent<UISprite>().spriteName = "Challenge_win";
            }

            //初始化奖励
            go.transform.FindChild("cur_award/Grid").GetComponent<PropGrid>().Propawards = Myinfo.curAwards;
			propInfoIcon[] newIcons = go.transform.FindChild("cur_award/Grid").GetComponentsInChildren<propInfoIcon>();
			// Reward set index winCount is displayed as chest level winCount + 1, matching the
			// level-1-for-index-0 rule used on the free panel.
			newIcons.First(c => c.Id == 8200).ChestLevel = Myinfo.winCount + 1;

            go.transform.FindChild("next_award/Grid").GetComponent<PropGrid>().Propawards = Myinfo.moreAwards;
			propInfoIcon[] newIcons1 = go.transform.FindChild("next_award/Grid").GetComponentsInChildren<propInfoIcon>();
			// The next level is the next index clamped to the last set, plus one. With 13 sets and
			// winCount 12, min(13, 12) + 1 = 13, the same as the current level.
			newIcons1.First(c => c.Id == 8200).ChestLevel = Mathf.Min(myinfo.winCount + 1, ChallengeMgr.Instance.Info.awards.Count - 1) + 1;



        }


        /// <summary>
        /// Runs on entering Take. Shows the final win and loss counts as text and the reward set
        /// for that win count.
        /// </summary>
        void ChallengeStatesTake_Enter()
        {
            int i;
            for (i = 0; i < root.Length; ++i)
            {
                root[i].SetActive(false);
            }
            GameObject go = root[(int)ChallengeStates.ChallengeStatesTake];
            go.SetActive(true);
          

			
			go.transform.FindChild("Label (2)/Label (2)").GetComponent<UILabel>().text = Myinfo.failCount + "";
			go.transform.FindChild("Label (1)/Label (2)").GetComponent<UILabel>().text = Myinfo.winCount + "";

            //初始化奖励
            go.transform.FindChild("cur_award/Grid").GetComponent<PropGrid>().Propawards = Myinfo.curAwards;
			propInfoIcon[] newIcons = go.transform.FindChild("cur_award/Grid").GetComponentsInChildren<propInfoIcon>();
			newIcons.First(c => c.Id == 8200).ChestLevel = Myinfo.winCount + 1;
            
            


        }
        #endregion



        /// <summary>
        /// Assigning selects the panel: signed and completed goes to Take, signed and not completed
        /// goes to Join, and unsigned goes to Free. When the machine is already in the target
        /// state, the matching Enter method is called directly so the panel redraws with the new
        /// data.
        /// </summary>
        public ChallengeMyInfo Myinfo
        {
            get { return myinfo; }
            set
            {
                myinfo = value;
                Debuger.LogError("ChallengeMyInfo set myinfo");

                if (myinfo.isSign)
                {
                    if (myinfo.completed)//通关
                    {
                        if (mode_fsm.State == ChallengeStates.ChallengeStatesTake)
                        {
                            ChallengeStatesTake_Enter();
                        }
                        else
                        {
                            mode_fsm.ChangeState(ChallengeStates.ChallengeStatesTake);
                        }
                    }
                    else
                    {
                        if (mode_fsm.State == ChallengeStates.ChallengeStatesJoin)
                        {
                            ChallengeStatesJoin_Enter();
                        }
                        else
                        {
                            mode_fsm.ChangeState(ChallengeStates.ChallengeStatesJoin);
                        }
                    }
                }
                else
                {
                    if (mode_fsm.State == ChallengeStates.ChallengeStatesFree)
                    {
                        ChallengeStatesFree_Enter();
                    }
                    else
                    {
                        mode_fsm.ChangeState(ChallengeStates.ChallengeStatesFree);
                    }
                }
            }
        }
        /// <summary>
        /// Set in Awake and cleared in OnDestroy. Created on demand by Instance from the prefab.
        /// </summary>
        static ChallengeView instance;


        /// <summary>
        /// Backing field for Myinfo. Writing to it directly skips the panel selection done by the
        /// setter.
        /// </summary>
        public ChallengeMyInfo myinfo;
        public MonsterLove.StateMachine.StateMachine<ChallengeStates> Mode_fsm
        {
            get { return mode_fsm; }
            set { mode_fsm = value; }




        }

        void Update()
        {

        }

        #region 界面布局

        public static ChallengeView Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = IView.InitInstance<ChallengeView>(ChallengeView.PrefabName);
                }
                return instance;
            }
        }
        #endregion




        public void onClick_sign(UIButton temp)
        {
            ChallengeMgr.Instance.sendSignInChallengeReq();

        }
        /// <summary>
        /// Sets the current room to id 5 and opens the match view as a floating view.
        /// </summary>
        public void onClick_join(UIButton temp)
        {
            RoomChooseMgr.Instance.CurRoom = new RoomInfo()
            {
                id = 5
            };
			ViewManager.JumpTo(MatchView.PrefabName, ViewType.levitate);
        }
        /// <summary>
        /// The result comes back through the manager's take event and a fresh status request.
        /// </summary>
        public void onClick_take(UIButton temp)
        {

			ChallengeMgr.Instance.sendTakeChallengeRewardsReq();
        }
        public void onClick_Exit()
        {
            ViewManager.BackView();
        }



        /// <summary>
        /// Called by the manager with every sign-up result. Success needs no action here because
        /// the following refresh redraws the panel. Any failure shows the not-enough-grass popup,
        /// with buttons leading to the share view or to the shop's diamond tab.
        /// </summary>
        void SignInChallengeCallBack(int result, string msg)
        {
            if (result == ProtocolConsts_Fields.SUCCESS)
			{
				
			}
			else
			{
				PopupTips("嫩草不足", "嫩草不足,商城购买\n也可分享获得免费嫩草", "前往分享", "前往商城",
					() => { ViewManager.JumpTo (ShareHandler.PrefabName, ViewType.levitate); },
					() => { 
						ViewManager.JumpTo(IapShopView.PrefabName, ViewType.levitate);
							IapShopView.Instance.onClickTab_Diamond();
					});
			}
          
        }
		/// <summary>
		/// Passes the manager's shared ChallengeMyInfo object through the setter so that the panel
		/// is selected again.
		/// </summary>
		void ChallengeViewEvent_Refresh(UniEventDispatcher.Notification notific)
        {
            Myinfo = ChallengeMgr.Instance.Myinfo;
        }

		/// <summary>
		/// Replaces the tip's contents with the prop list the manager sent as the event parameter,
		/// then shows the tip.
		/// </summary>
		void ChallengeViewEvent_Take(UniEventDispatcher.Notification notific)
		{    
			getAwardsTip_View tipView = InitInstance<getAwardsTip_View>(getAwardsTip_View.PrefabName);            
			tipView.Props.Clear();
			tipView.Props.AddRange((notific.param as awards_Props).array);
			tipView.Enter();
		}

    }
}
