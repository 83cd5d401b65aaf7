using UnityEngine;
using System.Collections;
using XLua;

namespace Sky.Privirex
{
[Hotfix]
public class NetworkStatistics : Singleton2Mono<NetworkStatistics>
{
	/// <summary>
	/// 延时探测
	/// </summary>
	public float pingIntervalTime = 1;

	Ping ping;
	/// <summary>
	/// Pings总时间
	/// </summary>
	float pingTotalTime;
	/// <summary>
	/// Pings总次数
	/// </summary>
	int pingCount;
	/// <summary>
	/// 获取Pings平均时间
	/// </summary>
	int pingAverageTime = -1;
	/// <summary>
	/// 获取Pings瞬时时间
	/// </summary>
	int pingInstantTime = -1;
	/// <summary>
	/// 获取Pings瞬时时间
	/// </summary>
	public int PingInstantTime
	{
		get { return pingInstantTime; }
	}
	/// <summary>
	/// 获取Pings平均时间
	/// </summary>
	public int PingAverageTime
	{
		get { return pingAverageTime; }
	}

	bool isStartPing;
    /// <summary>
    /// 判断Ping是否开始
    /// </summary>
    public bool IsPing
    {
        get { return isStartPing; }
    }
	#region Debug or UI
	GUIStyle labelStype;

	#endregion

	void Awake()
	{
		SetInstance (this);

		labelStype = new GUIStyle ();
		labelStype.alignment = TextAnchor.MiddleLeft;
		labelStype.fontSize = 30;
		labelStype.normal.textColor = Color.white;

	}

	void Start()
	{

	}

	/// <summary>
	/// 开始Ping
	/// </summary>
	public void StartPingStatistics()
	{

		// Totals are reset so the average covers only this session; -1 means no result yet.
		isStartPing = true;
		pingTotalTime = 0;
		pingCount = 0;
		pingAverageTime = -1;
		pingInstantTime = -1;

		SendPing ();
	}
	/// <summary>
	/// 停止Ping
	/// </summary>
	public void StopPingStatistics()
	{
		isStartPing = false;
		// Stopping by name only works because the coroutine was started with the string "PingIP".
		StopCoroutine ("PingIP");
	}
	#region 协程
	/// <summary>
	/// 检查IP
	/// </summary>
	/// <returns>The IP.</returns>
	IEnumerator PingIP()
	{
		// Also leaves when stopped, so the last ping is still counted and destroyed even if not
		// finished.
		while (isStartPing && !ping.isDone)
		{
			yield return 0;
		}

		//重复探测运送延时
		pingCount++;
		// Ping.time is -1 when the ping did not finish, and that value also enters the total.
		pingInstantTime = ping.time;

		Debug.Log("time => "+ping.time);
		pingTotalTime += ping.time;
		// Rounded up, so totals of 30 and 31 over 2 pings give an average of 31.
		pingAverageTime = Mathf.CeilToInt(pingTotalTime / pingCount);

		//Kill Ping
		ping.DestroyPing();
		// Each cycle uses a new Ping; the old one is destroyed to free it.
		ping = null;
		if (isStartPing)
		{
			yield return new WaitForSeconds(pingIntervalTime);
			SendPing();
		}

		yield return 0;
	}

	void SendPing()
	{
		try
		{
			// Errors while creating the ping are only logged, which ends the cycle until started
			// again.
			ping = new Ping(NetWorkManager.GetInstance().url);
			Debug.Log("url => " + ping.ip);
			if (isStartPing)
			{
				StartCoroutine("PingIP");
			}
		}
		catch (System.Exception error)
		{
			Debug.Log("Ping error => "+error.Message);
		}
	}
	#endregion

}
}

/// <summary>
/// 单例帮助类（不回收）
/// </summary>
/// <typeparam name="T"></typeparam>
public class Singleton2Mono<T> : MonoBehaviour
{
	/// <summary>
	/// 实例
	/// </summary>
	private static T instance;
	/// <summary>
	/// 获取Singleton类型实例
	/// </summary>
	/// <returns> instance</returns>
	public static T GetInstance()
	{
		return instance;
	}

	/// <summary>
	/// 设置此单例
	/// </summary>
	/// <param name="inst"></param>
	public void SetInstance(T inst)
	{
		Singleton2Mono<T>.instance = inst;
	}
}
