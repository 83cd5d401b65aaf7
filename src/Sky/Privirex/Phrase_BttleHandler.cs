/*
 * Drives a slide-out phrase panel used during battle, where a tween opens and closes it and, while
 * it is open, Update closes it after five idle seconds unless a scroll or a tap resets the count.
 * Tapping a phrase sends it through PhraseMgr and starts a five-second send cooldown. PhraseMgr
 * notifications come back to TalkResp and TalkBDC: failures pop up the server message, and
 * broadcast lines appear in the own or opponent bubble, which fades out after bubble_countSec
 * seconds. Awake must run before Enter, since it caches the child widgets, fills the phrase grid
 * and registers the notifications that OnDestroy removes.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using com.melretra.yangyang.protobuf;
using com.melretra.server.yangyang.client;

namespace Sky.Privirex
{
	public class Phrase_BttleHandler : IView
	{
		/// <summary>
		/// Assigned by the constructor, so it refers to the most recently constructed handler.
		/// </summary>
		public static Phrase_BttleHandler Instance;
		public TextAdapter self;
		public TextAdapter opp;
		public float bubbleDuration = 0.5f;
		public float bubble_countSec = 3;

		/// <summary>
		/// The cycle is closeed, opening, opened, closing and back, set by Show and Out and by
		/// their tween-finish callbacks.
		/// </summary>
		enum phraseStatus {
			opening,
			opened,
			closing,
			closeed,
		}
		UIGrid grid;
		UISprite arrow;
		UIScrollView scroll;
		phraseStatus curStatus;
		/// <summary>
		/// Seconds left before each bubble fades, keyed by the self and opp adapters.
		/// </summary>
		Dictionary<TextAdapter,float> Dic_countSec;
		/// <summary>
		/// Idle seconds left before auto-close, counted down only while the panel is opened.
		/// </summary>
		int countSec = 5;
		float lastTime;
		/// <summary>
		/// Seconds left before another phrase may be sent; zero means sending is allowed.
		/// </summary>
		float TalkCD;

		private Phrase_BttleHandler(){
			Instance = this;
		}

		PhraseMgr mgr {
			get { return PhraseMgr.Instance; }
		}

		protected override void Awake(){
			base.Awake ();
			scroll = transform.Find ("content/Scroll View").GetComponent<UIScrollView>();
			grid = transform.Find ("content/Scroll View/grid").GetComponent<UIGrid>();
			arrow = transform.Find ("content/btn_handler/arrow").GetComponent<UISprite>();
			curStatus = phraseStatus.closeed;
			RegisterNotify ();
			onInitPhraseItem ();
			// The delay makes DelayToAdapter read the panel's position after Awake has finished
			// rather than during it.
			Invoke ("DelayToAdapter", 0.04f);

			scroll.onMomentumMove = onScrollDraged;
			Dic_countSec = new Dictionary<TextAdapter, float> (){{self, bubble_countSec}, {opp, bubble_countSec}}; 
		}

		void DelayToAdapter(){
			TweenPosition tp = tween as TweenPosition;
			if (tp != null) {
				// Keeps the tween's travel but re-anchors it at the current position; e.g. from
				// (0,0,0) and to (-300,0,0) give offset (300,0,0), so a panel at (50,0,0) tweens
				// to (-250,0,0).
				Vector3 offset = tp.@from - tp.to;
				tp.from = tp.gameObject.transform.localPosition;
				tp.to = tp.gameObject.transform.localPosition - offset;
			}
		}

		protected override void Update(){
			// lastTime is not reset on opening, so the first tick can land on the first opened
			// frame; five ticks later Exit runs and the count returns to 5.
			if (curStatus == phraseStatus.opened && Time.time - lastTime >= 1f) {
				lastTime = Time.time;
				countSec--;
				if (countSec <= 0) {
					Exit ();
					countSec = 5;
				}
			}
		}

		protected override void OnDestroy ()
		{
			base.OnDestroy ();
			RemoveNotify ();
		}

		public override void Enter(){
			scroll.gameObject.SetActive (true);
			Show ();
		}
		
		public override void Exit(){
			Out ();
		}

		public override void Show ()
		{
			curStatus = phraseStatus.opening;
			// Clearing first stops the other direction's finish callback from firing and setting
			// the wrong status.
			tween.onFinished.Clear ();
			tween.onFinished.Add (new EventDelegate (delegate() {
				curStatus = phraseStatus.opened;
				Vector3 arrow_scale = arrow.transform.localScale;
				arrow_scale.x = -1f;
				arrow.transform.localScale = arrow_scale;
			}));
			tween.PlayForward ();
		}

		public override void Out(){
			curStatus = phraseStatus.closing;
			tween.onFinished.Clear ();
			tween.onFinished.Add (new EventDelegate (delegate() {
				curStatus = phraseStatus.closeed;
				Vector3 arrow_scale = arrow.transform.localScale;
				arrow_scale.x = 1f;
				arrow.transform.localScale = arrow_scale;
				// The scroll view is hidden only once the closing tween ends; Enter re-enables it
				// before playing forward.
				scroll.gameObject.SetActive(false);
			}));
			tween.PlayReverse ();
		}

		void RegisterNotify(){
			mgr.RegisterForNotify (IMgr.MgrNotify.PhraseMgr_talk, TalkResp);
			mgr.RegisterForNotify (IMgr.MgrNotify.PhraseMgr_oppTalkBDC, TalkBDC);
		}

		void RemoveNotify(){
			mgr.RemoveNotify (IMgr.MgrNotify.PhraseMgr_talk, TalkResp);
			mgr.RemoveNotify (IMgr.MgrNotify.PhraseMgr_oppTalkBDC, TalkBDC);
		}

		public void onInitPhraseItem(){
			// Child 0 is the template; existing children are reused by index, extra ones are
			// cloned from it, and backgrounds alternate phrase_bubble1 and phrase_bubble2 by index
			// parity.
			GameObject templateGo = grid.transform.GetChild (0).gameObject;
			int phraseCount = mgr.phraseConfig.phrases.Count;
			templateGo.SetActive (phraseCount > 0);
			for (int i = 0; i < phraseCount; i++) {
				GameObject go;
				if (i >= grid.transform.childCount) {
					go = NGUITools.AddChild(grid.gameObject,templateGo);
				}else {
					go = grid.transform.GetChild(i).gameObject;
				}
				PhraseMgr.PhraseItemInfo info = mgr.phraseConfig.phrases[i];
				go.transform.Find ("lbl_name").GetComponent<UILabel>().text = info.phraseName;
				go.transform.Find ("bg").GetComponent<UIButton>().normalSprite = "phrase_bubble" + (i % 2 + 1);
			}
		}

		void TalkResp(object notify){
			NotifyProtocol pro = notify as NotifyProtocol;
			if (pro.result == ProtocolConsts_Fields.SUCCESS) {
				Debug.Log ("Send Phrase Success");
			} else {
				PopupTips(string.Empty, pro.msg, "确定", null, null, null);
			}
		}

		void TalkBDC(object notify){
			Debug.Log ("TalkBDC");
			NotifyProtocol pro = notify as NotifyProtocol;
			if (pro.result == ProtocolConsts_Fields.SUCCESS) {
				SendChatMsgBDC package = pro.sendChatMsgBDC;
				string chatStr = package.msg.text;
				long userId = package.msg.userid;
				// Lines sent by the local user go to the self bubble, all others to opp.
				if (userId == NetworkGameData.Users.userId) {
					ShowChatBubble(self, chatStr);
				}else {
					ShowChatBubble(opp, chatStr);
				}
			}else {
				PopupTips(string.Empty, pro.msg, "确定", null, null, null);
			}
		}

		void ShowChatBubble(TextAdapter bubble, string content){
			Debug.Log ("ShowChatBubble "+content);
			bubble.SetValue (content);
			TweenAlpha.Begin (bubble.gameObject, bubbleDuration, 1f);
			// Each message restores the full count before a countdown coroutine is started on that
			// bubble.
			Dic_countSec [bubble] = bubble_countSec;
			StartCoroutine (HideChatDelay(bubble));
		}

		IEnumerator HideChatDelay(TextAdapter bubble){
			while (true) {
				yield return new WaitForSeconds (1f);
				// Starting at 3, the count goes 2, 1, 0, so the fade-out begins after the third
				// one-second wait.
				if (--Dic_countSec [bubble] <= 0) {
					TweenAlpha.Begin (bubble.gameObject, bubbleDuration, 0f);
					yield break;
				}
			}
		}

		#region Event

		public void onScrollDraged(){
			Debug.Log ("ON sPRING");
			countSec = 5;
		}

		public void onClickTalk(){
			countSec = 5;
			if (TalkCD > 0f) {
				FlyLblCtrl.Show(TalkCD + "秒后可发言", IView.Root);
				return;
			}
			// The button's parent is a grid item, and its sibling index matches the phrase index
			// used when the grid was filled.
			int index = UIButton.current.transform.parent.GetSiblingIndex();
			mgr.TalkReq (mgr.phraseConfig.phrases [index].phraseName);
			TalkCD = 5f;
			StartCoroutine (TalkCDCount ());
		}

		IEnumerator TalkCDCount(){
			// The wait comes before the decrement, so from 5 the loop runs five seconds and leaves
			// TalkCD at 0.
			do {
				yield return new WaitForSeconds(1f);
			} while (--TalkCD > 0f);
		}

		/// <summary>
		/// 真正的处理启动器
		/// </summary>
		public void onClickHandler(){

			if(replay.GetInstance().isreplay){    //回放屏蔽指令

				return; 
			}

			// Clicks during opening or closing do nothing, so a running tween is never
			// interrupted.
			if (curStatus == phraseStatus.opened) {
				Exit ();
			} else if (curStatus == phraseStatus.closeed) {
				Enter ();
			}
		}

		#endregion
	}
}
