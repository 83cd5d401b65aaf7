/*
 * Keeps a table from integer id to a NetWorkManager.ReceiveFun handler: registerReceiveFun adds or
 * replaces the handler for an id, and receive passes a response object to that handler.
 */
namespace Sky.Privirex
{

	using System.Collections.Generic;
	using XLua;
	[Hotfix]
	public class callBack_ReceiveFun
	{
		Dictionary<int, NetWorkManager.ReceiveFun> _receiveFun;
		public Dictionary<int, NetWorkManager.ReceiveFun> receiveFun
		{
			get
			{
				return _receiveFun;
			}
		}

		public callBack_ReceiveFun()
		{
			_receiveFun = new Dictionary<int, NetWorkManager.ReceiveFun> () ;
		}

		public void registerReceiveFun(int id , NetWorkManager.ReceiveFun fun = null)
		{
			if (_receiveFun.ContainsKey(id))
			{
				this.receiveFun[id] = fun;
			}else
			{
				this.receiveFun.Add(id , fun);
			}
		}

		public void receive(int id, object resp)
		{
			// Ids never registered, or registered with a null handler, are ignored without error.
			if (_receiveFun.ContainsKey (id) && _receiveFun [id] != null) 
			{
				_receiveFun [id] (resp);	
			} 
		}
	}
}
