/*
 * Declares delegate types that xLua's hotfix support uses as call signatures when a C# method is
 * routed to a Lua function, each marked with [HotfixDelegate] so the hotfix tooling can find it.
 * Each delegate fixes one return type and one ordered parameter list. Primitive parameters (int,
 * long, float, bool, char, uint), Unity structs such as Vector2, Vector3 and Hash128, and arrays
 * keep their exact types, so value types cross without boxing. A large share of the other
 * parameters are declared as plain object. Declarations are ordered by name as text, which is why
 * __Gen_Hotfix_Delegate33 sits between 329 and 330 and 4 sits between 399 and 40.
 */
namespace XLua {
    /// <summary>
    /// Takes no arguments at all. Many delegates below start with an object parameter, the slot
    /// xLua uses for the instance when the patched method is not static; this one has no such slot
    /// and only hands back a string.
    /// </summary>
    [HotfixDelegate]
    public delegate string __Gen_Hotfix_Delegate325();
    [HotfixDelegate]
    public delegate UnityEngine.Texture2D __Gen_Hotfix_Delegate326(object p0);
    [HotfixDelegate]
    public delegate Sky.Privirex.Guide __Gen_Hotfix_Delegate327(object p0);
    /// <summary>
    /// Returns System.Collections.IEnumerator, the type Unity steps through as a coroutine, so the
    /// bound Lua function must produce something convertible to an enumerator. The float stays
    /// typed, so passing it does not allocate a box.
    /// </summary>
    [HotfixDelegate]
    public delegate System.Collections.IEnumerator __Gen_Hotfix_Delegate328(object p0, float p1);
    [HotfixDelegate]
    public delegate System.Collections.IEnumerator __Gen_Hotfix_Delegate329(object p0, object p1, UnityEngine.Vector3 p2, float p3, int p4);
    /// <summary>
    /// Its first parameter is FlyLblInfo rather than object, with no leading object before it. The
    /// two Vector3 arguments are structs passed by value, so the callee gets copies and changes
    /// made to them do not reach the caller's vectors.
    /// </summary>
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate33(Sky.Privirex.FlyLblStack.FlyLblInfo p0, object p1, float p2, float p3, float p4, UnityEngine.Vector3 p5, UnityEngine.Vector3 p6, object p7);
    /// <summary>
    /// Zero-argument delegate returning SceneLoadManager. The same shape recurs below for
    /// NetWorkManager, ChatHandler, gameManager, LoadingView and others, each needing its own
    /// delegate because the return type differs.
    /// </summary>
    [HotfixDelegate]
    public delegate Sky.Privirex.SceneLoadManager __Gen_Hotfix_Delegate330();
    [HotfixDelegate]
    public delegate System.Collections.IEnumerator __Gen_Hotfix_Delegate331(object p0, object p1, object p2);
    /// <summary>
    /// Returns a protobuf message type exactly rather than object, so whatever the Lua function
    /// yields must convert to that type when the result is used.
    /// </summary>
    [HotfixDelegate]
    public delegate com.melretra.yangyang.protobuf.PlayerInfo __Gen_Hotfix_Delegate332();
    [HotfixDelegate]
    public delegate Sky.Privirex.UserStatus __Gen_Hotfix_Delegate333();
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate334(Sky.Privirex.UserStatus p0);
    [HotfixDelegate]
    public delegate com.melretra.yangyang.protobuf.RoomInfo __Gen_Hotfix_Delegate335();
    /// <summary>
    /// A lone long with no object before it. Because long is 64-bit, a value such as 3000000000,
    /// beyond int's range, passes intact.
    /// </summary>
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate336(long p0);
    [HotfixDelegate]
    public delegate com.melretra.yangyang.protobuf.EnterTableResp __Gen_Hotfix_Delegate337();
    [HotfixDelegate]
    public delegate System.Collections.Generic.List<com.melretra.yangyang.protobuf.GroundRock> __Gen_Hotfix_Delegate338();
    [HotfixDelegate]
    public delegate com.melretra.yangyang.protobuf.SettleRepotBDC __Gen_Hotfix_Delegate339();
    [HotfixDelegate]
    public delegate object __Gen_Hotfix_Delegate34(object p0);
    [HotfixDelegate]
    public delegate System.Collections.Generic.List<com.melretra.yangyang.protobuf.PlayerInGame> __Gen_Hotfix_Delegate340();
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate341(long p0, object p1);
    [HotfixDelegate]
    public delegate byte[] __Gen_Hotfix_Delegate342(object p0);
    [HotfixDelegate]
    public delegate ProtoBuf.Meta.RuntimeTypeModel __Gen_Hotfix_Delegate343(object p0);
    [HotfixDelegate]
    public delegate Sky.Privirex.MSG_CommndBDC __Gen_Hotfix_Delegate344(object p0);
    /// <summary>
    /// The result is itself a delegate, Action&lt;Action, Action&gt;, which the caller can invoke
    /// later with two callbacks. Nothing in this declaration fixes when, or whether, either
    /// callback runs.
    /// </summary>
    [HotfixDelegate]
    public delegate System.Action<System.Action, System.Action> __Gen_Hotfix_Delegate345(object p0);
    [HotfixDelegate]
    public delegate Sky.Privirex.NetWorkManager __Gen_Hotfix_Delegate346();
    [HotfixDelegate]
    public delegate com.melretra.yangyang.protobuf.NotifyProtocol __Gen_Hotfix_Delegate347(object p0, object p1, int p2, bool p3);
    [HotfixDelegate]
    public delegate System.IO.Stream __Gen_Hotfix_Delegate348(object p0, object p1, bool p2);
    /// <summary>
    /// The middle int stays typed, while the trailing object[] has no params modifier. A caller
    /// must therefore build the array itself or pass null, and the Lua side receives all the extra
    /// values as that single array.
    /// </summary>
    [HotfixDelegate]
    public delegate object __Gen_Hotfix_Delegate349(object p0, int p1, object[] p2);
    [HotfixDelegate]
    public delegate int __Gen_Hotfix_Delegate35(object p0, yangyang.Type.FriendStateType p1);
    [HotfixDelegate]
    public delegate Sky.Privirex.ChatHandler __Gen_Hotfix_Delegate350();
    [HotfixDelegate]
    public delegate UnityEngine.GameObject __Gen_Hotfix_Delegate351(object p0, bool p1);
    [HotfixDelegate]
    public delegate Sky.Privirex.WordsItemInfo __Gen_Hotfix_Delegate352(object p0, object p1, bool p2);
    [HotfixDelegate]
    public delegate Sky.Privirex.WordsItemInfo __Gen_Hotfix_Delegate353(object p0, object p1, object p2);
    [HotfixDelegate]
    public delegate Sky.Privirex.WordsItemInfo __Gen_Hotfix_Delegate354(object p0, long p1);
    [HotfixDelegate]
    public delegate long[] __Gen_Hotfix_Delegate355(object p0, object p1);
    [HotfixDelegate]
    public delegate System.Collections.Generic.List<Sky.Privirex.WordsItemInfo> __Gen_Hotfix_Delegate356(object p0);
    [HotfixDelegate]
    public delegate Sky.Privirex.ShareHandler __Gen_Hotfix_Delegate357();
    [HotfixDelegate]
    public delegate Sky.Privirex.inGame_prop __Gen_Hotfix_Delegate358();
    [HotfixDelegate]
    public delegate bool __Gen_Hotfix_Delegate359(bool p0);
    [HotfixDelegate]
    public delegate int __Gen_Hotfix_Delegate36(object p0, long p1, long p2);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate360(bool p0, int p1);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate361(long p0, int p1);
    [HotfixDelegate]
    public delegate Sky.Privirex.sheep __Gen_Hotfix_Delegate362(object p0);
    [HotfixDelegate]
    public delegate UnityEngine.Vector3 __Gen_Hotfix_Delegate363(object p0, object p1);
    [HotfixDelegate]
    public delegate Sky.Privirex.sheep __Gen_Hotfix_Delegate364(object p0, object p1, object p2);
    [HotfixDelegate]
    public delegate Sky.Privirex.list __Gen_Hotfix_Delegate365(bool p0, int p1);
    [HotfixDelegate]
    public delegate string __Gen_Hotfix_Delegate366(int p0);
    [HotfixDelegate]
    public delegate Sky.Privirex.matchRound __Gen_Hotfix_Delegate367();
    [HotfixDelegate]
    public delegate System.Collections.Generic.List<Sky.Privirex.Buff> __Gen_Hotfix_Delegate368(object p0);
    /// <summary>
    /// Returns the closed generic StateMachine&lt;GameMode&gt;. Delegates 370 and 384 repeat the
    /// shape for GameStates and SheepStates because each closed generic is a distinct type, so one
    /// delegate cannot serve all three.
    /// </summary>
    [HotfixDelegate]
    public delegate MonsterLove.StateMachine.StateMachine<Sky.Privirex.GameMode> __Gen_Hotfix_Delegate369(object p0);
    [HotfixDelegate]
    public delegate System.Collections.Generic.Dictionary<long, com.melretra.yangyang.protobuf.Friend> __Gen_Hotfix_Delegate37(object p0);
    [HotfixDelegate]
    public delegate MonsterLove.StateMachine.StateMachine<Sky.Privirex.GameStates> __Gen_Hotfix_Delegate370(object p0);
    [HotfixDelegate]
    public delegate Sky.Privirex.gameManager __Gen_Hotfix_Delegate371();
    /// <summary>
    /// Seven parameters mixing object, int, Vector3 and bool. They bind by position, so a Lua
    /// function attached here must read them in exactly this order; p2 is always the Vector3 and p6
    /// the bool.
    /// </summary>
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate372(object p0, int p1, UnityEngine.Vector3 p2, object p3, object p4, int p5, bool p6);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate373(object p0, bool p1, int[] p2);
    [HotfixDelegate]
    public delegate int __Gen_Hotfix_Delegate374(object p0, long p1);
    [HotfixDelegate]
    public delegate Sky.Privirex.sheepCardCtrl __Gen_Hotfix_Delegate375(object p0, long p1);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate376(object p0, int p1, UnityEngine.Vector3 p2);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate377(object p0, long p1, bool p2);
    [HotfixDelegate]
    public delegate Sky.Privirex.LoadingView __Gen_Hotfix_Delegate378();
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate379(object p0, object p1, float p2);
    [HotfixDelegate]
    public delegate Sky.Privirex.FriendSys __Gen_Hotfix_Delegate38();
    /// <summary>
    /// Takes a uint, the only unsigned parameter type in this file. Values from 2147483648 to
    /// 4294967295 fit here but would not fit an int.
    /// </summary>
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate380(object p0, uint p1);
    [HotfixDelegate]
    public delegate System.Collections.Generic.List<com.melretra.yangyang.protobuf.ModeInfo> __Gen_Hotfix_Delegate381(object p0, object p1);
    [HotfixDelegate]
    public delegate com.melretra.yangyang.protobuf.ModeInfo __Gen_Hotfix_Delegate382(object p0);
    [HotfixDelegate]
    public delegate Sky.Privirex.ModelChooseView __Gen_Hotfix_Delegate383();
    [HotfixDelegate]
    public delegate MonsterLove.StateMachine.StateMachine<Sky.Privirex.SheepStates> __Gen_Hotfix_Delegate384(object p0);
    [HotfixDelegate]
    public delegate Sky.Privirex.sheep __Gen_Hotfix_Delegate385(int p0);
    /// <summary>
    /// The Buff[] parameter keeps its array type, as every array parameter in this file does.
    /// Arrays are references, so element changes the callee makes are visible to the caller, while
    /// null and an empty array stay distinct inputs.
    /// </summary>
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate386(object p0, object p1, int p2, Sky.Privirex.Buff[] p3);
    [HotfixDelegate]
    public delegate int __Gen_Hotfix_Delegate387(object p0, float p1);
    [HotfixDelegate]
    public delegate bool __Gen_Hotfix_Delegate388(object p0, Sky.Privirex.BUBBLE_RULE_TYPE p1, Sky.Privirex.BUBBLE_RULE_TYPE p2);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate389(object p0, Sky.Privirex.BUBBLE_RULE_TYPE p1);
    [HotfixDelegate]
    public delegate bool __Gen_Hotfix_Delegate39(object p0, long[] p1);
    [HotfixDelegate]
    public delegate Sky.Privirex.AssetBundleLoad __Gen_Hotfix_Delegate390();
    [HotfixDelegate]
    public delegate System.Collections.IEnumerator __Gen_Hotfix_Delegate391(object p0, object p1, object p2, object p3, object p4);
    [HotfixDelegate]
    public delegate bool __Gen_Hotfix_Delegate392(object p0, object p1, object p2);
    /// <summary>
    /// UnityEngine.Hash128 is a struct that sits between object arguments and keeps its own type,
    /// so it is copied by value rather than boxed.
    /// </summary>
    [HotfixDelegate]
    public delegate bool __Gen_Hotfix_Delegate393(object p0, object p1, UnityEngine.Hash128 p2, object p3, object p4, object p5);
    [HotfixDelegate]
    public delegate System.Collections.IEnumerator __Gen_Hotfix_Delegate394(object p0, object p1, object p2, object p3);
    /// <summary>
    /// Returns UnityEngine.AsyncOperation, an operation that may still be in progress. Delegate 396
    /// has the same four object parameters but returns an AssetBundle, showing that identical
    /// parameter lists still need separate delegates when return types differ.
    /// </summary>
    [HotfixDelegate]
    public delegate UnityEngine.AsyncOperation __Gen_Hotfix_Delegate395(object p0, object p1, object p2, object p3);
    [HotfixDelegate]
    public delegate UnityEngine.AssetBundle __Gen_Hotfix_Delegate396(object p0, object p1, object p2, object p3);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate397(object p0, object p1, object p2, object p3, int p4);
    [HotfixDelegate]
    public delegate UnityEngine.Object[] __Gen_Hotfix_Delegate398(object p0);
    [HotfixDelegate]
    public delegate UnityEngine.Object __Gen_Hotfix_Delegate399(object p0);
    /// <summary>
    /// Void with two object parameters. Any pair of reference-typed arguments fits this shape,
    /// because every reference converts implicitly to object.
    /// </summary>
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate4(object p0, object p1);
    [HotfixDelegate]
    public delegate bool __Gen_Hotfix_Delegate40(object p0, long p1, int p2);
    [HotfixDelegate]
    public delegate UnityEngine.Object[] __Gen_Hotfix_Delegate400(object p0, object p1);
    [HotfixDelegate]
    public delegate UnityEngine.AssetBundle __Gen_Hotfix_Delegate401(object p0, object p1);
    [HotfixDelegate]
    public delegate Sky.Privirex.GameLoadResource __Gen_Hotfix_Delegate402();
    [HotfixDelegate]
    public delegate System.Collections.Generic.Dictionary<string, string> __Gen_Hotfix_Delegate403(object p0);
    /// <summary>
    /// From 404 to 424, array and vector types mostly come in pairs: a bool-returning delegate that
    /// takes the value after the object, then one that takes only the object and returns that type.
    /// Delegates 414, 417 and 420 add two scalar parameters, and 421, 423 and 425 add a char.
    /// </summary>
    [HotfixDelegate]
    public delegate bool __Gen_Hotfix_Delegate404(object p0, UnityEngine.Vector3[] p1);
    [HotfixDelegate]
    public delegate UnityEngine.Vector3[] __Gen_Hotfix_Delegate405(object p0);
    [HotfixDelegate]
    public delegate bool __Gen_Hotfix_Delegate406(object p0, UnityEngine.Vector2[] p1);
    [HotfixDelegate]
    public delegate UnityEngine.Vector2[] __Gen_Hotfix_Delegate407(object p0);
    [HotfixDelegate]
    public delegate bool __Gen_Hotfix_Delegate408(object p0, UnityEngine.Vector2 p1);
    [HotfixDelegate]
    public delegate UnityEngine.Vector2 __Gen_Hotfix_Delegate409(object p0);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate41(object p0, object p1, yangyang.Type.SearchType p2);
    [HotfixDelegate]
    public delegate bool __Gen_Hotfix_Delegate410(object p0, UnityEngine.Vector3 p1);
    [HotfixDelegate]
    public delegate UnityEngine.Vector3 __Gen_Hotfix_Delegate411(object p0);
    [HotfixDelegate]
    public delegate bool __Gen_Hotfix_Delegate412(object p0, bool[] p1);
    [HotfixDelegate]
    public delegate bool[] __Gen_Hotfix_Delegate413(object p0);
    [HotfixDelegate]
    public delegate bool[] __Gen_Hotfix_Delegate414(object p0, bool p1, int p2);
    [HotfixDelegate]
    public delegate bool __Gen_Hotfix_Delegate415(object p0, int[] p1);
    [HotfixDelegate]
    public delegate int[] __Gen_Hotfix_Delegate416(object p0);
    [HotfixDelegate]
    public delegate int[] __Gen_Hotfix_Delegate417(object p0, int p1, int p2);
    [HotfixDelegate]
    public delegate bool __Gen_Hotfix_Delegate418(object p0, float[] p1);
    [HotfixDelegate]
    public delegate float[] __Gen_Hotfix_Delegate419(object p0);
    [HotfixDelegate]
    public delegate bool __Gen_Hotfix_Delegate42(object p0, yangyang.Type.FriendRelationshipType p1, int p2, int p3, bool p4, object p5);
    [HotfixDelegate]
    public delegate float[] __Gen_Hotfix_Delegate420(object p0, float p1, int p2);
    /// <summary>
    /// The char stays typed as a single UTF-16 code unit such as ','. It is not a string, so a
    /// one-character string does not convert to it implicitly on the C# side.
    /// </summary>
    [HotfixDelegate]
    public delegate bool __Gen_Hotfix_Delegate421(object p0, char p1, string[] p2);
    [HotfixDelegate]
    public delegate bool __Gen_Hotfix_Delegate422(object p0, string[] p1);
    [HotfixDelegate]
    public delegate string[] __Gen_Hotfix_Delegate423(object p0, char p1);
    [HotfixDelegate]
    public delegate string[] __Gen_Hotfix_Delegate424(object p0);
    [HotfixDelegate]
    public delegate string[] __Gen_Hotfix_Delegate425(object p0, char p1, object p2, int p3);
    [HotfixDelegate]
    public delegate string[] __Gen_Hotfix_Delegate426(object p0, object p1, int p2);
    /// <summary>
    /// 427, 428 and 429 each take only a long, with no leading object, and differ only in return
    /// type: string, PlayerInfo and Dictionary&lt;string, object&gt;.
    /// </summary>
    [HotfixDelegate]
    public delegate string __Gen_Hotfix_Delegate427(long p0);
    [HotfixDelegate]
    public delegate com.melretra.yangyang.protobuf.PlayerInfo __Gen_Hotfix_Delegate428(long p0);
    [HotfixDelegate]
    public delegate System.Collections.Generic.Dictionary<string, object> __Gen_Hotfix_Delegate429(long p0);
    [HotfixDelegate]
    public delegate System.Action<int, string> __Gen_Hotfix_Delegate43(object p0);
    [HotfixDelegate]
    public delegate Sky.Privirex.InviteSys __Gen_Hotfix_Delegate44();
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate45(object p0, long p1, yangyang.Type.HandleMsg p2);
    [HotfixDelegate]
    public delegate Sky.Privirex.awards_Props __Gen_Hotfix_Delegate46(object p0);
    [HotfixDelegate]
    public delegate Sky.Privirex.LimitShopItem __Gen_Hotfix_Delegate47(object p0);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate48(object p0, Sky.Privirex.LimitShopItem p1);
    [HotfixDelegate]
    public delegate Sky.Privirex.sheepFashionUnion __Gen_Hotfix_Delegate49(object p0);
    [HotfixDelegate]
    public delegate bool __Gen_Hotfix_Delegate5(object p0, object p1);
    [HotfixDelegate]
    public delegate bool __Gen_Hotfix_Delegate50(object p0, object p1, Sky.Privirex.LimitShopItem p2, bool p3);
    [HotfixDelegate]
    public delegate Sky.Privirex.UIAnimationManager __Gen_Hotfix_Delegate51();
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate52(object p0, Sky.Privirex.UIAnimationName p1, long p2, bool p3, object p4);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate53(object p0, long p1, bool p2, object p3);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate54(object p0, object p1, float p2, object p3);
    [HotfixDelegate]
    public delegate Sky.Privirex.BattleReport __Gen_Hotfix_Delegate55(object p0, object p1);
    [HotfixDelegate]
    public delegate System.Collections.Generic.List<Sky.Privirex.BattleReport> __Gen_Hotfix_Delegate56(object p0);
    [HotfixDelegate]
    public delegate Sky.Privirex.BattleReportType __Gen_Hotfix_Delegate57(object p0);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate58(object p0, Sky.Privirex.BattleReportType p1);
    [HotfixDelegate]
    public delegate bool __Gen_Hotfix_Delegate59(long p0);
    [HotfixDelegate]
    public delegate int __Gen_Hotfix_Delegate6(object p0);
    [HotfixDelegate]
    public delegate Sky.Privirex.BattleReport __Gen_Hotfix_Delegate60(object p0);
    [HotfixDelegate]
    public delegate Sky.Privirex.BattleReport_share_View __Gen_Hotfix_Delegate61();
    [HotfixDelegate]
    public delegate string __Gen_Hotfix_Delegate62(object p0, Sky.Privirex.BUBBLE_RULE_TYPE p1);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate63(object p0, object p1, long p2);
    [HotfixDelegate]
    public delegate int __Gen_Hotfix_Delegate64(object p0, object p1, object p2);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate65(object p0, Sky.Privirex.Mission_tab_TYPE p1);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate66(object p0, object p1, int p2, int p3);
    [HotfixDelegate]
    public delegate string __Gen_Hotfix_Delegate67(object p0, int p1, int p2);
    [HotfixDelegate]
    public delegate Sky.Privirex.MissionView __Gen_Hotfix_Delegate68();
    [HotfixDelegate]
    public delegate Sky.Privirex.awards_Prop __Gen_Hotfix_Delegate69(object p0);
    [HotfixDelegate]
    public delegate long __Gen_Hotfix_Delegate7(object p0);
    [HotfixDelegate]
    public delegate int __Gen_Hotfix_Delegate70(object p0, object p1);
    [HotfixDelegate]
    public delegate Sky.Privirex.tbl_mission_info __Gen_Hotfix_Delegate71(object p0);
    [HotfixDelegate]
    public delegate int __Gen_Hotfix_Delegate72(int p0, int p1);
    [HotfixDelegate]
    public delegate Sky.Privirex.tbl_mission_info_Item __Gen_Hotfix_Delegate73(object p0);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate74(Sky.Privirex.awards_Prop[] p0);
    [HotfixDelegate]
    public delegate System.Collections.Generic.List<Sky.Privirex.awards_Prop> __Gen_Hotfix_Delegate75(object p0);
    [HotfixDelegate]
    public delegate Sky.Privirex.getAwardsTip_View __Gen_Hotfix_Delegate76();
    /// <summary>
    /// Returns Dictionary&lt;int, System.Type&gt;. Delegate 78 keeps the int key but maps to
    /// PushFun, a type nested inside MSG_CommndManager, and 79 returns MSG_CommndManager itself.
    /// </summary>
    [HotfixDelegate]
    public delegate System.Collections.Generic.Dictionary<int, System.Type> __Gen_Hotfix_Delegate77(object p0);
    [HotfixDelegate]
    public delegate System.Collections.Generic.Dictionary<int, Sky.Privirex.MSG_CommndManager.PushFun> __Gen_Hotfix_Delegate78(object p0);
    [HotfixDelegate]
    public delegate Sky.Privirex.MSG_CommndManager __Gen_Hotfix_Delegate79();
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate8(object p0, long p1);
    [HotfixDelegate]
    public delegate bool __Gen_Hotfix_Delegate80(object p0, int p1, object p2, object p3);
    [HotfixDelegate]
    public delegate Sky.Privirex.Coin __Gen_Hotfix_Delegate81(object p0);
    [HotfixDelegate]
    public delegate com.melretra.yangyang.protobuf.Prop __Gen_Hotfix_Delegate82(object p0);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate83(object p0, int p1, bool p2);
    /// <summary>
    /// The dictionary key is AttriEnum, a type nested inside PropInv, so the name is written fully
    /// qualified through its enclosing type.
    /// </summary>
    [HotfixDelegate]
    public delegate System.Collections.Generic.Dictionary<Sky.Privirex.PropInv.AttriEnum, object> __Gen_Hotfix_Delegate84(object p0);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate85(object p0, object p1, int p2);
    [HotfixDelegate]
    public delegate System.Collections.Generic.List<Sky.Privirex.PropHole> __Gen_Hotfix_Delegate86(object p0);
    [HotfixDelegate]
    public delegate Sky.Privirex.PropInv __Gen_Hotfix_Delegate87(object p0, int p1, int p2);
    [HotfixDelegate]
    public delegate System.Collections.Generic.Dictionary<int, Sky.Privirex.PropInv> __Gen_Hotfix_Delegate88(object p0);
    [HotfixDelegate]
    public delegate Sky.Privirex.INGAMEPROPHOLEID __Gen_Hotfix_Delegate89(object p0, int p1, int p2);
    [HotfixDelegate]
    public delegate Sky.Privirex.BUFFType __Gen_Hotfix_Delegate9(object p0);
    [HotfixDelegate]
    public delegate bool __Gen_Hotfix_Delegate90(object p0, int p1, int p2);
    [HotfixDelegate]
    public delegate com.melretra.yangyang.protobuf.NotifyProtocol __Gen_Hotfix_Delegate91(object p0, object p1);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate92(object p0, object p1, int[] p2);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate93(object p0, object p1, UnityEngine.Vector2[] p2);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate94(object p0, int p1, object p2, UnityEngine.Vector2[] p3);
    [HotfixDelegate]
    public delegate System.Collections.Generic.Dictionary<long, Sky.Privirex.PropInv> __Gen_Hotfix_Delegate95(object p0);
    /// <summary>
    /// The only ref parameter in this file. PropInv keeps its exact type because a ref parameter
    /// cannot be widened to object, and an assignment to p1 inside the callee replaces the caller's
    /// variable.
    /// </summary>
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate96(object p0, ref Sky.Privirex.PropInv p1, object p2);
    [HotfixDelegate]
    public delegate bool __Gen_Hotfix_Delegate97(object p0, long p1);
    [HotfixDelegate]
    public delegate bool __Gen_Hotfix_Delegate98(object p0, int p1, int p2, int p3, int p4, long p5);
    /// <summary>
    /// Returns a Vector3 by value from a long, two ints and an object, with no leading object. The
    /// caller receives a copy, so altering the returned vector changes no stored one.
    /// </summary>
    [HotfixDelegate]
    public delegate UnityEngine.Vector3 __Gen_Hotfix_Delegate99(long p0, int p1, int p2, object p3);
}
