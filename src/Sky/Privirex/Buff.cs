/*
 * Holds one buff record: the owning user id, its BUFFType and a list id, all set by the
 * constructor and writable afterwards through plain properties.
 */
using System;
using XLua;
using Sky.Privirex;
namespace Sky.Privirex
{
	public class Buff
	{
		private long _userId;
		private int _listId;
		private BUFFType _type;

		public Buff(long userId, BUFFType type, int listId)
		{
			UserId = userId;
			Type = type;
			ListId=listId;
		}

		public int ListId
		{
			get
			{
				return this._listId;
			}
			set
			{
				this._listId = value;
			}
		}

		public long UserId
		{
			get
			{
				return this._userId;
			}
			set
			{
				this._userId = value;
			}
		}

		public BUFFType Type
		{
			get
			{
				return this._type;
			}
			set
			{
				this._type = value;
			}
		}
	}
}
