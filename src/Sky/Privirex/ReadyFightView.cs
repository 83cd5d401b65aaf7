/*
 * Drives the ready-to-fight screen: a paged scroll list of prop items on the left and a grid of
 * combination slots, both filled by asking ReadyFightCtrl to write data into each item's IMsg
 * component. The view is a lazily created singleton; Awake caches child widgets, gathers the slot
 * grid children and hooks the wrap list's item callback, and Enter and Exit hand control to the
 * controller. Moving a prop between list and slot is shown by tweening a temporary clone that
 * destroys itself when done. A repeating coroutine ticks a per-second callback for the match
 * timer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Sky.Privirex
{
    public class ReadyFightView : IView
    {

        public static readonly string PrefabName = "ReadyFight";
        private static ReadyFightView instance;
        /// <summary>
        /// Built from the prefab on first access; later reads return the cached view.
        /// </summary>
        public static ReadyFightView Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = InitInstance<ReadyFightView>(PrefabName, null);
                }
                return instance;
            }
        }

        /// <summary>滑动力度</summary>
        public float strength = 10;
        /// <summary>动画的持续时间</summary>
        public float animDuration = 0.5f;

        /// <summary>预约按钮</summary>
        private UIButton readyBtn;

        private UIScrollView SV;
        private UIWrapContent Wrap;
        private UIGrid SlotGrid;
        private Transform matchTip;
        private UILabel lbl_tips;
        private UILabel lbl_timertips;
        private UILabel lbl_oppstatutip;

        private ReadyFightCtrl ctrl{get{ return ReadyFightCtrl.Instance; }}

        //存放组合槽的数据以及挂载了SlotItemMsg的GameObject群
        private List<IMsg> m_slots;

        private Coroutine timerCoroutine;



        /// <summary>
        /// Order matters: Wrap is searched under SV, so SV must be found first, and the slot list
        /// is built before anything can refresh slots.
        /// </summary>
        protected override void Awake()
        {
            base.Awake();
            SV = transform.GetComponentInChildren<UIScrollView>();
            Wrap = SV.GetComponentInChildren<UIWrapContent>();
            SlotGrid = transform.GetComponentInChildren<UIGrid>();
            lbl_tips = transform.Find("lbl_tips").GetComponent<UILabel>();
            matchTip = transform.Find("matchTip");
            lbl_timertips = matchTip.Find("lbl_timerTip").GetComponent<UILabel>();
            lbl_oppstatutip = matchTip.Find("lbl_oppstatuTip").GetComponent<UILabel>();
            readyBtn = transform.Find("Btns/btn_done").GetComponent<UIButton>();

            CatchSlot();
            setWrapLimit(0, 0);

            //注册道具初始化方法
            Wrap.onInitializeItem = InitPropItemMsgFunc;
        }

        /// <summary>
        /// Reuses an existing SlotItemMsg on each grid child or adds one, so m_slots matches the
        /// grid children in their order.
        /// </summary>
        private void CatchSlot()
        {
            m_slots = new List<IMsg>();
            int count = SlotGrid.transform.childCount;
            for (int i = 0; i < count; i++)
            {
                Transform t = SlotGrid.transform.GetChild(i);
                SlotItemMsg m = t.GetComponent<SlotItemMsg>();
                if (m == null)
                    m = t.gameObject.AddComponent<SlotItemMsg>();
                m_slots.Add(m);
            }
        }

        public override void Enter()
        {
            base.Enter();
            ctrl.ShowView();
        }

        public override void Exit()
        {
            base.Exit();
            ctrl.OutView();
        }

        public void Show()
        {
            SetActive(true);
        }

        public void Out()
        {
            SetActive(false);
        }

        public void InitView()
        {
            ResetSV();
            //延迟一帧刷新组合物品
            Invoke("RefreshPropItems",0.02f);
        }

        public void onClickReadyFinshedBtn()
        {
            ctrl.ReadyFinshed();
        }

        public void onClickLastPageBtn()
        {
            LastPage();
        }

        public void onClickNextPageBtn()
        {
            NextPage();
        }

        /// <summary>
        /// Springs the scroll panel one item width to the right; the target is passed by reference
        /// so Wrap can adjust it before SpringPanel animates towards it with the given strength.
        /// </summary>
        public void LastPage()
        {
            Vector3 tPos = Vector3.zero;
            tPos.x = Wrap.itemSize;
            tPos = SV.transform.localPosition + tPos;
            Wrap.RoundSpringLimit(ref tPos);
            SpringPanel.Begin(SV.gameObject,tPos,strength);
        }

        /// <summary>
        /// Same as LastPage but moves one item width to the left.
        /// </summary>
        public void NextPage()
        {
            Vector3 tPos = Vector3.zero;
            tPos.x = -Wrap.itemSize;
            tPos = SV.transform.localPosition + tPos;
            Wrap.RoundSpringLimit(ref tPos);
            SpringPanel.Begin(SV.gameObject,tPos,strength);
        }

        public void setTips(string tip)
        {
            lbl_tips.text = tip;
        }

        public void setTimerTips(string tip)
        {
            lbl_timertips.text = tip;
        }

        public void setOppostatuTips(string tip)
        {
            lbl_oppstatutip.text = tip;
        }

        public void activeMatchTip(bool active)
        {
            if(matchTip != null)
                matchTip.gameObject.SetActive(active);
        }

        public void activeReadyBtn(bool flag)
        {
            readyBtn.enabled = flag;
        }

        public void NoMorePropTips(string tip, GameObject obj)
        {
            FlyLblCtrl.Show(tip, 0, 1, 100, Vector3.zero, Vector3.one, Color.red, base.gameObject);
        }

        public void ResetSV()
        {
            SV.ResetPosition();
        }

        public void RefreshPropItems()
        {
            Wrap.RefreshChildData();
        }

        /// <summary>
        /// With no index, every slot is refreshed; an index at or past the slot count does nothing.
        /// </summary>
        public void RefreshSlotItem(int? slotIndex = null)
        {
            if (m_slots == null
                || (slotIndex != null && slotIndex >= m_slots.Count))
                return;

            if (slotIndex == null)
            {
                for (int i = 0, imax = m_slots.Count; i < imax; i++)
                {
                    ctrl.setSlotItemMsg(i, m_slots[i]);
                }
            }
            else
            {
                ctrl.setSlotItemMsg(slotIndex.Value, m_slots[slotIndex.Value]);
            } 
        }

        /// <summary>初始化合成槽</summary>
        public void InitPropSlot(int Count)
        {
            // Slots are grown by cloning the first slot and shrunk by hiding extras, so existing
            // objects are reused. Example: with 5 slots and Count 3, slots 0 to 2 are filled and
            // shown and slots 3 and 4 hidden; with Count 7, two clones are added and the grid
            // repositioned.
            if (m_slots == null)
                return;
            int nowCount = m_slots.Count;
            bool isNeedReposition = false;

            //如果新的比旧的多，就需要重新排列
            if(nowCount < Count)
                isNeedReposition = true;

            //克隆备用
            GameObject item = m_slots[0].gameObject;            
            int i = 0;
            for(;i<Count;i++)
            {
                if (i >= nowCount)
                    m_slots.Add(NGUITools.AddChild(SlotGrid.gameObject, item).GetComponent<SlotItemMsg>());

                IMsg msg = m_slots[i];
                ctrl.setSlotItemMsg(i, msg);
                msg.gameObject.SetActive(true);
            }
            // Count is reused as the loop index here, so it runs only when the new count is below
            // the old one.
            for (; Count < nowCount; Count++)
            {
                m_slots[Count].gameObject.SetActive(false);
            }  

            //刷新列表
            if(isNeedReposition)
                SlotGrid.Reposition();
        }

        /// <summary>设置Wrap界限</summary>
        public void setWrapLimit(int min, int max)
        {
            Wrap.minIndex = min;
            Wrap.maxIndex = max;
        }

        /// <summary>道具初始化</summary>
        private void InitPropItemMsgFunc(GameObject item, int index, int realIndex)
        {
            // realIndex is the data index the controller expects, not the wrap child's position.
            IMsg msg = item.GetComponent<PropItemMsg>();
            if (msg == null)
                msg = item.AddComponent<PropItemMsg>();
            ctrl.setPropItemMsg(realIndex, msg);
        }

        /// <summary>插到合成槽u的动画【从Item面板插到合成槽上】</summary>
        public void PlayAddAnim(IMsg im, int slotIndex, Action onFinshed)
        {
            if (m_slots == null || slotIndex >= m_slots.Count)
                return;

            // The clone is parented to this view and placed at the source's world position
            // converted to this view's local space, so it can fly above both panels.
            GameObject clon = NGUITools.AddChild(gameObject, im.gameObject);
            clon.name = im.gameObject.name;
            clon.transform.localPosition = transform.InverseTransformPoint(im.transform.position);

            Transform t = m_slots[slotIndex].transform;
            // The destination slot is converted to this view's local space to match the clone's
            // coordinates.
            Vector3 tPos = transform.InverseTransformPoint(t.position);
            onFinshed += () => 
            {
            };
            TweenPosAnim(clon, clon.transform.localPosition, tPos, onFinshed);            
        }

        /// <summary>插到组合池的动画【从合成槽插到道具池里】</summary>
        public void PlayReduceAnim(IMsg im, int propIndex, Action onFinshed)
        {
            if (m_slots == null || m_slots.Count == 0)
                return;

            GameObject clon = NGUITools.AddChild(gameObject, im.gameObject);
            clon.name = im.gameObject.name;
            clon.transform.localPosition = transform.InverseTransformPoint(im.transform.position);

            // getRealShouldPos gives the prop's slot in Wrap's local space; it is turned into
            // world space and then into this view's local space for the tween.
            Vector3 tPos = Wrap.transform.TransformPoint(Wrap.getRealShouldPos(propIndex));
            tPos = transform.InverseTransformPoint(tPos);
            onFinshed += () =>
            {
            };
            TweenPosAnim(clon, clon.transform.localPosition, tPos, onFinshed);
        }

        /// <summary>物品位置动画</summary>
        private void TweenPosAnim(GameObject obj, Vector3 localFrom, Vector3 localTo, Action onFinshed)
        {
            // A TweenPosition already on the clone is reused, otherwise one is added.
            TweenPosition t = obj.GetComponent<TweenPosition>();
            if (t == null)
                t = obj.AddComponent<TweenPosition>();

            //初始化参数
            t.from = localFrom;
            t.to = localTo;
            t.duration = animDuration;
            // When the tween ends the caller's callback runs first, then the clone is destroyed.
            t.onFinished.Add(new EventDelegate(() =>
            {
                onFinshed();
                Destroy(obj);
            }));
            //播放动画
            t.PlayForward();
        }


        /// <summary>
        /// The handle of the most recently started timer is kept so StopTimer can stop it.
        /// </summary>
        public void StartTimer(int count, Action action)
        {
            timerCoroutine = StartCoroutine(TimerCount(count, action));
        }

        /// <summary>
        /// Clears the handle after stopping.
        /// </summary>
        public void StopTimer(int count, Action action)
        {
            if (timerCoroutine != null)
            {
                StopCoroutine(timerCoroutine);
                timerCoroutine = null;
            }
        }

        /// <summary>
        /// Waits a second before each tick, so count 3 calls the action three times at one, two and
        /// three seconds, then ends; a count of zero or less never calls it.
        /// </summary>
        IEnumerator TimerCount(int count, Action action)
        {
            while (count > 0)
            {
                yield return new WaitForSeconds(1);
                count--;
                if (action != null)
                    action();
            }
        }
    }
}
