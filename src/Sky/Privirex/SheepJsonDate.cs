/*
 * Keeps a static string lookup and wraps JSON text under an "array" key; getJsonArray("[1,2]")
 * gives { "array": [1,2]}.
 */
using System.Collections.Generic;


namespace Sky.Privirex
{
/// <summary>
/// 数据封装
/// </summary>
public class SheepJsonDate {
    private static Dictionary<string,string> DateDic=new Dictionary<string, string>();
    public static void setDic(Dictionary<string,string> dic){
        DateDic = dic;
    }
    public static void addDate(string key,string vaule) {
        // Dictionary.Add throws on a key already present; getDate returns null for a missing key.
        DateDic.Add(key,vaule);
    }
    public static string getJsonArray(string json){
        return "{ \"array\": " + json + "}";
    }
    public static string getDate(string key){
        if (DateDic.ContainsKey(key)) {
            return DateDic[key];
        }
        
        return null;
    }
}

}
