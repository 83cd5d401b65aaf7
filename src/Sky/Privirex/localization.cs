/*
 * Reads the "localization" JSON into a static id-to-text map that getValue reads. getValue throws
 * for any id that was not loaded.
 */
using System.Collections.Generic;
using UnityEngine;
namespace  Sky.Privirex
{
    //本地化类
	public class localization
	{
		static Dictionary<int ,string> locInfo = new Dictionary<int , string>();   
		
		public static void init()
		{
			
			string jsonString = SheepJsonDate.getDate("localization");
			
			localizationList list = new localizationList();
			list = JsonUtility.FromJson<localizationList>(jsonString);		
			
			
			foreach (localizationItem item in list.localization)
			{
				// A duplicate id ends the whole load, not just that item. A second init therefore
				// stops at its first item.
				if(locInfo.ContainsKey(item.id)) return;
				locInfo.Add(item.id, item.chn);
				
			}
			return ;
		}	
		public static string getValue(int id)
		{
			return locInfo[id];
		}
	}
}
