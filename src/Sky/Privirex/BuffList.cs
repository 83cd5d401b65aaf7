/*
 * Keeps a list of BUFFType values that callers can query, add to or remove from. AddBuff skips
 * values that are already present, so values added through it stay unique.
 */
using System;
using System.Collections.Generic;
using XLua;
using Sky.Privirex;


namespace Sky.Privirex
{
	public class BuffList
	{
		public const string EVENT_ADDBUFF = "EVENT_ADDBUFF";
		public const string EVENT_REMOVEBUFF = "EVENT_REMOVEBUFF";

		private List<BUFFType> _buffType;

		public BuffList()
		{
			_buffType = new List<BUFFType>();
		}
		/// <summary>
		/// This constructor copies the given values as they are, duplicates included. ReMoveBuff
		/// then removes only one occurrence per argument.
		/// </summary>
		public BuffList(params BUFFType[] temp)
		{
			_buffType = new List<BUFFType>();
			buffType.AddRange(temp);
		}

		public bool IsBuff(BUFFType temp)
		{
			return buffType.Contains(temp);
		}

		public List<BUFFType> buffType
		{
			get
			{
				return _buffType;
			}
		}

		public void AddBuff(params BUFFType[] temp)
		{
			for (int i = 0; i < temp.Length; i++)
			{
				if (buffType.Contains(temp[i]))
					continue;
				buffType.Add(temp[i]);
			}
		}
		public void ReMoveBuff(params BUFFType[] temp)
		{
			for (int i = 0; i < temp.Length; i++)
			{
				buffType.Remove(temp[i]);
			}
		}
	}
}
