#if USE_UNI_LUA
using LuaAPI = UniLua.Lua;
using RealStatePtr = UniLua.ILuaState;
using LuaCSFunction = UniLua.CSharpFunctionDelegate;
#else
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;
#endif

using XLua;
using UnityEngine;
using System.Collections.Generic;

namespace Sky.Privirex
{
    public class ChestItemMsg : IMsg
    {
        private UILabel lbl_name;
        private UILabel lbl_level;
        private UILabel lbl_exp;
        private UILabel lbl_num_title;
        private UILabel lbl_num;
        private UILabel lbl_price;
        private UILabel lbl_enterSheep;
        private UILabel lbl_raceTitle;
        private UISprite icon_entersheepBg;
        private UISprite icon_entersheepVal;
        private UISprite icon;
        private UISprite icon_redPoint;
        private UISprite icon_price;
        private UISprite icon_title;
        private UISprite icon_proccessbg;
        private UISprite icon_proccessval;
        private UISprite icon_stage;
        private UISprite icon_light;
        private UISprite iconOpencontent;
        private UIButton btn_detail;
        private UIButton btn_buy;
        private Transform trans_num;
        private TweenPosition tween_idle;
        private TweenRotation tween_open;
        private GameObject bubble;
        private GameObject iconOpen;
        private float openSec = 0.5f;
        private bool shakeFirst;
        private int curChestNum;

        private static __Gen_Hotfix_Delegate1 _c__Hotfix0_ctor;
        private static __Gen_Hotfix_Delegate173 __Hotfix0_get_ctrl;
        private static __Gen_Hotfix_Delegate1 __Hotfix0_Awake;
        private static __Gen_Hotfix_Delegate19 __Hotfix0_setMsgToView;
        private static __Gen_Hotfix_Delegate4 __Hotfix0_SetChestProccess;
        private static __Gen_Hotfix_Delegate1 __Hotfix0_AdjustLabelPos;
        private static __Gen_Hotfix_Delegate1 __Hotfix0_onClickBtn_DetailInfo;
        private static __Gen_Hotfix_Delegate1 __Hotfix0_onClickBtn_Buy;
        private static __Gen_Hotfix_Delegate1 __Hotfix0_ShakeShow;
        private static __Gen_Hotfix_Delegate4 __Hotfix0_ShowOpeningAnim;
        private static __Gen_Hotfix_Delegate1 __Hotfix0_reSet;
        private static __Gen_Hotfix_Delegate139 __Hotfix0_OpeneddAnim;
        private static __Gen_Hotfix_Delegate1 __Hotfix0_ShowIdleAnim;

