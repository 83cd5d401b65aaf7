/*
 * Records incoming notify commands in a list and plays them back through NetWorkManager's
 * Msg_commndBDC reader. A single scene instance is reached through GetInstance. writeRecording
 * appends commands while isreplay is false. The bool overload of readRecording sorts the list by
 * each command's sequence value and plays the first entry; the parameterless overload then plays
 * the rest from index 1 in that sorted order. endReplay and cleanRecording empty the list and
 * reset isreplay so a new recording can start.
 */
namespace Sky.Privirex
{
	/// <summary>
	/// replay
	/// </summary>
	public class replay : UnityEngine.MonoBehaviour
	{
		/// 实例
		static replay instance;
		/// 记录指令的list
		System.Collections.Generic.List<System.Object> commndlist = new System.Collections.Generic.List<System.Object>();
		/// 是否回放
		bool _isreplay;
		public bool isreplay
		{
			get
			{
				return this._isreplay;
			}

			set
			{
				this._isreplay = value;
			}
		}

		/// <summary>
		/// 得到实例
		/// </summary>
		/// <returns></returns>
		public static replay GetInstance()
		{
			//检查实例的全局变量是否被填充，没有则重新获取 并输出错误信息
			if (!instance)
			{
				// Falls back to a scene search when Start has not yet stored the instance; if none
				// is found, an error is logged and null is returned.
				instance = UnityEngine.Object.FindObjectOfType(typeof(replay)) as replay;
				if (!instance)
				{
					UnityEngine.Debug.LogError("There needs to be one active replay script on a GameObject in your scene");
				}
			}
			return instance;
		}

		/// <summary>
		/// 记录指令
		/// </summary>
		/// <param name="commnd"></param>
		public void writeRecording(System.Object commnd)
		{
			// While replaying, incoming commands are not recorded, so the list stays fixed during
			// playback.
			if (isreplay) return;
			commndlist.Add(commnd);
		}

		/// <summary>
		/// 回放单条指令
		/// </summary>
		/// <param name="bRESOURCSE_LOAD_BDC"></param>
		public void readRecording(bool bRESOURCSE_LOAD_BDC)
		{
			// Sort key: the protocolId picks the expected payload type from MSG_CommndManager's
			// commndType. The first property of that type on the protocol is read, and its
			// sequence property is cast to int. A command with no matching property keeps key 0.
			// Keys 3 and 5 compare as -1, so the lower sequence plays first.
			commndlist.Sort(
				  (left, right) =>
				  {
					  int l = 0, r = 0;
					  //左元素的顺序 left.protocolId
					  com.melretra.yangyang.protobuf.NotifyProtocol lel = left as com.melretra.yangyang.protobuf.NotifyProtocol;
					  com.melretra.yangyang.protobuf.NotifyProtocol ril = right as com.melretra.yangyang.protobuf.NotifyProtocol;
					  var leftType = MSG_CommndManager.getInstance().commndType[lel.protocolId];
					  var lefts = lel.GetType().GetProperties();
					  for (int i = 0; i < lefts.Length; i++)
					  {
						  if (leftType == lefts[i].PropertyType)
						  {
							  l = (int)lefts[i].GetValue(lel, null).GetType().GetProperty("sequence").GetValue(lefts[i].GetValue(lel, null), null);
							  break;
						  }
					  }
					  //右元素的顺序 right.protocolId
					  var rightType = MSG_CommndManager.getInstance().commndType[ril.protocolId];
					  var rights = ril.GetType().GetProperties();
					  for (int i = 0; i < rights.Length; i++)
					  {
						  if (rightType == rights[i].PropertyType)
						  {
							  r = (int)rights[i].GetValue(ril, null).GetType().GetProperty("sequence").GetValue(rights[i].GetValue(ril, null), null);
							  break;
						  }
					  }
					  if (l > r)
					  {
						  return 1;
					  }
					  else if (l == r)
					  {
						  return 0;
					  }
					  else if (l < r)
					  {
						  return -1;
					  }
					  return 0;
				  });
			// Expects at least one recorded command.
			NetWorkManager.GetInstance().Msg_commndBDC.read(commndlist[0] as com.melretra.yangyang.protobuf.NotifyProtocol);
		}

		/// <summary>
		/// 回放指令
		/// </summary>
		public void readRecording()
		{
			UnityEngine.Debug.LogWarning("replay");
			// Starts at 1 because entry 0 was already played by the bool overload, which also did
			// the sort this loop relies on.
			for (int i = 1; i < commndlist.Count; i++)
			{
				NetWorkManager.GetInstance().Msg_commndBDC.read(commndlist[i] as com.melretra.yangyang.protobuf.NotifyProtocol);
			}
		}

		/// <summary>
		/// 清楚指令
		/// </summary>
		public void cleanRecording()
		{
			commndlist.Clear();
			isreplay = false;
		}

		private void Start()
		{
			instance = this;
			isreplay = false;
		}

		private void Update()
		{

		}

		public void endReplay()
		{
			// Moves the game state machine to Over before clearing; cleanRecording also sets
			// isreplay back to false.
			gameManager.GetInstance().Fsm.ChangeState(GameStates.Over);
			GetInstance().cleanRecording();
			ViewManager.BackView();
		}
	}
}
