/*
 * Holds a card's id and type, and turns network card lists into these objects in the same order. A
 * list of bare ints becomes cards with id -1, and Sheepobject entries keep their id and type.
 */
using System.Collections.Generic;
using com.melretra.yangyang.protobuf;
using System;
namespace Sky.Privirex
{
	public class sheepCard
	{
		private int _id;
		
		public int Id {
			get {
				return this._id;
			}
			set {
				_id = value;
			}
		}
		
		private int _type;
		public int Type {
			get {
				return this._type;
			}
			set {
				_type = value;
			}
		}
		public sheepCard(int id , int type)
		{
			Id = id;
			Type = type;
		}

		public static List<sheepCard> converTypeToSheepCard(List<int> netCard)
		{
			List<sheepCard> result = new List<sheepCard>();
			
			for (int i = 0; i < netCard.Count; i++)
			{
				// A bare type carries no id, so each card gets -1.
				result.Add(new sheepCard(-1, netCard[i]));
			}
			
			return result;
			
		}

		public static List<sheepCard> converTypeToSheepCard(List<Sheepobject> netCard)
		{
			List<sheepCard> result = new List<sheepCard>();
			
			for (int i = 0; i < netCard.Count; i++)
			{
				result.Add(new sheepCard(netCard[i].id,netCard[i].type));
			}
			
			return result;
			
		}
	}
}
