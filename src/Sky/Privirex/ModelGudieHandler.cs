/*
 * Runs a paged guide panel for the chosen game mode. Awake caches three parallel sets of
 * components, one for each mode: a scroll view, its wrap content, its centering component and its
 * page-dot sprites. InitView picks the set that matches the current mode id, goes back to page 0
 * and shows that set's container. The page buttons move curIndex and recenter on the matching
 * child. After each page change, onCenterFinshed refreshes the dots and the buttons. Confirm
 * enters the room for the current mode, and the toggle stores a guide setting through Guide.
 */
using System;
using UnityEngine;
using QFramework;
using XLua;
namespace Sky.Privirex
{
    [Hotfix]
	public class ModelGudieHandler : IView
	{
		private static ModelGudieHandler instance;
		public static readonly string PrefabName = "ModelGuide";
		public static ModelGudieHandler Instance
		{
			
			// Built on first access from the prefab named by PrefabName, then reused.
			get{ if ( instance == null )
					instance = InitInstance<ModelGudieHandler>( PrefabName); return instance; }
		}

		private UIButton btn_lastPage;
		private UIButton btn_nextPage;
		private UIButton btn_confirm;

		private UIScrollView SV_classic;
		private UIScrollView SV_grass;
		private UIScrollView SV_prop;

		private UIWrapContent wrap_classic;
		private UIWrapContent wrap_grass;
		private UIWrapContent wrap_prop;

		private UICenterOnChild center_classic;
		private UICenterOnChild center_grass;
		private UICenterOnChild center_prop;

		private UISprite[] points_classic;
		private UISprite[] points_grass;
		private UISprite[] points_prop;

		private UIToggle toggle;

		/// <summary>
		/// The set chosen by InitView. Paging, resetting and hiding work only through these cur*
		/// fields.
		/// </summary>
		private UIScrollView curSV;
		private UIWrapContent curWrap;
		private UICenterOnChild curCenter;
		private UISprite[] curPoints;
		/// <summary>
		/// Zero-based page index, kept in the range 0 to curPoints.Length - 1 by the page buttons.
		/// </summary>
		private int curIndex;

		/// <summary>
		/// Lets onToggleValueChanged ignore its first call, so that call does not write to Guide.
		/// </summary>
		private bool isFirst=true;
		protected override void Awake()
		{
			base.Awake ();
			btn_lastPage = this.transform.Find ("content/btn_lastPage").GetComponent<UIButton> ();
			btn_nextPage = this.transform.Find ("content/btn_nextPage").GetComponent<UIButton> ();
			btn_confirm = this.transform.Find ("content/btn_confirm").GetComponent<UIButton> ();

			SV_classic = this.transform.Find ("content/classic/scrollview").GetComponent<UIScrollView>();
			SV_grass = this.transform.Find ("content/grass/scrollview").GetComponent<UIScrollView>();
			SV_prop = this.transform.Find ("content/prop/scrollview").GetComponent<UIScrollView>();

			wrap_classic = SV_classic.transform.GetComponentInChildren<UIWrapContent>();
			wrap_grass = SV_grass.transform.GetComponentInChildren<UIWrapContent>();
			wrap_prop = SV_prop.transform.GetComponentInChildren<UIWrapContent>();

			center_classic = wrap_classic.transform.GetComponent<UICenterOnChild>();
			center_grass = wrap_grass.transform.GetComponent<UICenterOnChild>();
			center_prop = wrap_prop.transform.GetComponent<UICenterOnChild>();

			toggle = this.transform.Find ("content/Toggle").GetComponent<UIToggle>();

			cachePoints ();
		}

		/// <summary>
		/// Each dot array is sized by the childCount of its "points" node, and child i fills slot
		/// i. The dot count is therefore the page count used for the paging bounds and the
		/// last-page checks.
		/// </summary>
		void cachePoints()
		{
			Action < UISprite[],Transform> cacheBodySkinPoints=( p ,trans)=> {
				for (int i = 0, max = p.Length; i < max; i++) {
					p [i] = trans.GetChild (i).GetComponent<UISprite>();
				}
			};

			Transform t = this.transform.Find ("content/classic/points");
			points_classic = new UISprite[t.childCount];
			cacheBodySkinPoints (points_classic, t);

			t = this.transform.Find ("content/grass/points");
			points_grass = new UISprite[t.childCount];
			cacheBodySkinPoints (points_grass, t);
			
			t = this.transform.Find ("content/prop/points");
			points_prop = new UISprite[t.childCount];
			cacheBodySkinPoints (points_prop, t);
		}

