/*
 * Tests PropManager against a LoopbackServer by playing both sides of each exchange. Start resets
 * the environment and loads the GameDate tables. Each test then makes a PropManager request, takes
 * the written request with server.Read and answers it with a NotifyProtocol. It pumps frames until
 * a callback or a changed count shows the answer was handled. Assertions read myPropBag, PropsDic,
 * myInGamePropHole and CheckExpire from the shared PropManager.Instance, and the using block
 * disposes the server when each test ends.
 */
using System;
using System.Collections.Generic;
using com.melretra.yangyang.protobuf;
using Sky.Privirex;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class PropManagerTests
	{
		// The tables loaded and the "ctrl" object's NetWorkManager connected to a loopback server.
		static LoopbackServer Start()
		{
			TestEnv.Fresh();
			// Every TextAsset under the GameDate resources folder becomes an entry of the
			// dictionary that SheepJsonDate reads tables from.
			SheepJsonDate.setDic(GameLoadResource.TextArrConvertDic(Resources.LoadAll<TextAsset>("GameDate")));
			return new LoopbackServer(new GameObject("ctrl"));
		}

		// Asks for the bag and answers it with the given props; returns once the answer is in.
		static void LoadBag(LoopbackServer server, PropBagResp bag)
		{
			// The callback only flips this flag, so FramesUntil can tell when PropManager has
			// handled the answer and the bag is in place before LoadBag returns.
			bool answered = false;
			PropManager.Instance.sendPropBagReq(msg => answered = true);
			// Read takes the bag request PropManager just wrote, and Answer replies to that
			// request with the given props.
			server.Answer(server.Read(), new NotifyProtocol { propBagResp = bag });
			LoopbackServer.FramesUntil(() => answered);
		}

		[Fact]
		public void BagAnswerFillsMyPropBagAndTellsTheListeners()
		{
			using (LoopbackServer server = Start())
			{
				// Stays null unless a notification reaches the listener, so the final ConvertAll
				// also fails when the listener was never called.
				List<PropInv> told = null;
				Action<List<PropInv>> listener = changed => told = changed;
				// Registered before the bag loads so that the notification fired by the answer
				// reaches it.
				PropManager.Instance.RegisterUpdateNotify(listener);
				PropBagResp bag = new PropBagResp();
				bag.props.Add(new Prop { id = 5001, num = 3 });
				bag.props.Add(new Prop { id = 5002, num = 1 });
				// Only 5002 is listed as locked, so 5002 comes back with isLock true and 5001 with
				// isLock false.
				bag.lockPropIds.Add(5002);

				LoadBag(server, bag);
				// PropManager.Instance outlives this test, so the listener is removed once it has
				// been told.
				PropManager.Instance.RemoveUpdateNotify(listener);

				Dictionary<int, PropInv> mine = PropManager.Instance.myPropBag;
				Assert.Equal(2, mine.Count);
				Assert.Equal(3, mine[5001].Propnum);
				Assert.False(mine[5001].isLock);
				Assert.Equal(1, mine[5002].Propnum);
				Assert.True(mine[5002].isLock);
				// The ids are told in the order the props were added to the answer: 5001, then
				// 5002.
				Assert.Equal(new[] { 5001, 5002 }, told.ConvertAll(p => p.PropId));
			}
		}

		[Fact]
		public void UsedPropLowersItsCountAndItsSlot()
		{
			using (LoopbackServer server = Start())
			{
				PropBagResp bag = new PropBagResp();
				bag.props.Add(new Prop { id = 5001, num = 3 });
				LoadBag(server, bag);
				// Puts 2 of prop 5001 into in-game slot 0, separate from the bag count of 3.
				PropManager.Instance.RefeshInGameProp(new List<Prop> { new Prop { id = 5001, num = 2 } });

				PropManager.Instance.sendUsePropReq(5001, 0);
				ReqProtocol use = server.Read();
				server.Answer(use, new NotifyProtocol { usePropResp = new UsePropResp() });
				// Waits until the bag count moves off the loaded 3, which happens only after the
				// use answer is handled.
				LoopbackServer.FramesUntil(() => PropManager.Instance.PropsDic[5001].Propnum != 3);

				Assert.Equal(5001, use.usePropReq.propId);
				// One use lowers both counts by one: the bag goes from 3 to 2 and slot 0 from 2 to
				// 1.
				Assert.Equal(2, PropManager.Instance.PropsDic[5001].Propnum);
				Assert.Equal(1, PropManager.Instance.myInGamePropHole[0].propnum);
			}
		}

		[Fact]
		public void CheckExpireCallsAnOwnedTimedPropPastItsDateExpired()
		{
			using (LoopbackServer server = Start())
			{
				bool answered = false;
				PropManager.Instance.sendBuyPropReq(msg => answered = true, new Vector2(6002, 1));
				BuyPropResp bought = new BuyPropResp();
				// The expiry is one hour before now, converted to the int date form. Prop 5001
				// gets no expiry, so it does not count as expired.
				bought.prop.Add(new Prop { id = 6002, num = 1, expireDate = GameUtil.CovertDateTimeInt(GameUtil.GetNowDateTime().AddHours(-1)) });
				bought.prop.Add(new Prop { id = 5001, num = 1 });
				// The buy answer carries both props, and its handling puts 6002 with count 1 into
				// PropsDic.
				server.Answer(server.Read(), new NotifyProtocol { buyPropResp = bought });
				LoopbackServer.FramesUntil(() => answered);

				Assert.Equal(1, PropManager.Instance.PropsDic[6002].Propnum);
				Assert.True(PropManager.Instance.CheckExpire(6002));
				Assert.False(PropManager.Instance.CheckExpire(5001));
			}
		}
	}
}
