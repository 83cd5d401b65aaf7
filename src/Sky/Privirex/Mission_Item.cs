/*
 * Shows one mission row and handles its button. Assigning Item fills the labels, shows the
 * alive-score reward in slot 0 and prop rewards from slot 1 on, re-lays out the reward grid and
 * styles the button by state. onClickGet reads the same item: an unfinished mission jumps to a
 * view chosen by mission_type, a finished one asks MissionMgr to claim its reward, and both make a
 * tracking call chosen by the current MissionView tab. Start points each reward icon's drag at the
 * scroll view two levels up, so dragging an icon scrolls the list.
 */
using UnityEngine;
using Sky.Privirex;
using UniEventDispatcher;
using QFramework;
using client.util.consts;

namespace Sky.Privirex
{
    /// <summary>
    /// 任务/成就 单个项目.
    /// </summary>
    public class Mission_Item : MonoBehaviour
    {

        /// <summary>
        /// 按钮图片 - 可领取.
        /// </summary>
        private  const string buttonBlueStr = "icon_btn_blue";

        /// <summary>
        /// Indexed by item.state using MissionMgr's encoding: 0 claimed, 1 unfinished ("go"), 2
        /// claimable.
        /// </summary>
        private static readonly string[] MissionStateText = { "已完成", "前往", "领取" };

        /// <summary>
        /// 按钮图片 - 去完成.
        /// </summary>
        private const string buttonGreenStr = "icon_btn_green";

        /// <summary>
        /// 当材项目的任务.
        /// </summary>
        public tbl_mission_info_Item item;

        /// <summary>
        /// 任务名.
        /// </summary>
        public UILabel title;

        /// <summary>
        /// 概述.
        /// </summary>
        public UILabel desc;

        /// <summary>
        /// 说明.
        /// </summary>
        public UILabel require;

        /// <summary>
        /// 奖励图标列表.
        /// </summary>
        public GameObject[] award;

        /// <summary>
        /// 完成/领取 -  按钮.
        /// </summary>
        public GameObject button;

        /// <summary>
        /// The setter needs award to hold at least one more slot than the item's prop rewards,
        /// since slot 0 is reserved.
        /// </summary>
        public tbl_mission_info_Item Item
        {
            set
            {
                item = value;
                if (title != null) title.text = item.title;

                if (desc != null) desc.text = item.desc;

                // Progress is capped at the target, so progress 5 of 3 shows "进度 3/3".
                if (require != null) require.text = "进度 " + Mathf.Min(item.myrequire, item.require) + "/" + item.require;

                //奖励显示
                if (item.alive_score != 0)
                {
                    GameObject go = award[0];
                    // Slot 0 always stands for the alive score, using a fixed prop id instead of
                    // an entry from Propawards.
                    go.GetComponent<propInfoIcon>().Id = Consts_Fields_Client.PROP_ACTIVE;
                    go.transform.GetChild(0).GetComponent<UILabel>().text = "+" + item.alive_score;
                    go.SetActive(true);
                }
                else
                {
                    award[0].SetActive(false);
                }

               
                // Prop slots are hidden first so a reused row shows no icons left over from a
                // previous item.
                for (int i = 1; i < award.Length; i++)
                {
                    award[i].SetActive(false);
                }

                if (award != null && item.Propawards.array.Count > 0)
                {
                    // Slot i shows award i-1; two awards fill slots 1 and 2 and leave the rest
                    // hidden.
                    for (int i = 1; i < item.Propawards.array.Count + 1; i++)
                    {
                        GameObject go = award[i];
                        go.SetActive(true);

                        go.GetComponent<propInfoIcon>().Id = item.Propawards.array[i - 1].propId;
                       
                        go.transform.GetChild(0).GetComponent<UILabel>().text = "+" + item.Propawards.array[i - 1].count;
                    }
                }
                
				if (award.Length > 0) { 
	                // The grid under slot 0's parent re-lays out its icons after their active
	                // states change.
	                award[0].transform.parent.GetComponent<UIGrid>().Reposition ();
				}
                // 完成/领取 按钮
                switch ((MissionState)item.state)
                {
                    case MissionState.UNFINISHED:
                        button.GetComponent<UIButton>().normalSprite = buttonBlueStr;
                        // Type 3 has no jump target in onClickGet, so its button is disabled while
                        // unfinished.
                        if (item.mission_type == 3) {//自动任务 不可跳转
                            button.GetComponent<UIButton>().isEnabled = false;

                        }else
                        {
                            button.GetComponent<UIButton>().isEnabled = true;

                        }
                        break;
                    case MissionState.FINISHED:
                        button.GetComponent<UIButton>().normalSprite = buttonGreenStr;
                        button.GetComponent<UIButton>().isEnabled = true;
                        break;
                    case MissionState.GETAWARD:
                        // Claimed missions keep whatever sprite the button already had, only
                        // disabled.
                        button.GetComponent<UIButton>().isEnabled = false;
                        break;
                }

                // The label follows the state index, so the state must be 0, 1 or 2.
                button.transform.FindChild("Label").GetComponent<UILabel>().text = MissionStateText[item.state];
            }

            get { return item; }
        }

