/*
 * Shows one inventory slot backed by a PropHole. A filled slot looks up its PropInv in the
 * player's bag, showing its icon and count. An empty slot shows only a lock icon when locked.
 * setSelect toggles the selection marker, which every rebind clears.
 */
using QFramework;
using UnityEngine;

namespace Sky.Privirex
{
	public class SlotItemMsg : IMsg
	{
		/// <summary>
		/// Bag entry for a filled slot, or null when the slot is empty; callers read it to find out
		/// what the slot holds.
		/// </summary>
		public PropInv prop;

		private UILabel lbl_havNum;

		private UIButton icon_btn;

		private UISprite icon_bg;

		private GameObject icon_select;

		private static XLua.__Gen_Hotfix_Delegate1 _c__Hotfix0_ctor;

		private static XLua.__Gen_Hotfix_Delegate1 __Hotfix0_Awake;

		private static XLua.__Gen_Hotfix_Delegate19 __Hotfix0_setMsgToView;

		private static XLua.__Gen_Hotfix_Delegate27 __Hotfix0_setSelect;

		public SlotItemMsg()
		{
			if (SlotItemMsg._c__Hotfix0_ctor != null)
			{
				SlotItemMsg._c__Hotfix0_ctor(this);
			}
		}

		protected override void Awake()
		{
			if (SlotItemMsg.__Hotfix0_Awake != null)
			{
				SlotItemMsg.__Hotfix0_Awake(this);
			}
			else
			{
				base.Awake();
				this.lbl_havNum = base.transform.FindChild("lbl_num").GetComponent<UILabel>();
				this.icon_btn = base.transform.FindChild("icon").GetComponent<UIButton>();
				this.icon_select = base.transform.Find("icon_select").gameObject;
				this.icon_bg = base.transform.GetComponent<UISprite>();
			}
		}

		public override void setMsgToView(int index, object body)
		{
			if (SlotItemMsg.__Hotfix0_setMsgToView != null)
			{
				SlotItemMsg.__Hotfix0_setMsgToView(this, index, body);
			}
			else
			{
				base.setMsgToView(index, body);
				PropHole hole = body as PropHole;
				// A slot counts as filled only when propnum is above zero; the bag is indexed by
				// the hole's propId.
				if (hole.propnum > 0)
				{
					this.prop = QSingleton<PropManager>.Instance.myPropBag[hole.propId];
					string icon_id = SkyTools.getPropIcon(this.prop.PropId);
					this.icon_btn.GetComponent<UISprite>().spriteName = icon_id;
					// Both the sprite and the button's normal sprite are set so hover and press
					// states return to the same icon.
					this.icon_btn.normalSprite = icon_id;
					this.lbl_havNum.text = hole.propnum.ToString();
					this.lbl_havNum.gameObject.SetActive(true);
					this.icon_btn.gameObject.SetActive(true);
					this.icon_select.gameObject.SetActive(false);
				}
				else
				{
					this.lbl_havNum.gameObject.SetActive(false);
					this.icon_select.gameObject.SetActive(false);
					// An empty unlocked slot hides its icon entirely, while an empty locked slot
					// shows the lock sprite.
					this.icon_btn.gameObject.SetActive(hole.isLock);
					bool isLock = hole.isLock;
					if (isLock)
					{
						this.icon_btn.GetComponent<UISprite>().spriteName = "prop_lock";
						this.icon_btn.normalSprite = "prop_lock";
					}
					this.prop = null;
				}
			}
		}

		public void setSelect(bool flag)
		{
			if (SlotItemMsg.__Hotfix0_setSelect != null)
			{
				SlotItemMsg.__Hotfix0_setSelect(this, flag);
			}
			else
			{
				// Only toggles the marker; nothing here prevents several slots from being selected
				// at once.
				this.icon_select.gameObject.SetActive(flag);
			}
		}
	}
}
