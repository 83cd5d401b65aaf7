/*
 * Handles two start-screen buttons. One expands or collapses the settings button's children by
 * playing each child's TweenPosition forward or in reverse. The other flips the global sound
 * switch.
 */
using UnityEngine;

namespace Sky.Privirex
{
	public class StartBtnMgr : MonoBehaviour
	{
		private bool isSetBtnOpend;

		private static XLua.__Gen_Hotfix_Delegate1 _c__Hotfix0_ctor;

		private static XLua.__Gen_Hotfix_Delegate1 __Hotfix0_onSetBtnClick;

		private static XLua.__Gen_Hotfix_Delegate1 __Hotfix0_onSwitchSound;

		public StartBtnMgr()
		{
			if (StartBtnMgr._c__Hotfix0_ctor != null)
			{
				StartBtnMgr._c__Hotfix0_ctor(this);
			}
		}

		public void onSetBtnClick()
		{
			if (StartBtnMgr.__Hotfix0_onSetBtnClick != null)
			{
				StartBtnMgr.__Hotfix0_onSetBtnClick(this);
			}
			else
			{
				// UIButton.current is the button whose click is being handled, so this must be
				// called from an NGUI button event; each child needs a TweenPosition or the call
				// throws.
				Transform btn = UIButton.current.transform;
				int length = btn.childCount;
				for (int i = 0; i < length; i++)
				{
					Transform child = btn.GetChild(i);
					TweenPosition tween = child.GetComponent<TweenPosition>();
					if (!this.isSetBtnOpend)
					{
						tween.PlayForward();
					}
					else
					{
						tween.PlayReverse();
					}
				}
				// The flag flips after all tweens start, so the next click plays them the other
				// way.
				this.isSetBtnOpend = !this.isSetBtnOpend;
			}
		}

		public void onSwitchSound()
		{
			if (StartBtnMgr.__Hotfix0_onSwitchSound != null)
			{
				StartBtnMgr.__Hotfix0_onSwitchSound(this);
			}
			else
			{
				// Reads and inverts the shared SoundManager setting in one step.
				bool soundOn = SoundManager.Instance.EnableSound;
				SoundManager.Instance.EnableSound = !soundOn;
			}
		}
	}
}
