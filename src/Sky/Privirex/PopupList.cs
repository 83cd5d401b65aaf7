/*
 * A dropdown list built from NGUI widgets that Awake finds by fixed child paths. InitList fills
 * the list from key/text pairs, or from the content strings when no pairs are given. It reuses the
 * first grid row as a template, cloning or destroying rows so there is one row per entry. Awake
 * then selects defaultIndex without firing the callback. Picking a row maps its position back into
 * KeyValue and assigns Value, which updates both labels and raises onValueChanged.
 * onClickBtn_Switch toggles the list and sets clickSwitch, so Update ignores the release that
 * would otherwise close it again.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
namespace Sky.Privirex{
	/// <summary>
	/// 可按照 jion 添加的向下下拉菜单
	/// </summary>
	public class PopupList : MonoBehaviour {

		/// <summary>
		/// 设置之后调用的方法
		/// </summary>
		public Action onValueChanged;


		/// <summary>
		/// Entry i here matches grid row i and content[i]; the field stays null until InitList has
		/// run.
		/// </summary>
		private KeyValuePair<object,string>[] KeyValue;
		/// <summary>
		/// 文本
		/// </summary>
		public string[]	content;
		/// <summary>
		/// 默认的
		/// </summary>
		public int defaultIndex =0;

		private UIGrid Grid;
		private UILabel lbl_default,lbl_now;
		private UISprite content_bg;
		private UIPanel list;
		private KeyValuePair<object,string> value;
		public KeyValuePair<object,string> Value{get{return value;}
			// The labels and the field are written before the callback runs, so onValueChanged
			// already sees the new selection.
			private set{ lbl_default.text = value.Value;lbl_now.text = value.Value;this.value = value;
				if(onValueChanged!=null){
					onValueChanged();
				}				
			}}

		/// <summary>
		/// This is set before InitList runs, so the Awake call inside InitList returns at once
		/// instead of looping.
		/// </summary>
		private bool isAwake = false;
		void Awake(){
			if (isAwake)
				return;
			isAwake = true;
			list = transform.Find("list").GetComponent<UIPanel>();
			Grid = transform.Find("list/grid").GetComponent<UIGrid>();
			lbl_default =  transform.Find("lbl_value").GetComponent<UILabel>();
			lbl_now =  transform.Find("list/lbl_val").GetComponent<UILabel>();
			content_bg = transform.Find("bg").GetComponent<UISprite>();
			// On a first Awake, KeyValue is usually still null, so the list is built from content;
			// a later InitList call with pairs rebuilds it.
			InitList(KeyValue);
			// This shows the default entry without raising onValueChanged.
			resetValue (false);
		}
		void Update ()
		{
			// The switch button's own release arrives in the same frame it toggled the list;
			// skipping that frame stops the list closing immediately.
			if (!clickSwitch) {
				if ((Input.touchCount == 1 && Input.touches [0].phase == TouchPhase.Ended)
					  || Input.GetMouseButtonUp (0)) {
					list.gameObject.SetActive (false);
				}
			} else {
				clickSwitch = false;
			}
		}

		public void InitList(KeyValuePair<object,string>[] KVS = null){
			if (!isAwake)
				Awake ();
			// The first row acts as the template for any extra rows, so the grid must already hold
			// at least one child.
			GameObject go_item = Grid.transform.GetChild (0).gameObject;
			// Without pairs, key and text are the same string, so setValueByKey matches by the
			// displayed text.
			if (KVS == null) {
				KeyValue = new KeyValuePair<object, string>[content.Length];
				for(int i=0,imax=content.Length;i<imax;i++){
					KeyValue[i] = new KeyValuePair<object, string>(content[i],content[i]);
				}
			} else {
				KeyValue =new KeyValuePair<object, string>[KVS.Length];
				content = new string[KVS.Length];
				for(int i = 0,imax= KVS.Length;i<imax;i++){
					KeyValue[i] = new KeyValuePair<object, string>(KVS[i].Key,KVS[i].Value);
					content[i] = KVS[i].Value;
				}
			}


			int Max = content!=null ? content.Length : 0;
			for (int i = 0; i < Max; i++) {
				Transform trans;
				// Existing rows are reused by position; only rows beyond the current child count
				// are cloned from the template.
				if (i >= Grid.transform.childCount) {
					trans = NGUITools.AddChild (Grid.gameObject, go_item).transform;
				} else {
					trans = Grid.transform.GetChild (i);
				}
				trans.Find("lbl_val").GetComponent<UILabel>().text = content[i];
				var btn = trans.Find("btn_bg").GetComponent<UIButton> ();
				// Clearing first keeps repeated InitList calls from stacking handlers on reused
				// rows.
				btn.onClick.Clear ();
				EventDelegate.Add (btn.onClick, onClickBtn_Item);
			}

			// Surplus rows are removed from the end backwards, and index 0 is kept so the template
			// survives even when the list is empty. For example, with 5 rows and 3 entries, rows 4
			// and 3 are destroyed.
			for (int i = Grid.transform.childCount-1;i>=Max; i--) {
				if (i > 0) {
					DestroyImmediate (Grid.transform.GetChild (i).gameObject);
				}
			}
			// Re-position the list
			Grid.Reposition();
			list.gameObject.SetActive (false);
			// Re-calculate the list size
			AdjustListSize();
		}

		void AdjustListSize ()
		{
			Bounds b = NGUIMath.CalculateRelativeWidgetBounds(list.transform, Grid.transform, true, true);
			Bounds c = NGUIMath.CalculateRelativeWidgetBounds(list.transform, content_bg.transform, true, true);

			Vector4 cr = list.baseClipRegion;
			// The clip height is the grid height plus 120, with its centre 30 above the grid's.
			// For example, grid bounds of height 200 centred at -100 give w = 320 and y = -70.
			cr.w = b.size.y + 120;
			cr.y =  b.center.y + 30;
			list.baseClipRegion = cr;
		}
		#region public API 
		/// <summary>
		/// 重置
		/// </summary>
		/// <param name="autoCallBack">If set to <c>true</c> auto call back.</param>
		public void resetValue(bool autoCallBack = false){
			setValueByIndex (defaultIndex,autoCallBack);
		}

		public void setValueByIndex(int index,bool autoCallBack = true){
			// An index outside the entries is ignored and leaves the selection unchanged.
			if (KeyValue != null && index >= 0 && index< content.Length) {
				if (autoCallBack) {
					Value = KeyValue [index];
				} else {
					// This writes the backing field directly, so onValueChanged is skipped.
					value = KeyValue [index];
					lbl_default.text = value.Value;
					lbl_now.text = value.Value;
				}
			}
		}

		public void setValueByKey(object key,bool autoCallBack = true){
			// Each stored key's Equals is compared with the given key; when nothing matches, the
			// selection is left alone.
			int index = Array.FindIndex(KeyValue, c=> c.Key.Equals(key));
			if (index < 0)
				return ;
			KeyValuePair<object,string> kv = KeyValue [index];
			if (autoCallBack) {
				Value = kv;
			} else {
				value = kv;
				lbl_default.text = kv.Value;
				lbl_now.text = kv.Value;
			}
		}
		#endregion
		bool clickSwitch = false;
		public void onClickBtn_Switch(){
			clickSwitch = true;
			list.gameObject.SetActive (!list.gameObject.activeSelf);
		}
		
		public void onClickBtn_Item(){
			UIButton btn = UIButton.current;
			// The clicked button sits under its row, so the row's sibling index is the entry's
			// index in KeyValue.
			int index = btn.transform.parent.GetSiblingIndex ();
			Value = KeyValue[index];
		}
	}
}
