/*
 * Builds the scene PopupTip.Show needs: a MainCamera-tagged camera under UI Root and a MemoryPool.
 * It then checks that Show writes its four texts and that a confirm tap runs the handler and
 * destroys the tip.
 */
using Sky.Privirex;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class PopupTipTests
	{
		[Fact]
		public void ShowFillsTheLabelsAndConfirmTapRunsTheHandler()
		{
			TestEnv.Fresh();
			GameObject camera = new GameObject("Camera");
			camera.tag = "MainCamera";
			camera.AddComponent<Camera>();
			camera.transform.SetParent(new GameObject("UI Root").transform);
			new GameObject("MemoryPool").AddComponent<MemoryPool>();
			TestEnv.Frames(1);
			bool confirmed = false;

			PopupTip tip = PopupTip.Show(IView.Root, "Notice", "Download the new data?", "Go", "Quit", () => confirmed = true);

			Assert.Equal("Notice", tip.transform.Find("Content/lbl_title").GetComponent<UILabel>().text);
			Assert.Equal("Download the new data?", tip.transform.Find("Content/lbl_content").GetComponent<UILabel>().text);
			Assert.Equal("Go", tip.transform.Find("btn_confirm/Label").GetComponent<UILabel>().text);
			Assert.Equal("Quit", tip.transform.Find("btn_cancel/Label").GetComponent<UILabel>().text);
			UICamera.Click(tip.transform.Find("btn_confirm").gameObject);
			TestEnv.Frames(1);
			Assert.True(confirmed);
			// Unity's == reports a destroyed component as null, so this checks that the tip was
			// destroyed.
			Assert.True(tip == null);
		}
	}
}
