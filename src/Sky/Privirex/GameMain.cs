/*
 * Starts up the client: it sets up the memory pool and network, registers the server heartbeat
 * handler for command 208, touches several manager singletons, and then sends a version check. A
 * version response that asks for an update offers to open the returned URL or quit. Any
 * non-success result shows an error whose confirm button quits the game. Each heartbeat is
 * answered at once, and the gap between server and local time is stored in statics for other code
 * to read.
 */
using UnityEngine;
using System.Net.Sockets;
using System;
using System.Net.NetworkInformation;
using com.melretra.yangyang.protobuf;
using com.melretra.server.yangyang.client;

namespace Sky.Privirex
{
public class GameMain : MonoBehaviour
{
	string UpdateUrl = string.Empty;
	public static long lastAliveTime = 0;
	public static long ServerTimeDiff = 0;



	public long _lastAliveTime = 0;
	public long _ServerTimeDiff = 0;
	public long _LocalTime = 0;


	// Use this for initialization
	void Start()
	{

		MemoryPool.Instance.init();

		NetWorkManager.GetInstance();


		MSG_CommndManager.getInstance().registerCommndType(208, typeof(KeepAliveBDC), this.KeepAliveBDC);

		FriendSys.getInstance();


		#region 获取道具列表 
		// The locals are never read; only the Instance access matters here.
		PropManager test = PropManager.Instance;
		#endregion

		#region 获取时装列表
		FashionMgr test1 = FashionMgr.Instance;
		#endregion

		#region 导入表情配置表
		BubbleMgr test2 = BubbleMgr.Instance;
		#endregion

		this.ForceUpdate();

	}

	void ForceUpdate()
	{
		VersionReq req = new VersionReq();
		// Dots are removed and three zeros appended, so version "1.2.3" becomes 123000; the
		// version string may contain only digits and dots or int.Parse throws.
		req.localVersion = int.Parse(Application.version.Replace(".", "") + "000");
		Debuger.Log("localVersion = " + req.localVersion);
		Debuger.Log(" platform =" + Application.platform);
		req.platform = Application.platform.ToString();
		NetWorkManager.GetInstance().SendMessage<VersionReq>(req, this.VersionReponse, false);
	}

	bool VersionReponse(object resp)
	{
		NotifyProtocol notifyPro = resp as NotifyProtocol;

		int result = notifyPro.result;
		// Always returns true, whatever the result code.
		switch (result)
		{
			case ProtocolConsts_Fields.SUCCESS:
				if (notifyPro.versionResp.bUpdate)
				{
					UpdateUrl = notifyPro.versionResp.url;
					ShowUpdateTip();
				}
				Debuger.Log("version:" + notifyPro.versionResp.netVersion + "  bUpdate" + notifyPro.versionResp.bUpdate + "   url" + notifyPro.versionResp.url);
				break;

			default:
				Debuger.LogError(notifyPro.result);
				Debuger.LogError(notifyPro.msg);
				PopupTip.Show(IView.Root, "错误：" + notifyPro.result, notifyPro.msg, "确定", null, ExitGame, null, false, null);

				break;
		}

		return true;
	}

	void ShowUpdateTip()
	{
		PopupTip.Show(IView.Root, "更新", "客户端需要更新", "确定", "取消", () =>
		{
			Application.OpenURL(UpdateUrl);
		}, ExitGame, false, null);

	}


	void ExitGame()
	{
		Application.Quit();
	}

	/// <summary>
	/// 游戏Logic服务心跳
	/// </summary>
	bool KeepAliveBDC(NotifyProtocol notifyPro)
	{
		NetWorkManager.GetInstance().SendMessage<KeepAliveReq>(null, null, false);

		lastAliveTime = notifyPro.keepAliveBDC.systemTime;

        // Positive means the server is ahead: server time 1000500 against local 1000000 gives 500.
        ServerTimeDiff = lastAliveTime - GameUtil.getLocalUtcTime();

		// The instance fields copy the statics so the values show up on this component.
		_lastAliveTime = lastAliveTime;
		_ServerTimeDiff = ServerTimeDiff;
		_LocalTime = GameUtil.getLocalUtcTime();



		return true;
	}


	// Update is called once per frame
	void Update()
	{

	}


}
}
