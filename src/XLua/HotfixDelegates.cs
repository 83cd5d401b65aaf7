/*
 * Delegate signatures marked [HotfixDelegate] for XLua hotfix calls into game types such as props,
 * sheep, buffs and replays. Most take an object as p0 followed by further parameters; some have no
 * leading object. Numbering sorts as text, so 10 and 100 follow 1.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Sky.Privirex;

namespace XLua
{
    [HotfixDelegate]
    public delegate bool __Gen_Hotfix_Delegate0(object p0);

    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate1(object p0);

    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate10(object p0, BUFFType p1);

    /// <summary>
    /// The widest signature here: an object plus five values.
    /// </summary>
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate100(object p0, int p1, long p2, bool p3, object p4, int p5);

    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate101(object p0, Vector3 p1);

    /// <summary>
    /// Returns IEnumerator, which suits a coroutine body taking a Vector3.
    /// </summary>
    [HotfixDelegate]
    public delegate IEnumerator __Gen_Hotfix_Delegate102(object p0, Vector3 p1);

    [HotfixDelegate]
    public delegate Vector3 __Gen_Hotfix_Delegate103(object p0, int p1);

    [HotfixDelegate]
    public delegate PropObjectManager __Gen_Hotfix_Delegate104();

    /// <summary>
    /// Returns a map from prop type to PropObjectManager.ReceiveUsePropBDCFun handlers.
    /// </summary>
    [HotfixDelegate]
    public delegate Dictionary<yangyang.Type.PropType, PropObjectManager.ReceiveUsePropBDCFun> __Gen_Hotfix_Delegate105(object p0);

    [HotfixDelegate]
    public delegate Dictionary<int, PropObject> __Gen_Hotfix_Delegate106(object p0);

    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate107(object p0, int p1, long p2, int p3);

    [HotfixDelegate]
    public delegate PropObject __Gen_Hotfix_Delegate108(object p0, int p1);

    [HotfixDelegate]
    public delegate bool __Gen_Hotfix_Delegate109(object p0, yangyang.Type.PropType p1, object p2);

    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate11(object p0, long p1, BUFFType p2, int p3);

    [HotfixDelegate]
    public delegate replay __Gen_Hotfix_Delegate110();

    [HotfixDelegate]
    public delegate sheepBase __Gen_Hotfix_Delegate111();

    [HotfixDelegate]
    public delegate sheepInfo __Gen_Hotfix_Delegate112(object p0, int p1);

    [HotfixDelegate]
    public delegate float __Gen_Hotfix_Delegate113(object p0);

    [HotfixDelegate]
    public delegate List<int> __Gen_Hotfix_Delegate114(object p0, sheepOwner p1);

    /// <summary>
    /// Unlike 116, no object comes first: only an int and a sheepOwner.
    /// </summary>
    [HotfixDelegate]
    public delegate sheep __Gen_Hotfix_Delegate115(int p0, sheepOwner p1);

    [HotfixDelegate]
    public delegate sheep __Gen_Hotfix_Delegate116(object p0, sheepOwner p1);

    [HotfixDelegate]
    public delegate List<sheep> __Gen_Hotfix_Delegate117(object p0);

    /// <summary>
    /// A bool result plus two out sheep lists, so an implementation must assign both lists before
    /// returning.
    /// </summary>
    [HotfixDelegate]
    public delegate bool __Gen_Hotfix_Delegate118(object p0, object p1, out List<sheep> p2, out List<sheep> p3);

    [HotfixDelegate]
    public delegate bool __Gen_Hotfix_Delegate119(object p0, sheepOwner p1);

    /// <summary>
    /// Same parameters as 10, but returns bool.
    /// </summary>
    [HotfixDelegate]
    public delegate bool __Gen_Hotfix_Delegate12(object p0, BUFFType p1);
}
