/*
 * Loads the bubble table once, when the BubbleMgr singleton is built, and returns a random bubble
 * name for a rule type. After parsing the JSON, the constructor overwrites loopRank, triggerRank
 * and MaxNum with integers from system config, so construction throws if any of those keys does
 * not parse.
 */
using System;
using System.Collections.Generic;
using QFramework;
using UnityEngine;

namespace Sky.Privirex
{
public class BubbleMgr : QSingleton<BubbleMgr> {

    private readonly string JsonName;
    public json_bubble bubbleJson;

    private BubbleMgr()
    {
        JsonName = "bubble";
        Debuger.Log(SheepJsonDate.getDate(JsonName));
        bubbleJson = JsonUtility.FromJson<json_bubble>(SheepJsonDate.getDate(JsonName));
        bubbleJson.loopRank = int.Parse(SysConfigHelper.Instance.getValue("bubble.loopRank"));
        bubbleJson.triggerRank = int.Parse(SysConfigHelper.Instance.getValue("bubble.triggerRank"));
        bubbleJson.MaxNum = int.Parse(SysConfigHelper.Instance.getValue("bubble.MaxNum"));
    }

    public String getBubblePic(BUBBLE_RULE_TYPE type)
    {
        // Enum.Parse runs on the rule of every record, so a rule that names no BUBBLE_RULE_TYPE
        // member throws even if that record would not match.
        List<json_bubble_Info> tempList = bubbleJson.RECORDS.FindAll(c => (BUBBLE_RULE_TYPE) Enum.Parse(typeof(BUBBLE_RULE_TYPE), c.rule) == type);
        Debuger.Log("getBubblePic" +bubbleJson.RECORDS);
        Debuger.Log("getBubblePic" + tempList.Count);

        // The integer Random.Range excludes its upper bound, so any match can be picked; with no
        // match, index 0 is out of range and this throws.
        return tempList[UnityEngine.Random.Range(0, tempList.Count)].name;
    }
}

[Serializable]
public class json_bubble
{
    public List<json_bubble_Info> RECORDS;
    public int loopRank;
    public int triggerRank;
    public int MaxNum;
}

[Serializable]
public class json_bubble_Info
{
    public int id;
    public String name;
    public String rule;
}
}