        public ChestItemMsg()
        {
            if (null != _c__Hotfix0_ctor) {
                _c__Hotfix0_ctor(this);
            }
        }
        private static ChestCtrl ctrl {
            get {
                if (null != __Hotfix0_get_ctrl) {
                    return __Hotfix0_get_ctrl();
                }
                return ChestCtrl.Instance;
            }
        }
        protected override void Awake() {
            if (null != __Hotfix0_Awake) {
                __Hotfix0_Awake(this);
                return;
            }
            base.Awake();
            lbl_name = transform.Find("info/lbl_name").GetComponent<UILabel>();
            lbl_level = transform.Find("info/lbl_level").GetComponent<UILabel>();
            lbl_exp = transform.Find("info/exp/lbl_exp").GetComponent<UILabel>();
            lbl_num_title = transform.Find("info/_num/num/lbl_num").GetComponent<UILabel>();
            lbl_num = transform.Find("info/_num/num/lbl_val").GetComponent<UILabel>();
            lbl_price = transform.Find("btn_buy/lbl_price").GetComponent<UILabel>();
            icon = transform.Find("info/icon").GetComponent<UISprite>();
            iconOpen = transform.Find("info/icon_open").gameObject;
            iconOpencontent = transform.Find("info/icon_open/content").GetComponent<UISprite>();
            icon_redPoint = transform.Find("info/redPoint").GetComponent<UISprite>();
            icon_price = transform.Find("btn_buy/icon_price").GetComponent<UISprite>();
            btn_detail = transform.Find("info/infobtn").GetComponent<UIButton>();
            btn_buy = transform.Find("btn_buy").GetComponent<UIButton>();
            icon_title = transform.Find("info/title").GetComponent<UISprite>();
            icon_proccessbg = transform.Find("info/exp").GetComponent<UISprite>();
            icon_proccessval = transform.Find("info/exp/val").GetComponent<UISprite>();
            icon_stage = transform.Find("info/_num").GetComponent<UISprite>();
            icon_light = transform.Find("info/icon/light").GetComponent<UISprite>();
            lbl_enterSheep = transform.Find("enterSheep/lbl_exp").GetComponent<UILabel>();
            icon_entersheepVal = transform.Find("enterSheep/val").GetComponent<UISprite>();
            icon_entersheepBg = transform.Find("enterSheep").GetComponent<UISprite>();
            lbl_raceTitle = transform.Find("racetitle").GetComponent<UILabel>();
            bubble = transform.Find("bubble").gameObject;
            trans_num = transform.Find("info/_num/num");
            tween_idle = icon.GetComponent<TweenPosition>();
            tween_open = icon.GetComponent<TweenRotation>();
            shakeFirst = true;
        }
        public override void setMsgToView(int index, object body) {
            if (null != __Hotfix0_setMsgToView) {
                __Hotfix0_setMsgToView(this, index, body);
                return;
            }
            base.setMsgToView(index, body);
            object[] data = body as object[];
            PropInv prop = data[0] as PropInv;
            com.melretra.yangyang.protobuf.UserTreasure treasure = data[1] as com.melretra.yangyang.protobuf.UserTreasure;
            if (treasure == null) {
                treasure = new com.melretra.yangyang.protobuf.UserTreasure();
            }
            bool extraFlag = (bool)data[2];
            lbl_name.text = prop.Name;
            lbl_level.text = treasure.treasureLevel.ToString();
            lbl_exp.text = string.Format("{0}/{1}", treasure.treasureExp.ToString(), treasure.nextLevelExp.ToString());
            lbl_num.text = prop.Propnum.ToString();
            lbl_price.text = prop.PropPrice.Price.ToString();
            icon_price.spriteName = prop.PropPrice.Icon;
            icon.spriteName = SkyTools.getPropImg(prop.PropId);
            iconOpen.GetComponent<UISprite>().spriteName = "prop_info_img_open_" + prop.PropId;
            iconOpencontent.spriteName = "prop_info_img_open1_" + prop.PropId;
            bool hasChest = prop.Propnum > 0;
            curChestNum = prop.Propnum;
            icon_redPoint.gameObject.SetActive(hasChest);
            bubble.SetActive(hasChest);
            if (hasChest) {
                if (shakeFirst) {
                    ShakeShow();
                    shakeFirst = false;
                }
            } else {
                ShowIdleAnim();
                shakeFirst = true;
            }
            icon_proccessbg.spriteName = icon.spriteName + "_proccess_bg";
            icon_proccessval.spriteName = icon.spriteName + "_proccess_val";
            icon_stage.spriteName = icon.spriteName + "_stage";
            icon_title.spriteName = icon.spriteName + "_title";
            icon_light.spriteName = icon.spriteName + "_light";
            icon_proccessval.fillAmount = treasure.nextLevelExp != 0 ? (float)treasure.treasureExp / (float)treasure.nextLevelExp : 0f;
            lbl_num.gradientTop = new Color(1f, 1f, 1f);
            lbl_num_title.gradientTop = new Color(1f, 1f, 1f);
            if (prop.PropId == 8002) {
                icon_entersheepBg.gameObject.SetActive(true);
                lbl_raceTitle.gameObject.SetActive(false);
                SetChestProccess(treasure);
                lbl_num_title.gradientBottom = new Color(0.9843137f, 0.61960787f, 1f);
                lbl_num_title.effectColor = new Color(0.37254903f, 0.1254902f, 0.44313726f);
                lbl_num.gradientBottom = new Color(0.9843137f, 0.61960787f, 1f);
                lbl_num.effectColor = new Color(0.37254903f, 0.1254902f, 0.44313726f);
                ChestMgr.Instance.chestItem2 = icon.transform;
            } else {
                icon_entersheepBg.gameObject.SetActive(false);
                lbl_raceTitle.gameObject.SetActive(true);
                lbl_num_title.gradientBottom = new Color(1f, 0.9529412f, 0.54901963f);
                lbl_num_title.effectColor = new Color(0.63529414f, 0.34901962f, 0.09411765f);
                lbl_num.gradientBottom = new Color(1f, 0.9529412f, 0.54901963f);
                lbl_num.effectColor = new Color(0.63529414f, 0.34901962f, 0.09411765f);
                ChestMgr.Instance.chestItem1 = icon.transform;
            }
            AdjustLabelPos();
        }
        private void SetChestProccess(com.melretra.yangyang.protobuf.UserTreasure info)
        {
            if (null != __Hotfix0_SetChestProccess) {
                __Hotfix0_SetChestProccess(this, info);
                return;
            }
            Debug.Log("enterSheepCountToday = " + info.enterSheepCountToday);
            int count = info.enterSheepCountToday;
            string config = SysConfigHelper.Instance.getValue("treasure.8002.sheep.array");
            config = config.Substring(1);
            config = config.Substring(0, config.Length - 1);
            string[] stages = config.Split(new char[] { ',' });
            int totalNum = 0;
            for (int i = 0, n = stages.Length; i < n; i++) {
                totalNum = int.Parse(stages[i]);
                Debuger.Log("enterSheepCountToday = " + count);
                Debuger.Log("totalNum = " + totalNum);
                if (count < totalNum) {
                    if (i > 0) {
                        totalNum -= int.Parse(stages[i - 1]);
                        count -= int.Parse(stages[i - 1]);
                    }
                    break;
                }
                if (i == n - 1 && i > 0) {
                    totalNum -= int.Parse(stages[i - 1]);
                    count -= int.Parse(stages[i - 1]);
                }
            }
            count = global::System.Math.Min(count, totalNum);
            lbl_enterSheep.text = string.Format("{0}/{1}", count, totalNum);
            float rate = (float)count / (float)totalNum;
            int fullWidth = icon_entersheepVal.transform.parent.GetComponent<UISprite>().width;
            icon_entersheepVal.width = (int)(fullWidth * rate);
            icon_entersheepVal.gameObject.SetActive(rate > 0f);
        }
        private void AdjustLabelPos()
        {
            if (null != __Hotfix0_AdjustLabelPos) {
                __Hotfix0_AdjustLabelPos(this);
                return;
            }
            Bounds bounds = NGUIMath.CalculateRelativeWidgetBounds(trans_num);
            Vector3 pos = bounds.center;
            pos.x = -pos.x;
            pos.y = trans_num.localPosition.y;
            trans_num.localPosition = pos;
        }
        public void onClickBtn_DetailInfo()
        {
            if (null != __Hotfix0_onClickBtn_DetailInfo) {
                __Hotfix0_onClickBtn_DetailInfo(this);
                return;
            }
            ctrl.ShowChestDetail(this);
        }
        public void onClickBtn_Buy()
        {
            if (null != __Hotfix0_onClickBtn_Buy) {
                __Hotfix0_onClickBtn_Buy(this);
                return;
            }
            ctrl.BuyChest(this);
        }
        private void ShakeShow()
        {
            if (null != __Hotfix0_ShakeShow) {
                __Hotfix0_ShakeShow(this);
                return;
            }
            if (tween_open != null) {
                tween_open.ResetToBeginning();
                tween_open.PlayForward();
            }
            if (curChestNum > 0) {
                shakeFirst = false;
                if (tween_idle != null) {
                    Invoke("ShakeShow", 5f);
                }
            } else {
                shakeFirst = true;
                ShowIdleAnim();
            }
        }
        public void ShowOpeningAnim(global::System.Action openCallBack)
        {
            if (null != __Hotfix0_ShowOpeningAnim) {
                __Hotfix0_ShowOpeningAnim(this, openCallBack);
                return;
            }
            if (tween_idle != null) {
                tween_idle.enabled = false;
            }
            if (tween_open != null) {
                icon.gameObject.SetActive(false);
                iconOpen.SetActive(true);
                StartCoroutine(OpeneddAnim(openCallBack));
            }
        }
        public void reSet()
        {
            if (null != __Hotfix0_reSet) {
                __Hotfix0_reSet(this);
                return;
            }
            icon.gameObject.SetActive(true);
            iconOpen.SetActive(false);
        }
        private global::System.Collections.IEnumerator OpeneddAnim(global::System.Action openedCallBack)
        {
            if (null != __Hotfix0_OpeneddAnim) {
                return __Hotfix0_OpeneddAnim(this, openedCallBack);
            } else {
                return OpeneddAnimRoutine(openedCallBack);
            }
        }
        private global::System.Collections.IEnumerator OpeneddAnimRoutine(global::System.Action openedCallBack)
        {
            yield return new WaitForSeconds(openSec);
            ShowIdleAnim();
            if (openedCallBack != null) {
                openedCallBack();
            }
        }
        public void ShowIdleAnim()
        {
            if (null != __Hotfix0_ShowIdleAnim) {
                __Hotfix0_ShowIdleAnim(this);
                return;
            }
            if (tween_idle != null) {
                tween_idle.PlayForward();
            }
            if (tween_open != null) {
                tween_open.enabled = false;
                tween_open.transform.localEulerAngles = Vector3.zero;
            }
        }
    }
}
