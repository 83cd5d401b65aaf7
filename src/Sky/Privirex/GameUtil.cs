/*
 * Static helpers with no state of their own: view counter resets, skin atlas lookup from prop
 * data, clock conversions between DateTime and millisecond counts, MiniJSON parsing and
 * serializing, currency checks against NetworkGameData.Users, and a size interpolation by screen
 * aspect.
 */
namespace Sky.Privirex
{
	using System;
	using System.Collections.Generic;
	using yangyang.Type;
	using XLua;

	[Hotfix]
	public class GameUtil
	{

		public static void cleanViewRetainCount()
		{
			PopupTip.PopNum = 0 ; 

			IView.NotDeletegateViewReset() ;
		}

		public static UIAtlas getSheepAtlas(int SKIN_id)
		{
			// The prop's "client_ext" value is itself a JSON string, and its "skinId" names the
			// pooled object that carries the atlas.
			string client_ext = (string)PropHelper.Instance.GetPropInfoWithPropId (SKIN_id) ["client_ext"];
			string client_ext_obj = (string)(getJsonByString(client_ext) as Dictionary<string,object>)["skinId"]; 
			// The id is lowercased and only "sheep" is turned back into "Sheep", so any other id
			// is looked up in lowercase.
			client_ext_obj = client_ext_obj.ToLower ();
			if (client_ext_obj.Equals ("sheep")) {
				client_ext_obj = "Sheep" ;
			}
			return MemoryPool.GetObjSeed(client_ext_obj).GetComponent<UIAtlas> ();
		}

        public static long getLocalUtcTime()
        {
            DateTime dateTimeUTC = DateTime.UtcNow;
            long ticks = dateTimeUTC.Ticks;
            // Ticks count 100 ns units from year 1, so dividing by 10000 gives milliseconds;
            // subtracting 62135596800000, the milliseconds from year 1 to the Unix epoch, gives
            // Unix time in milliseconds.
            long time = ticks / 10000;
            time = time - 62135596800000;
            return time; 
        }
        [System.Obsolete("Use getLocalUtcTime()")]
	    public static long getLocalTime()
        {
            DateTime dateTime = DateTime.Now;
            long ticks = dateTime.Ticks;
            long time = ticks / 10000;
            time = time - 62135596800000;
            return time; 
        }

		public static int getLocalHour()
		{
			DateTime dateTime = DateTime.Now;
			int time = dateTime.Hour;
			return time;
		}

		public static void playAnim(UITweener pt, EventDelegate.Callback callback)
		{
			pt.onFinished.Clear ();
			pt.onFinished.Add (new EventDelegate (callback));
			pt.Play (true);
		}

		public static string getResPath (string path)
		{
			string str = string.Empty ;
		    str = "jar:file:///data/app/com.jalnetix.sheep.apk/!/assets/" + path;
			return str ;
		}

		public static Dictionary<string, object> getJson(string jsonName)
		{
			// Only the text before the first dot names the data, e.g. "shop.json" reads "shop";
			// null or empty data returns null.
			string strJson = SheepJsonDate.getDate (jsonName.Split('.') [0]);
			if (strJson!=null && strJson.Length>0) 
			{
				Debuger.Log("json  ="+strJson) ;
				return MiniJSON.Json.Deserialize (strJson) as Dictionary<string,object>;
			}else
			{
				return null;
			}
		}

		public static object getJsonByString(string jsonContent)
		{
			return MiniJSON.Json.Deserialize (jsonContent);
		}

		public static string toJson(System.Object obj)
		{
			string jsonString=MiniJSON.Json.Serialize(obj);

			return jsonString;
		}

        public static DateTime GetNowDateTime()
        {
            DateTime nowDateTime = DateTime.MinValue;
            //众神牧场改成伪服务器时间
            nowDateTime = DateTime.UtcNow.AddMilliseconds(GameMain.ServerTimeDiff);
			nowDateTime = nowDateTime.ToLocalTime ();
            return nowDateTime;
        }
        public static DateTime CovertIntDateTime(double unixTime)
        {
            DateTime nowdateTime = DateTime.MinValue;
            // Treats unixTime as milliseconds since the Unix epoch and gives local time;
            // CovertDateTimeInt below does the reverse.
            nowdateTime = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1, 0, 0, 0, 0)).AddMilliseconds(unixTime);

            return nowdateTime;
        }

		//时间转long 时区
		public static long CovertDateTimeInt (DateTime time)
		{
			DateTime dt = TimeZone.CurrentTimeZone.ToLocalTime (new System.DateTime (1970, 1, 1, 0, 0, 0, 0));
			long now = (time.Ticks - dt.Ticks) / 10000;
			return now;
		}

		#region 货币操作

		public static bool CheckCoinEnough(Coin coin)
		{
			return CheckCoinEnough (coin.Type, coin.Price);
		}


		public static bool CheckCoinEnough(CoinType type , long price)
		{
			// GOLD is checked against the gold balance, and every other coin type against the
			// diamond balance.
			return Coin.CompareCoin (type, price, type, type != CoinType.GOLD ? NetworkGameData.Users.diamond : NetworkGameData.Users.gold);
		}


		#endregion

		public static float CalculateAspectVal(float cell16 ,float cell4 ,float aspect)
		{
			// Evaluates the line through (1440, cell4) and (1920, cell16) at 1080*aspect: aspect
			// 16/9 gives hl 1920 and returns cell16, and aspect 4/3 gives 1440 and returns cell4.
			float k  =  (cell16 - cell4)/480 ;
			float b  =  cell4 - k*1440 ;
			float hl =  1080*aspect ;
			float resultWidth = k*hl+b;
			return resultWidth ;
		}

	}

}
