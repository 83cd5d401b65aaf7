/*
 * Keeps the props on the field in a dictionary keyed by server object id, builds them from
 * ground-prop broadcasts, and routes prop-use and prop-collision broadcasts. AddpropEffectFun has
 * to run before any registerUsePropBDC call, because registration only replaces handlers for types
 * it already holds as keys. A ground prop either levels up an existing PropObject or clones
 * prefabObjProp through newProp. A collision either removes the sheep and fades the prop out
 * through RemoveProp, or hands the event to the PropObject itself; the dictionary entry goes only
 * when the fade ends.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using yangyang.Type;
using com.melretra.yangyang.protobuf;

namespace Sky.Privirex
{
	public class PropObjectManager : MonoBehaviour
	{
		/// <summary>
		/// 道具使用的回调
		/// </summary>
		public delegate bool ReceiveUsePropBDCFun(UsePropBDC msg);
		
		/// <summary>
		/// Cloned by newProp, which stores the clone's PropObject component in dicProp, so the
		/// prefab must carry one.
		/// </summary>
		public GameObject prefabObjProp;

		/// <summary>
		/// 消息中心
		/// </summary>
		public const string EVENT_GETPROP = "EVENT_GETPROP";

		/// <summary>
		/// 单例
		/// </summary>
		private static PropObjectManager instance;

		/// <summary>
		/// 现阶段场上的道具
		/// </summary>
		private Dictionary<int,PropObject> _dicProp = new Dictionary<int, PropObject>();
		public Dictionary<int,PropObject> dicProp
		{ 
			get { return _dicProp; }
			set { _dicProp = value; }
		}

		/// <summary>
		/// 已经注册的道具使用注册类
		/// </summary>
		private Dictionary<PropType, ReceiveUsePropBDCFun> _propEffectFun = new Dictionary<PropType, ReceiveUsePropBDCFun>();
		public Dictionary<PropType, ReceiveUsePropBDCFun> propEffectFun
		{
			get { return _propEffectFun; }
			set { _propEffectFun = value; }
		}
		/// <summary>
		/// 使用道具的通知注册
		/// </summary>
		/// <param name="type"></param>
		/// <param name="fun"></param>
		/// <returns></returns>
		public bool registerUsePropBDC(PropType type,ReceiveUsePropBDCFun fun)
		{
			// Unknown types are refused with false, so a handler can only fill a null slot that
			// AddpropEffectFun created; calling AddpropEffectFun again wipes all handlers.
			if (propEffectFun.ContainsKey(type))
			{
				propEffectFun[type] = fun;
				return true;
			}
			return false;
		}

		/// <summary>
		/// 使用道具的回调过程
		/// $关于道具的使用规则，如果有->就说明这是一个流程，需要有一个完整的流程
		/// </summary>
		/// <param name="commnd">UsePropBDC</param>
		/// <returns></returns>
		public bool receiveUsePropBDC(UsePropBDC commnd)
		{
			// A type with no key or with a null handler is skipped entirely, bag refresh included,
			// yet the method still reports true.
			if (propEffectFun.ContainsKey((PropType)commnd.propType)&&propEffectFun[(PropType)commnd.propType]!=null)
			{
				// Only the first player in MainTeam gets the inventory refresh and a cooldown
				// restart on every bag slot.
				if (commnd.userId == RuntimeGameData.MainTeam [0].playerInfo.userId)
				{
					//刷新道具--------------
					PropManager.Instance.RefeshInGameProp(commnd.leftProps);
					foreach (GameObject propItem in gameManager.GetInstance().PropBag.GetComponent<inGame_prop>().props)
					{
						propItem.transform.FindChild("cd").gameObject.GetComponent<CdlayerCtrl>().CdStart();
					}
				}
				Debuger.Log ("处理道具" + Enum.GetName (typeof(PropType), (PropType)commnd.propType));
				propEffectFun [(PropType)commnd.propType] (commnd);
			}
			return true;
		}

		void Awake()
		{
		}

		/// <summary>
		/// Searches the scene only while the cache is empty or the cached object was destroyed,
		/// since Unity's bool test is false for both; if none is found it logs an error and returns
		/// null.
		/// </summary>
		public static PropObjectManager GetInstance()
		{
			if (!instance)
			{
				instance = FindObjectOfType(typeof(PropObjectManager)) as PropObjectManager;
				if (!instance)
					Debuger.LogError("There needs to be one active gameManager script on a GameObject in your scene");
			}
			return instance;
		}
		/// <summary>
		/// 场地上地道具注册
		/// $轨道道具。1->2->3
		///  |  |  |
		/// 4->5->5...
		/// 1号道具位置（posX传入表示该道具所在的列数）
		/// </summary>
		/// <param name="groundProps"></param>
		/// <param name="userid"></param>
	 	public void creatPropFromGroundProp(List<GroundProp> groundProps,long userid = 0)
		{
			// Example: ids 5, 5 in one list on an empty table create prop 5 on the first pass, and
			// the second pass finds it and calls lvUp with its propType.
			for (int i=0;i<groundProps.Count;++i)
			{
				Debuger.Log ("SetDownPropBDC id = "+groundProps[i].objectId);
				if ( dicProp.ContainsKey(groundProps[i].objectId) )
				{
					dicProp[groundProps[i].objectId].lvUp(groundProps[i].propType);
				}
				else
				{
					Debug.Log ("创建道具"+groundProps[i].objectId);
					PropObject tmp = newProp(groundProps[i].objectId);
					tmp.init(groundProps[i].lineId,groundProps[i].objectId,groundProps[i].posX,groundProps[i].propType,userid);
				}
			}
		}
		/// <summary>
		/// 设置新道具
		/// </summary>
		/// <param name="commnd"></param>
		/// <returns></returns>
		public bool receiveSetDownPropBDC(SetDownPropBDC commnd)
		{
			// No user id is passed, so props set down here are initialised with userid 0.
			creatPropFromGroundProp(commnd.groundProps);
			return true;
		}


		/// <summary>
		/// 吃道具，主动请求。
		/// </summary>
		/// <param name="propId"></param>
		/// <param name="userId"></param>
		/// <param name="sheepid"></param>
		/// <returns></returns>
		public void sendCollisionPropReq(int propId, long userId, int sheepid)
		{
			// Only propId and sheepId go into the request; the actual pickup arrives later as a
			// CollisionPropBDC.
			CollisionPropReq req = new CollisionPropReq();
			req.propId = propId;
			req.sheepId = sheepid;
			NetWorkManager.GetInstance().SendMessage<CollisionPropReq>(req, receiveCollisionPropResp);
		}
		/// <summary>
		/// 吃道具，主动请求ack。
		/// </summary>
		/// <param name="resp"></param>
		/// <returns></returns>
		private bool receiveCollisionPropResp(System.Object resp)
		{
			return true;
		}


		/// <summary>
		/// 收到消耗道具的通知
		/// </summary>
		/// <param name="commnd"></param>
		/// <returns></returns>
		public bool receiveCollisionPropBDC(CollisionPropBDC commnd)
		{
			// The bag is refreshed only when the sheep still exists and belongs to the first
			// MainTeam player.
			if (sheep.getSheep(commnd.sheepId) != null && sheep.getSheep(commnd.sheepId).userId == RuntimeGameData.MainTeam [0].playerInfo.userId)
			{
				//刷新道具--------------
				PropManager.Instance.RefeshInGameProp(commnd.leftProps);
			}
			//处理道具
			if (!dicProp.ContainsKey(commnd.propId))
				return true;
			switch ( dicProp[commnd.propId].type )
			{
			//羊的消除
			case 9001:
				{
					Debug.Log ("消羊" + commnd.sheepId);
					sheep t_sheep = sheep.getSheep (commnd.sheepId);
					if (t_sheep != null)
					{
						if ( !sheepCtrl.RemoveSheep (t_sheep) )
							t_sheep.SheepDestroy();
					}		
					//播放特效
					GameObject t_effect = (GameObject)GameObject.Instantiate(gameManager.GetInstance ().gameObject.GetComponent<EffectMgr>().effect[0]);
					t_effect.transform.parent = PropObjectManager.GetInstance()._dicProp[commnd.propId].gameObject.transform.parent;
					t_effect.transform.localScale = new Vector3(1f, 1f, 1f);
					t_effect.transform.localPosition = PropObjectManager.GetInstance()._dicProp[commnd.propId].gameObject.transform.localPosition;
					t_effect.transform.localPosition += new Vector3(0f, -102f, 0f);
					// The entry stays in dicProp through the 0.5 second fade, so lookups by this
					// id keep succeeding until it ends.
					PropObjectManager.GetInstance().RemoveProp(commnd.propId);

				}
				break;
			default:
				{
					//正常吃道具处理
					dicProp[commnd.propId].getPropBySheep(commnd.sheepId,0,commnd.success,commnd.score,commnd.slotId);
				}
				break;
			}
			return true;
		}

		/// <summary>
		/// 注册道具的使用效果
		/// </summary>
		public void AddpropEffectFun()
		{
			// Clearing first keeps the Add calls from throwing on duplicate keys and resets all
			// eight types to null handlers.
			propEffectFun.Clear();
			propEffectFun.Add(PropType.REFESH_MY_CARD, null);
			propEffectFun.Add(PropType.SPEED_DOUBLE, null);
			propEffectFun.Add(PropType.REFESH_ENEMY_CARD, null);
			propEffectFun.Add(PropType.ADD_WIND, null);
			propEffectFun.Add(PropType.UFO, null);
			propEffectFun.Add(PropType.SCORE_DOUBLE, null);
			propEffectFun.Add(PropType.ADD_ENEMY_CD, null);
			propEffectFun.Add(PropType.PROP_TRAP, null);
			Debuger.Log("注册道具使用");
		}

		void Start()
		{
		}
		/// <summary>
		/// 创建一个新道具
		/// </summary>
		/// <returns>The prop.</returns>
		public PropObject newProp(int id)
		{
			GameObject a=(GameObject)Instantiate(prefabObjProp);
			PropObject p=a.GetComponent<PropObject>();
			// Add throws on an id already present, which is why creatPropFromGroundProp checks
			// ContainsKey before calling here.
			dicProp.Add(id,p);
			return p;
		}
		/// <summary>
		/// 移除道具
		/// </summary>
		/// <param name="id">Identifier.</param>
		public void RemoveProp(int id)
		{
			GameObject obj = dicProp[id].gameObject;
			// The prop rises 0.1 world units while fading to alpha 0, both over 0.5 seconds.
			TweenPosition.Begin(obj, 0.5f, obj.transform.position + new Vector3 (0, 0.1f, 0));
			TweenAlpha tween = TweenAlpha.Begin(obj, 0.5f, 0);
			// The collider goes at once so the fading prop takes part in no further collisions.
			Destroy(obj.GetComponent<BoxCollider2D>());
			EventDelegate.Add (tween.onFinished, ()=>{
				Destroy(obj);
				// The key is removed, so a later ground prop with the same id is created anew.
				dicProp.Remove(id);
			});
		}
	}
}