		public override void Enter (){
			base.Enter ();
			Show ();
		}
		public override void Exit (){
			base.Exit ();
			Out ();
		}

		public override void Show ()
		{
			base.Show();
			InitView ();
		}
		public override void Out ()
		{
			base.Out ();
			if (curSV != null) {
				// Hides the parent of the scroll view, which is the whole mode container (for
				// example "content/classic"), not just the scroll view.
				curSV.transform.parent.gameObject.SetActive (false);
			}
		}
			
		private void InitView()
		{
			// Mode id 1 selects classic, 3 selects grass and 4 selects prop. Any other id leaves
			// the cur* fields as they were.
			switch (ModelChooseCtrl.Instance.getCurrentMode().id) {
			case 1:
				{
					curSV = SV_classic;
					curWrap = wrap_classic;
					curCenter = center_classic;
					curPoints = points_classic;
				}
				break;
			case 3:
				{
					curSV = SV_grass;
					curWrap = wrap_grass;
					curCenter = center_grass;
					curPoints = points_grass;
				}
				break;
			case 4:
				{
					curSV = SV_prop;
					curWrap = wrap_prop;
					curCenter = center_prop;
					curPoints = points_prop;
				}
				break;
			default:
				break;
			}

			// The box is checked when Guide.getGuideUIActive() returns 0. This is the same mapping
			// that onToggleValueChanged writes back.
			setToggleStatu (Guide.getGuideUIActive ()==0);

			curIndex = 0;
			resetScroll ();
			curSV.transform.parent.gameObject.SetActive (true);
		}

		public void onClickLastPage()
		{
			if (curIndex > 0) {
				curIndex--;
				// Assumes the wrap content's child order matches the page order, because the child
				// is looked up by curIndex.
				curCenter.CenterOn (curWrap.transform.GetChild (curIndex));
				onCenterFinshed ();
			}
		}

		public void onClickNextPage()
		{
			if (curIndex < curPoints.Length - 1) {
				curIndex++;
				curCenter.CenterOn (curWrap.transform.GetChild (curIndex));
				onCenterFinshed ();
			}

		}

		public void onClickConfirm()
		{
			ModelChooseCtrl.Instance.goRoom (ModelChooseCtrl.Instance.getCurrentMode().id);
		}

		public void onToggleValueChanged()
		{
			if (isFirst) {
				isFirst = false;
			}
			else {
				// Checked stores 0 and unchecked stores 1, the inverse of the read in InitView.
				int status = toggle.value ? 0 : 1;
				Guide.setGuideUIActive (status);
			}
		}
			
	
		private void resetScroll()
		{
			// Moves the view and the panel clip back to the origin before the wrap children are
			// repositioned, so page 0 is in view.
			curSV.transform.localPosition = Vector3.zero;
			if (curSV.panel != null) {
				curSV.panel.clipOffset = Vector3.zero;
			}
			curWrap.ResetChildPositions ();
			onCenterFinshed ();
		}

		private void setToggleStatu(bool flag)
		{
			toggle.value = flag;
		}

		private void setSpringBtnStatu()
		{
			if (curWrap.couldSpringBack ()) {
				btn_lastPage.enabled = true;
				TweenAlpha.Begin (btn_lastPage.gameObject, 0.5f,1f);
			} else {
				btn_lastPage.enabled = false;
				TweenAlpha.Begin (btn_lastPage.gameObject, 0.5f,0f);
			}
			if (curWrap.couldSpringForward()) {
				btn_nextPage.enabled = true;
				TweenAlpha.Begin (btn_nextPage.gameObject, 0.5f,1f);
			} else {
				btn_nextPage.enabled = false;
				TweenAlpha.Begin (btn_nextPage.gameObject, 0.5f,0f);
			}
			onCenterFinshed ();
		}

		/// <summary>
		/// Marks dot curIndex with "guide_round1" and every other dot with "guide_round2". With 3
		/// dots and curIndex 2, dot 2 is highlighted. Confirm and the toggle are then shown, the
		/// last-page button is shown and the next-page button is hidden.
		/// </summary>
		private void	onCenterFinshed()
		{
			int index = curIndex;
			for (int i = 0; i < curPoints.Length; i++) {
				if (index != i) {
					curPoints [i].spriteName = "guide_round2";
				} else {
					curPoints [i].spriteName = "guide_round1";
				}
			}
			btn_confirm.gameObject.SetActive (index==curPoints.Length-1);
			toggle.gameObject.SetActive (index==curPoints.Length-1);
			btn_lastPage.gameObject.SetActive (curIndex > 0);
			btn_nextPage.gameObject.SetActive (curIndex < curPoints.Length-1);
		}

	}
}
