/*
 * Drives the share-reward screen. On Enter it hooks three ShareMsg callbacks, draws the share URL
 * as a QR texture, then asks for reward info. Each info reply or server refresh ends in
 * RefreshScene, which picks yesterday's or today's figures and sets the bars, marker positions,
 * total label, take button and ShareMsg's red-point flag. Taking a reward sends the
 * yesterday/today choice; the reply shows a diamond award tip and asks for info again. The static
 * ScreenshotShare captures the screen and opens a share with it, and needs no instance.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ZXing;
using ZXing.Common;
using com.melretra.yangyang.protobuf;
using com.melretra.server.yangyang.pub.util.consts;

namespace Sky.Privirex
{
    public class ShareHandler : IView
    {
        /// <summary>
        /// 二维码纹理对象
        /// </summary>
        private Texture2D encoded;
        public UITexture qrLable;
        public UISprite TotalUpLable;
        public UISprite CurUpLable;
        public UILabel TotalLable;
        public GameObject TodayTitle;
        public GameObject YesterdayTitle;
        public GameObject totleLable;
        public GameObject curLable;
        public UIButton takeButton;
        /// <summary>
        /// Last reward info received; stays null until the first reply, and RefreshScene does
        /// nothing while it is null.
        /// </summary>
        GetShareRewardInfoResp ShareInfo;

        public static readonly string PrefabName = "Share";

        private static ShareHandler bas;

        public static ShareHandler Instance
        {
            get
            {
                return bas;
            }
            private set
            {
                bas = value;
            }
        }

        ShareMsg shareMsg;
        /// <summary>
        /// Caches the ShareMsg singleton and registers this object as Instance, so the latest
        /// constructed handler is the one Instance returns.
        /// </summary>
        private ShareHandler()
        {
            shareMsg = ShareMsg.Instance;
            Instance = this;
        }

        public override void Enter()
        {
            base.Awake();
            this.gameObject.SetActive(true);
            initShare();
            Show();
        }
        public override void Exit()
        {
            Out();
        }

        /// <summary>
        /// Callbacks are assigned before the request goes out, so the reply to
        /// getShareRewardInfoReq reaches getShareInfoSuccess.
        /// </summary>
        private void initShare()
        {
            shareMsg.getShareInfo = getShareInfoSuccess;
            shareMsg.takeShare = TakeShareSuccess;
            shareMsg.refreshBDC = ShareRewardInfoRefreshSuccess;
            ShowQR();
            shareMsg.getShareRewardInfoReq();
        }
        void getShareInfoSuccess(GetShareRewardInfoResp shareInfo)
        {
            ShareInfo = shareInfo;
            RefreshScene();
        }
        void TakeShareSuccess(TakeShareRewardResp shareInfo)
        {
            // Shows the taken amount as diamonds, then asks for info again so the bars and button
            // reflect the claim.
            getAwardsTip_View.ShowGetAwardsTip_View(new awards_Prop[] { new awards_Prop() { propId = Consts_Fields.DIAMOND, count = shareInfo.takeCount } });
            shareMsg.getShareRewardInfoReq();
            // The stored flag is reset to 0 on every take; only when it was 1 is the main menu's
            // share red point hidden, and only if MainMenu exists in the scene.
            int shareRedPoint = PlayerPrefsManager.getVal<int>("shareRedPoint", 0);
            PlayerPrefsManager.setVal("shareRedPoint", 0);
            if (shareRedPoint == 1)
            {
                GameObject MainMenu;
                MainMenu = GameObject.Find("MainMenu");
                if (MainMenu != null)
                {
                    MainMenu.transform.Find("Left/Menu/menu_share").GetComponent<IMenu>().HideRedPoint();
                }
            }
        }

        /// <summary>
        /// A server push carries no data used here; it just triggers a fresh info request.
        /// </summary>
        public void ShareRewardInfoRefreshSuccess(ShareRewardInfoRefreshBDC BDC)
        {
            shareMsg.getShareRewardInfoReq();
        }


        void RefreshScene()
        {
            // Cleared first, so a null ShareInfo leaves the red point off; it is set again only
            // when something can be taken.
            ShareMsg.Instance.isRedPoint = false;
            if (ShareInfo == null)
            {
                return;
            }
            int total;
            int fill;
            // Yesterday's figures win whenever any of yesterday's reward remains; otherwise
            // today's are shown.
            if (ShareInfo.yesterdayRemain != 0)
            {
                TodayTitle.SetActive(false);
                YesterdayTitle.SetActive(true);
                total = ShareInfo.yesterdayTotal;
                fill = ShareInfo.yesterdayRemain;
            }
            else
            {
                TodayTitle.SetActive(true);
                YesterdayTitle.SetActive(false);
                total = ShareInfo.todayTotal;
                fill = ShareInfo.todayRemain;
            }
            // Every fifth unit adds a long step (0.07 fill, 56 px) on top of the per-unit short
            // steps (0.0253, 19.2 px). Example total=12, fill=4: curL=2, so
            // TotalUpLable=0.144+0.14+10*0.0253=0.537 and the total marker x=-253+112+192=51; the
            // used part is 8, totalL=1, so CurUpLable=0.144+0.07+7*0.0253≈0.391 and
            // x=-253+56+134.4=-62.6.
            int curL = (total / 5);
            TotalUpLable.fillAmount = 0.144f + curL * 0.07f + (total - curL) * 0.0253f;
            int totalL = ((total - fill) / 5);
            CurUpLable.fillAmount = 0.144f + totalL * 0.07f + (total - fill - totalL) * 0.0253f;
            totleLable.transform.localPosition = new Vector3(-253f + (curL * 56f + (total - curL) * 19.2f), totleLable.transform.localPosition.y, totleLable.transform.localPosition.z);
            curLable.transform.localPosition = new Vector3(-253f + (totalL * 56f + (total - fill - totalL) * 19.2f), curLable.transform.localPosition.y, curLable.transform.localPosition.z);
            TotalLable.text = ShareInfo.totalTaken.ToString();
            // Equivalent to fill != 0: the button is live only while some reward remains.
            takeButton.isEnabled = (total != total - fill);
            if (takeButton.isEnabled)
            {
                ShareMsg.Instance.isRedPoint = true;
            }
        }

        void ShowQR()
        {
            // The bit matrix is requested at 512x512, the same as the texture, so every module
            // maps to one pixel; both loops use Width because the size is square.
            encoded = new Texture2D(512, 512);
            string text = NetworkGameData.shareUrl;
            //MultiFormatWriter 该类是根据输入参数生成图片
            BitMatrix bitMatrix;
            Dictionary<EncodeHintType, System.Object> hints =
                new Dictionary<EncodeHintType, System.Object>();
            hints.Add(EncodeHintType.CHARACTER_SET, "UTF-8");
            bitMatrix = new MultiFormatWriter().encode(text, BarcodeFormat.QR_CODE, 512, 512, hints);
            int width = bitMatrix.Width;
            for (int i = 0, length = bitMatrix.Width; i < length; i++)
            {
                for (int j = 0; j < width; j++)
                {
                    if (bitMatrix[i, j])
                    {
                        // SetPixel only stages the colour; Apply below uploads the whole texture
                        // at once.
                        encoded.SetPixel(j, i, Color.black);
                    }
                    else
                    {
                        encoded.SetPixel(j, i, Color.white);
                    }
                }
            }
            encoded.Apply();
            qrLable.mainTexture = encoded;
        }

        public void clickShareButton()
        {
            ScreenshotShare(localization.getValue(24), NetworkGameData.shareUrl);
        }

        /// <summary>
        /// The visible title, set by RefreshScene, picks the day sent: 1 for yesterday, 2 for
        /// today.
        /// </summary>
        public void ClickTake()
        {
            int yestert = 0;
            if (YesterdayTitle.activeSelf)
                yestert = 1;
            else
                yestert = 2;
            shareMsg.TakeShareRewardReq(yestert);
        }
        public void onClickExit()
        {
            this.BackView();
        }

        /// <summary>
        /// Lazily filled with Share and reused as the default callback for later ScreenshotShare
        /// calls.
        /// </summary>
        static Social.ShareDelegate ScreenshotShareDelegate = null;
        /// <summary>
        /// share function
        /// </summary>
        /// <param name="platform">Platform.</param>
        /// <param name="stCode">State code.</param>
        /// <param name="errorMsg">Error message.</param>
        private static void Share(Platform platform, int stCode, string errorMsg)
        {
            if (stCode == 200)
            {
                Debug.Log("直接分享");
            }
            else
            {
                Debug.Log("fail" + errorMsg);
            }
        }

        public static void ScreenshotShare(string text,string url = null,Social.ShareDelegate sharecallback = null)
        {
            Debuger.Log("ScreenshotShare text = " + text+ "url= " + url);
            // The share is recorded with the server whenever a URL is given, even when the debug
            // flag below then skips the actual share.
            if(url != null)
            {
                ShareMsg.Instance.sendRecordShareReq();
            }

            if (Option.ThirdLoginDebug == true)
                return;

            if (sharecallback == null)
            {
                if (ScreenshotShareDelegate == null)
                {
                    ScreenshotShareDelegate = Share;
                }
                sharecallback = ScreenshotShareDelegate;
                
            }
            // The same file name is appended to persistentDataPath to build the image path passed
            // to the share call.
            Application.CaptureScreenshot("Sceenshot.png");
            Platform[] platform ={Platform.WEIXIN,Platform.WEIXIN_CIRCLE };

            Social.OpenShareWithImagePath(platform,text, Application.persistentDataPath + "/Sceenshot.png", "羊羊大作战",url, sharecallback);


        }

    }
}
