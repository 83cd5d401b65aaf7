/*
 * Shows and hides a network loading overlay singleton. SetActive turns the object on but delays
 * the spinner icon by half a real-time second; Update runs that delayed call. While the object is
 * enabled, Update also shifts a four-shade color trail around the icon's child sprites every
 * animSpeed unscaled seconds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using QFramework;
using UnityEngine;
namespace Sky.Privirex
{
	[XLua.Hotfix]
	public class NetLoadingHandler : IView
	{
		private static NetLoadingHandler instance;
		public static readonly string PrefabName = "NetLoading";
		public static NetLoadingHandler Instance
		{

			get{ if ( instance == null )
					instance = InitInstance<NetLoadingHandler>( PrefabName); return instance; }
		}

		private Action InvokeCall;
		private float InvokeTime;
		private float LoadingAnimTime;
		private bool LoadingAnimCall;
		public float delay = 0.5f;
		private UISprite[] icons;
		public float animSpeed = 0.3f;
		public int curIndex;
		public Color[] col;
		bool showIcon;
		public bool ShowIcon{ get{ return showIcon; } private set{ showIcon = value; } }
		GameObject icon_obj;
		// Use this for initialization
		protected override void Awake ()
		{
			base.Awake ();
			icon_obj = this.transform.Find ("content/icon").gameObject;
			// Four shades from white to dark gray. col[0] goes on the current sprite and the
			// darker shades go on the sprites behind it.
			col = new Color[] {
				new Color (255f / 255f, 255f / 255f, 255f / 255f),
				new Color (196 / 255f, 196 / 255f, 196 / 255f),
				new Color (154 / 255f, 154 / 255f, 154 / 255f),
				new Color (107 / 255f, 107 / 255f, 107 / 255f),
			};
			CacheIcons ();
		}

		override protected void OnEnable()
		{
			base.OnEnable ();
			// OnEnable and OnDisable switch the color cycle on and off. LoadingAnimTime is not
			// reset, so the timing picks up where it stopped.
			LoadingAnimCall = true;
		
		}

		override protected void OnDisable()
		{
			base.OnDisable ();
			LoadingAnimCall = false;
		}
		void CacheIcons()
		{
			icons = new UISprite[icon_obj.transform.childCount];
			for (int i = 0, max = icons.Length; i < max; i++) {
				icons [i] = icon_obj.transform.GetChild (i).GetComponent<UISprite> ();
			}
		}

		IEnumerator LoadingAnim()
		{
			while (true) {
				yield return new WaitForSeconds (animSpeed);
				for (int i = 0, max = col.Length; i < max; i++) {
					int index = ((curIndex - i) + icons.Length) % icons.Length;
					icons [index].color = col [i];
				}

				curIndex = ((curIndex + 1)%icons.Length+icons.Length)%icons.Length;
			}
		}


		public override	void Enter (){
		}
		public override void Exit (){
		}
		public	static void Show()
		{
			if(Instance != null){
				Instance.ShowIcon = true;
				Instance.SetActive (true);
			}
		}
		void Update()
		{
			if (InvokeCall != null) {
				// Uses real time, so the half-second delay is not affected by Time.timeScale.
				if (Time.realtimeSinceStartup - InvokeTime > 0.5f) {
					InvokeCall ();
					InvokeCall = null;
					InvokeTime = 0;
				}
			}

			if(LoadingAnimCall){
				LoadingAnimTime +=Time.unscaledDeltaTime;
				if (LoadingAnimTime > animSpeed) {
					LoadingAnimTime = 0;
					for (int i = 0, max = col.Length; i < max; i++) {
						// Adding icons.Length keeps the index non-negative. With 8 icons, curIndex
						// 1 and i 2, the index is (1 - 2 + 8) % 8 = 7.
						int index = ((curIndex - i) + icons.Length) % icons.Length;
						icons [index].color = col [i];
					}
					// Moves forward one and wraps, so 7 becomes 0 with 8 icons.
					curIndex = ((curIndex + 1)%icons.Length+icons.Length)%icons.Length;
				}
			}
				
		
		}

		void ActiveLoadingIcon()
		{
			// The ShowIcon check stops the icon from appearing if the overlay was hidden before
			// the delay ran.
			if(ShowIcon)
			icon_obj.SetActive (true);
		}
		public	static void Out()
		{
			if(Instance != null){
				Instance.ShowIcon = false;
				Instance.SetActive (false);
			}
		}
		public override void SetActive(bool active)
		{
			base.gameObject.SetActive (active);
			ShowIcon = active;
			if (ShowIcon) {
				InvokeCall = ActiveLoadingIcon;
				InvokeTime = Time.realtimeSinceStartup;
			} else {
				// Hides the icon right away and cancels the pending call, so the next show starts
				// without the icon until the delay passes again.
				icon_obj.SetActive (false);
				InvokeCall = null;
			}
		}
	}
}
