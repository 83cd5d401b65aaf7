/*
 * One tab in the missions view. Setting type picks the name shown on both its label and its
 * button, and hides the gold, grass and prop tabs. BtnActive swaps between the "lab" and "btn_"
 * children, and a click writes the type to MissionView.Instance.Tab_type. Start subscribes to
 * three red-point events from MissionMgr: the daily and forever events turn the dot on only for
 * the matching tab, the total event turns it off when MissionMgr.RedPoint is false, and OnDestroy
 * removes the same listeners.
 */
using UnityEngine;
using Sky.Privirex;
using QFramework;
using UniEventDispatcher;

namespace Sky.Privirex
{
    /// <summary>
    /// 成就/任务 中的 tab.
    /// </summary>
    public class Mission_tab : MonoBehaviour
    {

        /// <summary>
        /// tab页的名称.
        /// </summary>
        private static readonly string[] Mission_tab_name = { "每日任务", "终生成就","我要金币","我要嫩草","我要碎片" };

        /// <summary>
        /// tab中的文字.
        /// </summary>
        public UILabel lab_name;

        /// <summary>
        /// 按钮显示的文字.
        /// </summary>
        public UILabel btn_name;

        /// <summary>
        /// 红点.
        /// </summary>
        public GameObject redPoint_num;

        /// <summary>
        /// tab标签.
        /// </summary>
        private int _type;


        /// <summary>
        /// True shows the "btn_" child and hides "lab"; false does the reverse.
        /// </summary>
        private bool btnActive;

        public bool BtnActive
        {
            get
            {
                return btnActive;
            }

            set
            {
                btnActive = value;
                // Both children are found by name and must exist under the tab.
                this.gameObject.transform.FindChild("lab").gameObject.SetActive(!btnActive);
                this.gameObject.transform.FindChild("btn_").gameObject.SetActive(btnActive);
                
            }
        }

        /// <summary>
        /// 按钮按下，刷新数据.
        /// </summary>
        public void onClickTab()
        {
            MissionView.Instance.Tab_type = _type;
        }

        public int type
        {
            get
            {
                return _type;
            }

            set
            {
                _type = value;
                // 切换标签更改按钮名称
                lab_name.text = Mission_tab_name[_type];
                btn_name.text = Mission_tab_name[_type];
                // These tab types deactivate the whole tab object as soon as the type is set.
                switch ((Mission_tab_TYPE)_type)
                {
                    case Mission_tab_TYPE.MISSION_TAB_TYPE_GOLD:
                    case Mission_tab_TYPE.MISSION_TAB_TYPE_GLASS:
                    case Mission_tab_TYPE.MISSION_TAB_TYPE_PROP:
                        this.gameObject.SetActive(false);
                        break;
                }
            }
        }

        /// <summary>
        /// 红点消失.
        /// </summary>
        void redpoint_Reset(Notification notific)
        {
            // A status response first sets RedPoint false, clearing every dot, then re-lights
            // matching tabs; later true assignments leave dots as they are.
            if (!QSingleton<MissionMgr>.Instance.RedPoint)
            {
                redPoint_num.SetActive(false);
            }
        }

        /// <summary>
        /// 红点-终生成就.
        /// </summary>
        void redpoint_RefreshACHIEVEMENT(Notification notific)
        {
            // Reads the type property, so only the achievement tab reacts to forever-mission
            // events.
            if ((Mission_tab_TYPE)type != Mission_tab_TYPE.MISSION_TAB_TYPE_ACHIEVEMENT)
                return;

            redPoint_num.SetActive(true);

        }

        /// <summary>
        /// 红点-每日任务.
        /// </summary>
        void redpoint_RefreshEVERYDAY(Notification notific)
        {
            // Only the daily tab reacts to daily-mission events.
            if ((Mission_tab_TYPE)type != Mission_tab_TYPE.MISSION_TAB_TYPE_EVERYDAY)
                return;

            redPoint_num.SetActive(true);
        }

        /// <summary>
        /// 注册监听.
        /// </summary>
        void Start()
        {
            // Listeners start in Start, so events dispatched before this tab's Start are not seen.
            NotificationCenter.GetInstance().AddEventListener(MissionEvent.missonEvent_RedPoint_EVERYDAY.ToString(), redpoint_RefreshEVERYDAY);
            NotificationCenter.GetInstance().AddEventListener(MissionEvent.missonEvent_RedPoint_FOREVER.ToString(), redpoint_RefreshACHIEVEMENT);
            NotificationCenter.GetInstance().AddEventListener(MissionEvent.missonEvent_RedPoint_Total.ToString(), redpoint_Reset);

        }


        /// <summary>
        /// 移除监听.
        /// </summary>
        void OnDestroy()
        {
            // Removes the same delegates added in Start so the shared notification center no
            // longer calls into a destroyed tab.
            NotificationCenter.GetInstance().RemoveEventListener(MissionEvent.missonEvent_RedPoint_EVERYDAY.ToString(), redpoint_RefreshEVERYDAY);
            NotificationCenter.GetInstance().RemoveEventListener(MissionEvent.missonEvent_RedPoint_FOREVER.ToString(), redpoint_RefreshACHIEVEMENT);
            NotificationCenter.GetInstance().RemoveEventListener(MissionEvent.missonEvent_RedPoint_Total.ToString(), redpoint_Reset);
        }

        void Update()
        {

        }
    }
}
