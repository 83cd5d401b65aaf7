/*
 * A pop-up view for renaming the player. Show fills in the cost: free uses if the user has rename
 * cards, otherwise the price of prop 3011. onChange trims the input as the user types, and
 * onClickChange validates the name before sending a ChangeNameReq. ChangeNameResp turns the server
 * result into a success toast plus Exit, or into an error pop-up. Out clears the input so the next
 * opening starts empty.
 */
using System;
using UnityEngine;
using QFramework;
using com.melretra.yangyang.protobuf;
using com.melretra.server.yangyang.pub.util.consts;
using ProtoBuf;

namespace Sky.Privirex
{
    public class ChangeNameViewHandler : IView
    {

        public static readonly string PrefabName = "ChangeName";

        private static ChangeNameViewHandler instance;

        /// <summary>
        /// Lazily creates the view from the "ChangeName" prefab on first access and returns the
        /// same instance afterwards.
        /// </summary>
        public static ChangeNameViewHandler Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = InitInstance<ChangeNameViewHandler>(PrefabName);
                }

                return instance;
            }
        }

        protected override void Awake()
        {
            base.Awake();

            // Awake caches the widgets that the handlers below use.
            input = transform.GetComponentInChildren<UIInput>();
            lbl_tip = transform.Find("content/tip/lbl_tip").GetComponent<UILabel>();

            lbl_btn = transform.Find("content/button/name").GetComponent<UILabel>();
            lbl_price = transform.Find("content/button/price/lbl_price").GetComponent<UILabel>();
            icon_price = transform.Find("content/button/price/icon_price").GetComponent<UISprite>();
        }

        public override void Enter()
        {
            base.Enter();
            Show();
        }

        public override void Exit()
        {
            base.Exit();
            Out();
        }
        public override void Show()
        {
            base.Show();
            RefreshData();
        }

        public override void Out()
        {
            base.Out();
            input.value = string.Empty;
        }

        public void onClickChange()
        {
            string n = input.value;
            if (checkName(n))
            {
                ChangeNameReq(n);
                UmengHelper.ChangeNameRequest();
            }
        }

        /// <summary>
        /// Caps the input at a weighted length of 12, where a char up to 127 counts 1 and any other
        /// counts 2. For example, 11 ASCII letters plus one wide char gives 13 at the wide char.
        /// The loop breaks there and keeps only the first 11 chars.
        /// </summary>
        public void onChange()
        {
            string n = input.value;
            int len = 0;
            Int32 i = 0;
            for (; i < n.Length; i++)
            {
                len += n[i] <= 127 ? 1 : 2;
                if (len > 12) { break; }
            }
            n = n.Substring(0, i);
            input.value = n;
        }

        public void onClickBtn_Exit()
        {
            BackView();
        }

        private void ChangeNameReq(string name)
        {
            ChangeNameReq req = new ChangeNameReq();
            req.changeName = name;
            NetWorkManager.GetInstance().SendMessage(req, new NetWorkManager.ReceiveFun(ChangeNameResp));
        }

        /// <summary>
        /// Two result codes get specific messages, and SUCCESS closes the view. Any other code is
        /// treated as lack of currency and offers share or shop. The handler returns true in every
        /// case.
        /// </summary>
        private bool ChangeNameResp(object notipro)
        {
            NotifyProtocol notify = notipro as NotifyProtocol;

            if (notify.result == ErrorCodes_Fields.SUCCESS)
            {
                UmengHelper.ChangeNameSuccessful();
                ShowFlyLbl("改名成功");
                Exit();
            }
            else if (notify.result == ErrorCodes_Fields.NAME_NOT_CORRECT_RULE)
            {
                PopupTips("修改失败", "名字不符合规范", "确认");
            }
            else if (notify.result == ErrorCodes_Fields.NAME_REPEAT)
            {
                PopupTips("修改失败", "名字重复", "确认");
            }
            else
            {
                PopupTips("嫩草不足", "嫩草不足,商城购买\n也可分享获得免费嫩草", "前往分享", "前往商城", () =>
                {
                    ViewManager.JumpTo(ShareHandler.PrefabName, ViewType.levitate);
                }, () =>
                {
                    ViewManager.JumpTo(IapShopView.PrefabName, ViewType.levitate);
                    IapShopView.Instance.onClickTab_Diamond(); //打开商店时，先把标签页设定为钻石界面
                });
            }

            return true;
        }

        /// <summary>
        /// With free cards, the price widget is hidden and the plain button label is shown. Without
        /// them, a PropInv for prop 3011 is created once and reused, and its PropPrice fills the
        /// tip, the price text and the currency icon.
        /// </summary>
        private void RefreshData()
        {
            int freeNameCardNum = NetworkGameData.Users.changeNameCard;
            Debug.Log("Free Change Name " + freeNameCardNum);

            if (freeNameCardNum > 0)
            {
                setTip("你有" + freeNameCardNum + "次免费的改名机会");
                lbl_price.transform.parent.gameObject.SetActive(false);
                lbl_btn.gameObject.SetActive(true);
            }
            else
            {
                if (nameCard == null)
                {
                    nameCard = new PropInv(PropHelper.Instance.GetProp(3011), freeNameCardNum);
                }
                nameCard.Propnum = freeNameCardNum;

                Coin coin = nameCard.PropPrice;
                setTip("花费" + coin.Price + coin.Name + "/次");
                lbl_price.text = coin.Price.ToString();
                icon_price.spriteName = coin.Icon;

                lbl_price.transform.parent.gameObject.SetActive(true);
                lbl_btn.gameObject.SetActive(false);
            }

        }

        private void setTip(string tip)
        {
            lbl_tip.text = tip;
        }

        /// <summary>
        /// Checks are ordered: empty, then char count over 12, then spaces and character class,
        /// then weighted length. The weighted-length message takes precedence over the
        /// illegal-character message.
        /// </summary>
        private bool checkName(string name)
        {
            bool ret = true;
            if (string.IsNullOrEmpty(name))
            {
                PopupTips(string.Empty, "你还没输入你想要的名字呢", "确定");
                ret = false;
            }
            else if (name.Length > 12 || name.Length < 1)
            {
                PopupTips(string.Empty, "您输入的内容，超出限制长度，超出部分将被丢弃", "确定");
                ret = false;
            }
            else
            {
                int len = 0;

                // A space found after the first position rejects the name without counting any
                // length. A leading space at index 0 is instead caught by the loop, because a
                // space is neither a letter nor a digit.
                if (name.IndexOf(" ") > 0)
                {
                    ret = false;
                }
                else
                {

                    for (Int32 i = 0, length = name.Length; i < length; i++)
                    {
                        Char c = name[i];
                        len += c <= 127 ? 1 : 2;
                        // Letters, digits and any char above 127 are accepted. For example, "ab_1"
                        // fails on the underscore.
                        if (Char.IsLetter(c) || Char.IsNumber(c) || c > 127)
                        {
                            continue;
                        }
                        ret = false;
                    }
                }

                if (len > 12)
                {
                    PopupTips(string.Empty, "您输入的内容，超出限制长度，超出部分将被丢弃", "确定");
                    ret = false;
                }
                else if (!ret)
                {
                    PopupTips(string.Empty, "您输入的内容，包含非法字符，请重新输入", "确定");
                }

            }

            return ret;
        }


        private UIInput input;
        private UILabel lbl_tip;
        private UILabel lbl_price;
        private UISprite icon_price;
        private UILabel lbl_btn;

        private PropInv nameCard;
    }

}