        /// <summary>
        /// 点击对应的按钮发生的动作.
        /// </summary>
        public void onClickGet()
        {
            // The same state that styled the button decides the click action.
            switch ((MissionState)item.state)
            {
                case MissionState.UNFINISHED:
				// Types without a case here (such as 1, 2 or 3) jump nowhere but still make the
				// tab's tracking call below.
				switch (item.mission_type)
                    {
						case 4:
						case 5:
						ViewManager.JumpTo(ShopView.PrefabName, ViewType.hideTitle);
						break;
						case 6:
						ViewManager.JumpTo(IapShopView.PrefabName, ViewType.hideTitle);
						break;
						case 7:
						ViewManager.JumpTo(ShareHandler.PrefabName, ViewType.hideTitle);
						break;
						case 8:
						case 9:
						case 10:
						case 12:
						case 13:
						case 14:
						case 15:
						case 16:
						ViewManager.JumpTo(ModelChooseView.PrefabName, ViewType.fortune_back);
						break;
						case 11:
						ViewManager.JumpTo(ChallengeView.PrefabName, ViewType.fortune_back);
						break;
						case 17:
						ViewManager.JumpTo(SocialView.PrefabName, ViewType.hideTitle);
						break;
                    }

                    switch ((Mission_tab_TYPE)MissionView.Instance.Tab_type)
                    {
                        case Mission_tab_TYPE.MISSION_TAB_TYPE_EVERYDAY:
                            UmengHelper.DailyMissionForward();
                            break;
                        case Mission_tab_TYPE.MISSION_TAB_TYPE_ACHIEVEMENT:
                            UmengHelper.AchievementForward();
                            break;
                    }

                    break;
                case MissionState.FINISHED:
                    //领取成功后刷新成就
                    Debuger.Log("onClickGet " + item.id);
					// The claim result arrives asynchronously; MissionMgr then refreshes status
					// and dispatches events.
					QSingleton<MissionMgr>.Instance.sendTakeMissionRewardsReq(item.id);

                    switch((Mission_tab_TYPE)MissionView.Instance.Tab_type)
                    {
                        case Mission_tab_TYPE.MISSION_TAB_TYPE_EVERYDAY:
                            switch (item.mission_type)
                            {
                                case 1:
                                    // Alive-box claims pass the box's threshold to the tracking
                                    // call.
                                    UmengHelper.DailyMissionOpenTreasure(item.require);
                                    break;
                                default:
                                    UmengHelper.DailyMissionAwards();
                                    break;
                            }                            
                            break;                        
                        case Mission_tab_TYPE.MISSION_TAB_TYPE_ACHIEVEMENT:
                            UmengHelper.AchievementAwards();
                            break;
                    }

                    break;
                case MissionState.GETAWARD:
                    break;
            }
        }

        /// <summary>
        /// 使道具栏滚动.
        /// </summary>
        void Start()
        {
            // The row's parent holds the items, and the scroll view is expected on that parent's
            // parent.
            GameObject parent = this.gameObject.transform.parent.gameObject;
            for (int i = 0; i < award.Length; i++)
            {
                if (parent != null && award[i] != null)
                {
                    award[i].GetComponent<UIDragScrollView>().scrollView = parent.transform.parent.GetComponent<UIScrollView>();
                }
            }
        }

        void Update()
        {

        }
    }
}
