/*
 * Builds the shop screen as a lazily created singleton view and passes its button, tab, popup-list
 * and scroll events to ShopCtrl, which drives the screen by calling back into the UI methods here.
 * Awake resolves every child widget by a fixed hierarchy path and hooks the popup and wrap-content
 * callbacks, so the prefab layout must match those paths. Items appear in a wrapped scroll list
 * where each row holds `colum` items: setWrapLimit turns an item count into a row count, and
 * onInitlizeMsgItem turns a row index back into item indices for the controller. Tabs are built
 * from a string array by reusing, cloning or destroying children of the tab grid.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

namespace Sky.Privirex {
	public class ShopView : IView {
		private static ShopView instance;
		public static readonly string PrefabName = "Shop";
		/// <summary>
		/// Created on first access from the prefab named by PrefabName, then reused.
		/// </summary>
		public static ShopView Instance {
			get {
				if (instance == null) {
					instance = InitInstance<ShopView>(PrefabName);
				}
				return instance;
			}
		}

		private ShopCtrl ctrl {
			get {
				return ShopCtrl.Instance;
			}
		}

		/// <summary>
		/// Items per wrapped row, used both to size the wrap range and to map rows to item indices.
		/// </summary>
		public int colum = 3;
		private PopupList poplist;
		private UIGrid TabGrid;
		private List<Transform> TabsTrans;
		private Transform curTab;
		private IView curView;

		private UIScrollView scroll;
		private UIWrapContent wrap;

		private Transform HavTab;
		private Transform unHavTab;

		public GameObject shopEmpty;
		protected override void Awake () {
			base.Awake ();
			poplist = transform.Find ("content/Container/PopupList").GetComponent<PopupList> ();

			TabGrid = transform.Find ("content/Tabs").GetComponent<UIGrid> ();

			scroll = transform.Find ("content/Container/buyHead/ScrollView").GetComponent<UIScrollView> ();
			wrap = scroll.GetComponentInChildren<UIWrapContent> ();

			HavTab = transform.Find("content/Container/havTab/HavTab");
			unHavTab = transform.Find("content/Container/havTab/unHavTab");

			shopEmpty = transform.Find ("content/Container/buyHead/shop_empty").gameObject;
			// Publishes the detail panel through a static field so other code can reach it after
			// this view has awakened.
			Shop_DetailInfoHandler.Instance = transform.Find ("content/DetailInfo").GetComponent<Shop_DetailInfoHandler> ();

			poplist.onValueChanged = onPopListChanged;
			wrap.onInitializeItem = onInitlizeMsgItem;
		}

		public override void Enter () {
			ctrl.ShowView ();
		}

		public override void Exit () {
			Debug.Log ("Shopviwe Exit");
			ctrl.OutView ();
		}

		public override void Show () {
			UmengHelper.HeadShopEnter ();
			base.Show ();
		}

		public override void Out () {
			base.Out ();
		}

		//--------------------------------UI事件--------------------------------
		public void onClickBtn_Exit () {
			Debug.Log ("ShopBackView");
			BackView ();
		}
		public void onClickBtn_Tab () {
			// The tab index is the sibling position of the clicked button's parent, so each tab
			// button must sit directly under its tab root and the grid order must match TabsTrans.
			int idx = UIButton.current.transform.parent.GetSiblingIndex ();
			ctrl.onCheckTab (idx);
		}

		public void onClickTab_Hav()
		{
			ctrl.onCheckHavTab(true);
		}

		public void onClickTab_unHav()
		{
			ctrl.onCheckHavTab(false);
		}

		public void onPopListChanged () {
			ctrl.onPopListValueChanged(poplist.Value);
		}

		public void onClickProductBg () {
			var msg = UIButton.current.gameObject.GetComponent<IMsg> ();
			if (msg != null) {
				ctrl.onTapProductBg (msg);
			}
		}

		public void ShowDetailPanel () {
			Shop_DetailInfoHandler.Instance.Enter ();
		}

		//--------------------------------UI操作--------------------------------

		/// <summary>
		/// 切换只显示已拥有头像 or 未拥有头像
		/// </summary>
		public void SwitchHavTab(bool onlyHav)
		{
			// With onlyHav true, HavTab shows its checked state and unHavTab its unchecked one;
			// false flips both.
			HavTab.Find("_Check").gameObject.SetActive(!onlyHav);
			HavTab.Find("_Checked").gameObject.SetActive(onlyHav);
			unHavTab.Find("_Check").gameObject.SetActive(onlyHav);
			unHavTab.Find("_Checked").gameObject.SetActive(!onlyHav);
		}

		public void SwitchTab (int index) {

			// Puts the previously selected tab back to unchecked before marking the new one; index
			// must be within TabsTrans.
			if (curTab != null) {
				curTab.Find ("_Check").gameObject.SetActive (true);
				curTab.Find ("_Checked").gameObject.SetActive (false);
			}

			curTab = TabsTrans [index];
			curTab.Find ("_Check").gameObject.SetActive (false);
			curTab.Find ("_Checked").gameObject.SetActive (true);
		}

		public void resetPoplist (bool autoCallback) {
			poplist.resetValue (autoCallback);
		}

		/// <summary>
		/// A null array leaves the existing tabs untouched.
		/// </summary>
		public void InitAndCacheTabs (String[] tabs) {
			if (tabs == null) {
				return;
			}
			if (TabsTrans == null) {
				TabsTrans = new List<Transform> ();
			}
			TabsTrans.Clear ();

			int tabCount = TabGrid.transform.childCount;
			// The first grid child acts as the template for extra tabs, so the grid must already
			// have at least one child.
			Transform tabViewPref = TabGrid.transform.GetChild (0);
			for (int i = 0, max = tabs.Length; i < max; i++) {
				Transform tabTrans;
				if (i >= tabCount) {
					tabTrans = NGUITools.AddChild (TabGrid.gameObject, tabViewPref.gameObject).transform;
				} else {
					tabTrans = TabGrid.transform.GetChild (i);
				}
				UILabel Check_lbl = tabTrans.Find ("_Check/Label").GetComponent<UILabel> ();
				UILabel Checked_lbl = tabTrans.Find ("_Checked/Label").GetComponent<UILabel> ();
				Check_lbl.text = Checked_lbl.text = tabs [i];

				// Every tab starts unchecked, and SwitchTab sets the selection afterwards.
				Check_lbl.transform.parent.gameObject.SetActive (true);
				Checked_lbl.transform.parent.gameObject.SetActive (false);

				TabsTrans.Add (tabTrans);
			}
			// Removes children beyond the requested count, walking backward so the indices still
			// to visit are not shifted.
			for (int i = TabGrid.transform.childCount - 1; i > tabs.Length - 1; i--) {
				Destroy (TabGrid.transform.GetChild (i).gameObject);
			}
			TabGrid.Reposition ();
		}

		public void InitPopList(KeyValuePair<object, string>[] KVS) {
			poplist.InitList (KVS);
		}

		public void SetPopListActive (bool flag) {
			poplist.gameObject.SetActive (flag);
		}

		public void setWrapLimit (int min, int max) {
			wrap.minIndex = min;
			// max is an item count, converted to rows: for 7 items and colum 3, CeilToInt(2.33)
			// gives 3.
			wrap.maxIndex = Mathf.CeilToInt((float)max / colum);
		}

		public void RefreshWrapChildData () {
			wrap.RefreshChildData ();
			// The detail panel is refreshed only while it is visible.
			if (Shop_DetailInfoHandler.Instance.gameObject.activeInHierarchy) {
				Shop_DetailInfoHandler.Instance.RefreshData ();
			}

		}

		public void ResetScrollView () {
			// Clears both the scroll transform and the panel clip offset so the list returns to
			// its start, then lays the wrap children out again from there.
			scroll.transform.localPosition = Vector3.zero;
			scroll.panel.clipOffset = Vector3.zero;
			wrap.ResetChildPositions ();
		}

		private void onInitlizeMsgItem (GameObject obj, int index, int realIndex) {
			// Each wrap row has colum child slots; for row realIndex 2 and colum 3, the slots
			// receive items 6, 7 and 8.
			for (int i = 0; i < colum; i++) {
				var msg = obj.transform.GetChild (i).GetComponent<IMsg> ();
				if (msg == null) {
					// A slot without an IMsg gets a Shop_HeadItemMsg added once, and later inits
					// reuse it.
					msg = obj.transform.GetChild (i).gameObject.AddComponent<Shop_HeadItemMsg> ();
				}
				ctrl.setMsgToItem (realIndex * colum + i, msg);
			}
		}

	}
}
