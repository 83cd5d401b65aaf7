/*
 * Loads the GameDate tables into a fresh environment and checks that PropHelper returns prop
 * 3011's name, price and price type from them.
 */
using com.melretra.yangyang.protobuf;
using Sky.Privirex;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class PropTests
	{
		[Fact]
		public void PropHelperReadsAPropRecordFromTheTable()
		{
			TestEnv.Fresh();
			SheepJsonDate.setDic(GameLoadResource.TextArrConvertDic(Resources.LoadAll<TextAsset>("GameDate")));

			PropInfo card = PropHelper.Instance.GetProp(3011);

			Assert.Equal("Name card", card.name);
			Assert.Equal(100, card.price.price);
			Assert.Equal(1002, card.price.type);
		}
	}
}
