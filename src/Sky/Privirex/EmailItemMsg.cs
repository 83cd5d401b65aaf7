/*
 * Shows one mail entry in a list. Awake caches the two labels and turns every child under "Props"
 * into a PropItemMsg slot whose Notify points back to this item. setMsgToView writes the Email
 * body's text, picks the button label by whether the mail carries props, and hands each attached
 * prop, as a PropInv, to the slot with the same index. A click on a slot looks up the prop by that
 * slot's index in the current body.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Sky.Privirex
{
    public class EmailItemMsg : IMsg
    {
        UILabel lbl_desc;
        UILabel lbl_btn;
        List<IMsg> Props;

        public EmailItemMsg()
        {

        }

        /// <summary>
        /// override Awake
        /// </summary>
        protected override void Awake()
        {
            base.Awake();
            lbl_desc = transform.Find("lbl_desc").GetComponent<UILabel>();
            lbl_btn = transform.Find("btn/Label").GetComponent<UILabel>();
            // Awake has to run before setMsgToView, because setMsgToView walks the Props list
            // built here.
            this.CatchProps(transform.Find("Props"));
        }

        /// <summary>
        /// collect the prop items under Grid
        /// </summary>
        void CatchProps(Transform Grid)
        {
            if (null == Props)
            {
                Props = new List<IMsg>();
            }
            // find all Grid's IMsg Object 
            Props.Clear();
            for (int i = 0, end = Grid.childCount; i < end; i++)
            {
                var item = Grid.GetChild(i);
                var UIItem = item.GetComponent<PropItemMsg>();
                if (null == UIItem)
                {
                    // Children without the component get one, so every child under the grid
                    // becomes a slot.
                    UIItem = item.gameObject.AddComponent<PropItemMsg>();
                }
                UIItem.Notify = onClickPropItem;
                Props.Add(UIItem);
            }
        }

        /// <summary>
        /// override setMsgToView
        /// </summary>
        public override void setMsgToView(int index,object body)
        {
            base.setMsgToView(index,body);

            com.melretra.yangyang.protobuf.Email eMail = body as com.melretra.yangyang.protobuf.Email;

            lbl_desc.text = eMail.content;
            // The button text depends only on the prop count: zero props gives the first text, one
            // or more gives the second.
            if(eMail.prop.Count <= 0)
            {
                lbl_btn.text = "删除";
            }
            else
            {
                lbl_btn.text = "领取";
            }

            // The loop runs over slots, not props: with 4 slots and 2 props, slots 0 and 1 receive
            // data and slots 2 and 3 are hidden, and props past the slot count are not shown.
            for (int k = 0, end = Props.Count; k < end; k++)
            {
                if(k >= eMail.prop.Count)
                {
                    Props[k].gameObject.SetActive(false);
                }
                else
                {
                    PropInv inv = PropManager.Instance.getPropInv(eMail.prop[k].id, eMail.prop[k].num);
                    Props[k].setMsgToView(k,inv);
                }
            }
        }
        /// <summary>
        /// handler ClickOnPropItem
        /// </summary>
        /// <param name="im">Im.</param>
        private void onClickPropItem(IMsg im)
        {
            if (body == null)
                return;
            // im.index is the k passed to the slot in setMsgToView, so it indexes the same prop
            // list.
            com.melretra.yangyang.protobuf.Prop prop = (body as com.melretra.yangyang.protobuf.Email).prop[im.index];
            Debug.Log("Clicked PropID " + prop.id);
        }

    }
}
