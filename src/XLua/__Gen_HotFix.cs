/*
 * Declares delegate types, each tagged [HotfixDelegate], that give xLua's hotfix support typed
 * call shapes for sending a member call to a Lua replacement. Each delegate fixes one parameter
 * list and one return type, and a member can only use a delegate whose shape matches its own.
 * Where a shape starts with object p0, a call can carry the object it is made on in that slot.
 * Many other reference-typed arguments are widened to object, so one shape can serve several
 * members. Value types, enums, nullables, arrays, ref and out parameters and return types keep
 * their exact types. The types share no state and need no call order.
 */
namespace XLua
{
	/// <summary>
	/// Returns nothing and takes one int after the object slot. The int keeps its exact type, so a
	/// member taking a long or an enum in that place does not fit here. Such a member needs its own
	/// shape, like the CoinType ones further down.
	/// </summary>
	[HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate2(object p0,int p1);
	/// <summary>
	/// The array parameter keeps its element type instead of being widened to object. A member
	/// taking Vector2[] fits only this shape, and one taking Vector3[] would need a separate
	/// delegate.
	/// </summary>
	[HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate3(object p0,UnityEngine.Vector2[] p1);
	/// <summary>
	/// Return types stay exact. A member returning a List of BUFFType fits this shape, while the
	/// next one takes a BUFFType array instead. An array and a List are not interchangeable in
	/// either position.
	/// </summary>
	[HotfixDelegate]
	public delegate System.Collections.Generic.List<Sky.Privirex.BUFFType> __Gen_Hotfix_Delegate13(object p0);
	[HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate14(object p0,Sky.Privirex.BUFFType[] p1);
	[HotfixDelegate]
	public delegate Sky.Privirex.ChallengeBasicInfo __Gen_Hotfix_Delegate15(object p0);
	[HotfixDelegate]
	public delegate Sky.Privirex.ChallengeMyInfo __Gen_Hotfix_Delegate16(object p0);
	/// <summary>
	/// Generic return types keep their type argument. So StateMachine&lt;ChallengeStates&gt; here
	/// and StateMachine&lt;OverStates&gt; in Delegate218 are separate shapes, even though both
	/// return the same generic type.
	/// </summary>
	[HotfixDelegate]
	public delegate MonsterLove.StateMachine.StateMachine<Sky.Privirex.ChallengeStates> __Gen_Hotfix_Delegate17(object p0);
	[HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate19(object p0,int p1,object p2);
	/// <summary>
	/// Has no parameters and no object slot. It fits a call that passes nothing and returns
	/// nothing. Delegates 222, 143 and 317 have the same empty list but return bool, int and long,
	/// so the return type alone tells them apart.
	/// </summary>
	[HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate20();
	/// <summary>
	/// CoinType is an enum and so a value type, which keeps it exact. Delegate21 returns one from
	/// the object slot, and Delegate22 takes one and returns nothing.
	/// </summary>
	[HotfixDelegate]
	public delegate yangyang.Type.CoinType __Gen_Hotfix_Delegate21(object p0);
	[HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate22(object p0,yangyang.Type.CoinType p1);
	/// <summary>
	/// Returns a string from the object slot alone. Delegates 150 and 324 also return string but
	/// add one or two object parameters. Adding an argument to a member therefore moves it to a
	/// different shape.
	/// </summary>
	[HotfixDelegate]
	public delegate string __Gen_Hotfix_Delegate23(object p0);
	/// <summary>
	/// Takes one CoinType and one long after the object slot and returns bool. Delegate322 near the
	/// end has the same CoinType and long pair but no object slot ahead of it.
	/// </summary>
	[HotfixDelegate]
	public delegate bool __Gen_Hotfix_Delegate24(object p0,yangyang.Type.CoinType p1,long p2);
	/// <summary>
	/// Has no object slot, so arguments bind purely by position. The first CoinType/long pair lands
	/// in p0 and p1, and the second pair in p2 and p3. Swapping the pairs at a call site compiles
	/// without error but hands the target the other values.
	/// </summary>
	[HotfixDelegate]
	public delegate bool __Gen_Hotfix_Delegate25(yangyang.Type.CoinType p0,long p1,yangyang.Type.CoinType p2,long p3);
	/// <summary>
	/// Parameter count is part of the match. This shape takes two ints, Delegate120 takes three,
	/// and Delegate131 takes an int followed by a float.
	/// </summary>
	[HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate26(object p0,int p1,int p2);
	[HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate27(object p0,bool p1);
	[HotfixDelegate]
	public delegate System.Collections.Generic.List<com.melretra.yangyang.protobuf.Email> __Gen_Hotfix_Delegate28(object p0);
	/// <summary>
	/// Takes a long array, while Delegate29 just below returns a List of long. A member changed
	/// from array to list, or from parameter to return value, moves to the other shape.
	/// </summary>
	[HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate30(object p0,long[] p1);
	[HotfixDelegate]
	public delegate System.Collections.Generic.List<long> __Gen_Hotfix_Delegate29(object p0);
	[HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate120(object p0,int p1,int p2,int p3);
	/// <summary>
	/// Delegates 121, 122 and 123 all return sheepCard and differ only in what follows the object
	/// slot: an int, a GETCARDTYPE value, or nothing. That trailing parameter decides which one a
	/// member fits.
	/// </summary>
	[HotfixDelegate]
	public delegate Sky.Privirex.sheepCard __Gen_Hotfix_Delegate121(object p0,int p1);
	[HotfixDelegate]
	public delegate Sky.Privirex.sheepCard __Gen_Hotfix_Delegate122(object p0,Sky.Privirex.GETCARDTYPE p1);
	[HotfixDelegate]
	public delegate Sky.Privirex.sheepCard __Gen_Hotfix_Delegate123(object p0);
	[HotfixDelegate]
	public delegate int __Gen_Hotfix_Delegate124(object p0,int p1);
	/// <summary>
	/// Takes a float then a long after the object slot. The order matters: a member with long first
	/// and float second would not match.
	/// </summary>
	[HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate125(object p0,float p1,long p2);
	[HotfixDelegate]
	public delegate System.Collections.Generic.List<Sky.Privirex.sheepCard> __Gen_Hotfix_Delegate126(object p0);
	/// <summary>
	/// KeyValuePair is a struct, so it is passed and returned by value. Its key is typed object
	/// while its value stays string. Delegates 127, 128 and 130 share that exact pair type: as a
	/// return value, as a parameter with no result, and as a parameter with a bool result.
	/// </summary>
	[HotfixDelegate]
	public delegate System.Collections.Generic.KeyValuePair<object, string> __Gen_Hotfix_Delegate127(object p0);
	[HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate128(object p0,System.Collections.Generic.KeyValuePair<object, string> p1);
	[HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate129(object p0,object p1,bool p2);
	[HotfixDelegate]
	public delegate bool __Gen_Hotfix_Delegate130(object p0,System.Collections.Generic.KeyValuePair<object, string> p1);
	[HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate131(object p0,int p1,float p2);
	/// <summary>
	/// Returns bool from an object and two floats. The two floats bind by position only, so p2 and
	/// p3 must keep the target's order.
	/// </summary>
	[HotfixDelegate]
	public delegate bool __Gen_Hotfix_Delegate132(object p0,object p1,float p2,float p3);
	[HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate133(object p0,object p1,UnityEngine.Vector3 p2);
	[HotfixDelegate]
	public delegate UnityEngine.Vector2 __Gen_Hotfix_Delegate134(object p0,int p1);
	[HotfixDelegate]
	public delegate bool __Gen_Hotfix_Delegate135(object p0,int p1);
	[HotfixDelegate]
	public delegate UnityEngine.Transform __Gen_Hotfix_Delegate136(object p0);
	/// <summary>
	/// int? lets a caller pass null as something distinct from 0. A member taking plain int does
	/// not fit here; the plain int form is Delegate2.
	/// </summary>
	[HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate137(object p0,int? p1);
	/// <summary>
	/// With several object parameters in a row, nothing at compile time catches two of them being
	/// swapped. Arguments must follow exactly the order the target declares.
	/// </summary>
	[HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate138(object p0,object p1,object p2,object p3,bool p4);
	/// <summary>
	/// Returning IEnumerator lets the target be an iterator method. Its body does not run at the
	/// call, only as the returned enumerator is advanced. The same holds for Delegates 174, 236,
	/// 302 and 32.
	/// </summary>
	[HotfixDelegate]
	public delegate System.Collections.IEnumerator __Gen_Hotfix_Delegate139(object p0,object p1);
	[HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate140(object p0,Sky.Privirex.IMgr.MgrNotify p1,object p2);
	/// <summary>
	/// Parameterless shapes that return one type fit calls with no object slot. Delegate290 returns
	/// the same TitleHandler but takes an object first, so the two are not interchangeable.
	/// </summary>
	[HotfixDelegate]
	public delegate Sky.Privirex.TitleHandler __Gen_Hotfix_Delegate141();
	[HotfixDelegate]
	public delegate UnityEngine.GameObject __Gen_Hotfix_Delegate142();
	[HotfixDelegate]
	public delegate int __Gen_Hotfix_Delegate143();
	[HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate144(object p0,Sky.Privirex.ViewType p1);
	/// <summary>
	/// Seven object parameters and no result. Every argument after the slot is widened, so the
	/// position of p1 through p6 is the only thing tying each value to its meaning.
	/// </summary>
	[HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate145(object p0,object p1,object p2,object p3,object p4,object p5,object p6);
	[HotfixDelegate]
	public delegate Sky.Privirex.BDCProccesser __Gen_Hotfix_Delegate146();
	[HotfixDelegate]
	public delegate UniEventDispatcher.NotificationCenter __Gen_Hotfix_Delegate147(object p0);
	/// <summary>
	/// Delegates 148 and 149 differ only in their third parameter, an int in one and an object in
	/// the other, with a bool last in both.
	/// </summary>
	[HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate148(object p0,object p1,int p2,bool p3);
	[HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate149(object p0,object p1,object p2,bool p3);
	[HotfixDelegate]
	public delegate string __Gen_Hotfix_Delegate150(object p0,object p1);
	[HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate151(object p0,object p1,object p2);
	/// <summary>
	/// Returns a delegate instead of doing the work. The caller gets an Action&lt;uint&gt; here, or
	/// an Action in Delegate153, to invoke later. As with any delegate-typed result it may be null,
	/// so callers should check before invoking.
	/// </summary>
	[HotfixDelegate]
	public delegate System.Action<uint> __Gen_Hotfix_Delegate152(object p0);
	[HotfixDelegate]
	public delegate System.Action __Gen_Hotfix_Delegate153(object p0);
	[HotfixDelegate]
	public delegate UnityEngine.GameObject __Gen_Hotfix_Delegate154(object p0);
	[HotfixDelegate]
	public delegate UnityEngine.GameObject __Gen_Hotfix_Delegate155(object p0,object p1);
	[HotfixDelegate]
	public delegate Sky.Privirex.SoundManager __Gen_Hotfix_Delegate156();
	[HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate157(object p0,float p1);
	/// <summary>
	/// Because of ref, the caller must pass an initialized AudioSource variable. The target may
	/// replace it, and the caller then sees the new reference after return. ref is part of the
	/// signature, so a member with a plain AudioSource parameter would not fit.
	/// </summary>
	[HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate158(object p0,ref UnityEngine.AudioSource p1);
	/// <summary>
	/// SoundManager.SoundEnum keeps its exact type. Delegates 159, 160 and 161 differ only in
	/// whether a float, a bool or nothing follows it.
	/// </summary>
	[HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate159(object p0,Sky.Privirex.SoundManager.SoundEnum p1,float p2);
	[HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate160(object p0,Sky.Privirex.SoundManager.SoundEnum p1,bool p2);
	[HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate161(object p0,Sky.Privirex.SoundManager.SoundEnum p1);
	/// <summary>
	/// Delegate162 takes a SoundEnum, an object, a float and two bools. Delegate163 below is
	/// identical except that its second argument is an object instead of the SoundEnum, so that
	/// single parameter type splits members between them.
	/// </summary>
	[HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate162(object p0,Sky.Privirex.SoundManager.SoundEnum p1,object p2,float p3,bool p4,bool p5);
	[HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate163(object p0,object p1,object p2,float p3,bool p4,bool p5);
	[HotfixDelegate]
	public delegate UnityEngine.AudioSource __Gen_Hotfix_Delegate164(object p0);
	[HotfixDelegate]
	public delegate Sky.Privirex.ViewManager __Gen_Hotfix_Delegate165();
	[HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate166(object p0,object p1,Sky.Privirex.ViewType p2);
	[HotfixDelegate]
	public delegate Sky.Privirex.ViewManager.ViewInfo __Gen_Hotfix_Delegate167();
	/// <summary>
	/// ViewManager.ViewInfo comes first here, with no object slot ahead of it. In Delegate170 it is
	/// followed by three objects and a ViewType, which keeps its exact enum type.
	/// </summary>
	[HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate168(Sky.Privirex.ViewManager.ViewInfo p0);
	[HotfixDelegate]
	public delegate string __Gen_Hotfix_Delegate169(Sky.Privirex.ViewManager.ViewInfo p0);
	[HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate170(Sky.Privirex.ViewManager.ViewInfo p0,object p1,object p2,object p3,Sky.Privirex.ViewType p4);
	[HotfixDelegate]
	public delegate Sky.Privirex.MatchView __Gen_Hotfix_Delegate171();
	[HotfixDelegate]
	public delegate Sky.Privirex.MatchCtrl __Gen_Hotfix_Delegate172(object p0);
	[HotfixDelegate]
	public delegate Sky.Privirex.ChestCtrl __Gen_Hotfix_Delegate173();
	/// <summary>
	/// Like the other IEnumerator shapes, work inside the target is deferred until the enumerator
	/// is advanced. Its int, long and object arguments are captured at the call.
	/// </summary>
	[HotfixDelegate]
	public delegate System.Collections.IEnumerator __Gen_Hotfix_Delegate174(object p0,int p1,long p2,object p3);
	[HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate175(object p0,object p1,object p2,object p3,object p4);
	[HotfixDelegate]
	public delegate Sky.Privirex.ChangeHeadMgr __Gen_Hotfix_Delegate176(object p0);
	[HotfixDelegate]
	public delegate Sky.Privirex.ChangeHeadView __Gen_Hotfix_Delegate177(object p0);
	[HotfixDelegate]
	public delegate Sky.Privirex.ChestView __Gen_Hotfix_Delegate178();
	[HotfixDelegate]
	public delegate Sky.Privirex.ChestMgr __Gen_Hotfix_Delegate179();
	[HotfixDelegate]
	public delegate Sky.Privirex.ChallengeView __Gen_Hotfix_Delegate18();
	[HotfixDelegate]
	public delegate Sky.Privirex.EmailManager __Gen_Hotfix_Delegate180(object p0);
	[HotfixDelegate]
	public delegate Sky.Privirex.EmailView __Gen_Hotfix_Delegate181(object p0);
	[HotfixDelegate]
	public delegate Sky.Privirex.ShopMgr __Gen_Hotfix_Delegate182(object p0);
	[HotfixDelegate]
	public delegate Sky.Privirex.IapShopView __Gen_Hotfix_Delegate183(object p0);
	/// <summary>
	/// A nullable ProductEnum lets null stand apart from every enum member. Delegates 204 and 205
	/// carry the plain ProductEnum, so whether a member's parameter is nullable decides which pair
	/// it fits.
	/// </summary>
	[HotfixDelegate]
	public delegate Sky.Privirex.ShopMgr.ProductEnum? __Gen_Hotfix_Delegate184(object p0);
	[HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate185(object p0,Sky.Privirex.ShopMgr.ProductEnum? p1);
	/// <summary>
	/// Takes Platform, int and object after the object slot. Delegate221 has the same trailing
	/// three with no slot ahead of them, which shifts every position down by one.
	/// </summary>
	[HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate186(object p0,Platform p1,int p2,object p3);
	[HotfixDelegate]
	public delegate Sky.Privirex.MatchMgr __Gen_Hotfix_Delegate187(object p0);
	[HotfixDelegate]
	public delegate Sky.Privirex.MatchView __Gen_Hotfix_Delegate188(object p0);
	/// <summary>
	/// MatchCtrl.MatchStateEnum is returned here and taken by Delegate190, both behind the object
	/// slot.
	/// </summary>
	[HotfixDelegate]
	public delegate Sky.Privirex.MatchCtrl.MatchStateEnum __Gen_Hotfix_Delegate189(object p0);
	[HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate190(object p0,Sky.Privirex.MatchCtrl.MatchStateEnum p1);
	[HotfixDelegate]
	public delegate Sky.Privirex.PhraseMgr __Gen_Hotfix_Delegate191(object p0);
	[HotfixDelegate]
	public delegate Sky.Privirex.PropManager __Gen_Hotfix_Delegate192(object p0);
	[HotfixDelegate]
	public delegate Sky.Privirex.PhraseView __Gen_Hotfix_Delegate193(object p0);
	[HotfixDelegate]
	public delegate Sky.Privirex.PropPackMgr __Gen_Hotfix_Delegate194(object p0);
	[HotfixDelegate]
	public delegate Sky.Privirex.PropPackView __Gen_Hotfix_Delegate195(object p0);
	[HotfixDelegate]
	public delegate Sky.Privirex.PropReadyView __Gen_Hotfix_Delegate196(object p0);
	[HotfixDelegate]
	public delegate Sky.Privirex.PropReadyMgr __Gen_Hotfix_Delegate197(object p0);
	[HotfixDelegate]
	public delegate Sky.Privirex.ReadyFightMgr __Gen_Hotfix_Delegate198(object p0);
	[HotfixDelegate]
	public delegate Sky.Privirex.ReadyFightView __Gen_Hotfix_Delegate199(object p0);
	[HotfixDelegate]
	public delegate Sky.Privirex.RoomChooseMgr __Gen_Hotfix_Delegate200(object p0);
	[HotfixDelegate]
	public delegate Sky.Privirex.RoomChooseView __Gen_Hotfix_Delegate201(object p0);
	[HotfixDelegate]
	public delegate Sky.Privirex.ShopView __Gen_Hotfix_Delegate202();
	[HotfixDelegate]
	public delegate Sky.Privirex.ShopMgr __Gen_Hotfix_Delegate203();
	[HotfixDelegate]
	public delegate Sky.Privirex.ShopMgr.ProductEnum __Gen_Hotfix_Delegate204(object p0);
	[HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate205(object p0,Sky.Privirex.ShopMgr.ProductEnum p1);
	[HotfixDelegate]
	public delegate Sky.Privirex.IMsg __Gen_Hotfix_Delegate206(object p0);
	/// <summary>
	/// Takes ProductEnum, bool and PopEnum after the object slot. The enums keep their exact types,
	/// so passing one enum where the other is expected fails to compile.
	/// </summary>
	[HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate207(object p0,Sky.Privirex.ShopMgr.ProductEnum p1,bool p2,Sky.Privirex.ShopMgr.PopEnum p3);
	[HotfixDelegate]
	public delegate Sky.Privirex.SocialView __Gen_Hotfix_Delegate208(object p0);
	[HotfixDelegate]
	public delegate Sky.Privirex.Social_FindFriendView __Gen_Hotfix_Delegate209(object p0);
	[HotfixDelegate]
	public delegate Sky.Privirex.FriendSys __Gen_Hotfix_Delegate210(object p0);
	[HotfixDelegate]
	public delegate Sky.Privirex.Social_FriendsView __Gen_Hotfix_Delegate211(object p0);
	[HotfixDelegate]
	public delegate com.melretra.yangyang.protobuf.Friend __Gen_Hotfix_Delegate212(object p0,int p1);
	[HotfixDelegate]
	public delegate Sky.Privirex.Social_RecentChatView __Gen_Hotfix_Delegate213(object p0);
	[HotfixDelegate]
	public delegate Sky.Privirex.ShopFashionView __Gen_Hotfix_Delegate214();
	[HotfixDelegate]
	public delegate Sky.Privirex.ChangeNameViewHandler __Gen_Hotfix_Delegate215();
	[HotfixDelegate]
	public delegate Sky.Privirex.ChestCtrl __Gen_Hotfix_Delegate216(object p0);
	[HotfixDelegate]
	public delegate Sky.Privirex.DetailInfoHandler __Gen_Hotfix_Delegate217();
	[HotfixDelegate]
	public delegate MonsterLove.StateMachine.StateMachine<Sky.Privirex.OverStates> __Gen_Hotfix_Delegate218(object p0);
	/// <summary>
	/// Two objects then an int, after the object slot. Delegate300 below has the same types but
	/// puts the int second, so the two shapes match different members.
	/// </summary>
	[HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate219(object p0,object p1,object p2,int p3);
	[HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate220(object p0,Sky.Privirex.EndStates p1);
	[HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate221(Platform p0,int p1,object p2);
	[HotfixDelegate]
	public delegate bool __Gen_Hotfix_Delegate222();
	[HotfixDelegate]
	public delegate Sky.Privirex.InfoCardHandler __Gen_Hotfix_Delegate223();
	[HotfixDelegate]
	public delegate Sky.Privirex.LevelChangeHandler __Gen_Hotfix_Delegate224();
	[HotfixDelegate]
	public delegate Sky.Privirex.LoadingHandler __Gen_Hotfix_Delegate225();
	[HotfixDelegate]
	public delegate Sky.Privirex.ModelGudieHandler __Gen_Hotfix_Delegate226();
	[HotfixDelegate]
	public delegate Sky.Privirex.NetLoadingHandler __Gen_Hotfix_Delegate227();
	[HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate228(object p0,long p1,int p2);
	[HotfixDelegate]
	public delegate Sky.Privirex.PropBuyHandler __Gen_Hotfix_Delegate229();
	[HotfixDelegate]
	public delegate com.melretra.yangyang.protobuf.PlayerMatchInfo __Gen_Hotfix_Delegate230(object p0);
	[HotfixDelegate]
	public delegate Sky.Privirex.RankInfoHandler __Gen_Hotfix_Delegate231();
	[HotfixDelegate]
	public delegate Sky.Privirex.RenewHandler __Gen_Hotfix_Delegate232();
	[HotfixDelegate]
	public delegate Sky.Privirex.RuleHandler __Gen_Hotfix_Delegate233();
	/// <summary>
	/// Three Vector3 values follow the object slot. Vector3 is a struct, so the target receives
	/// copies and changes to them do not reach the caller.
	/// </summary>
	[HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate234(object p0,UnityEngine.Vector3 p1,UnityEngine.Vector3 p2,UnityEngine.Vector3 p3);
	/// <summary>
	/// Mixes an int, a Vector3, three more ints and a bool. With repeated ints, only position tells
	/// the three apart.
	/// </summary>
	[HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate235(object p0,int p1,UnityEngine.Vector3 p2,int p3,int p4,int p5,bool p6);
	[HotfixDelegate]
	public delegate System.Collections.IEnumerator __Gen_Hotfix_Delegate236(object p0,object p1,int p2,int p3,float p4,float p5,float p6);
	[HotfixDelegate]
	public delegate Sky.Privirex.SeasonChangeHandler __Gen_Hotfix_Delegate237();
	[HotfixDelegate]
	public delegate Sky.Privirex.SeasonDataHandler __Gen_Hotfix_Delegate238();
	[HotfixDelegate]
	public delegate Sky.Privirex.SeasonRewardHandler __Gen_Hotfix_Delegate239();
	[HotfixDelegate]
	public delegate Sky.Privirex.SeasonRuleHandler __Gen_Hotfix_Delegate240();
	[HotfixDelegate]
	public delegate Sky.Privirex.SettingHandler __Gen_Hotfix_Delegate241();
	[HotfixDelegate]
	public delegate Sky.Privirex.ShopCtrl __Gen_Hotfix_Delegate242(object p0);
	[HotfixDelegate]
	public delegate Sky.Privirex.SurrenderHandler __Gen_Hotfix_Delegate243();
	[HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate244(object p0,Sky.Privirex.Userinfo_type p1);
	[HotfixDelegate]
	public delegate Sky.Privirex.UserInfoViewHandler __Gen_Hotfix_Delegate245();
	[HotfixDelegate]
	public delegate System.Collections.Generic.List<Sky.Privirex.PropInv> __Gen_Hotfix_Delegate246(object p0);
	[HotfixDelegate]
	public delegate System.Collections.Generic.Dictionary<long, com.melretra.yangyang.protobuf.UserTreasure> __Gen_Hotfix_Delegate247(object p0);
	[HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate248(object p0,int[] p1);
	/// <summary>
	/// Delegates 249 and 250 both return a List of long from a SheepType and an int. Delegate249
	/// has no object slot and puts an object last, while Delegate250 leads with the object slot.
	/// These positions make them match different members.
	/// </summary>
	[HotfixDelegate]
	public delegate System.Collections.Generic.List<long> __Gen_Hotfix_Delegate249(Sky.Privirex.SheepType p0,int p1,object p2);
	[HotfixDelegate]
	public delegate System.Collections.Generic.List<long> __Gen_Hotfix_Delegate250(object p0,Sky.Privirex.SheepType p1,int p2);
	/// <summary>
	/// LoginCtrl.LoginMode is returned here and taken by Delegate252, both behind the object slot.
	/// </summary>
	[HotfixDelegate]
	public delegate Sky.Privirex.LoginCtrl.LoginMode __Gen_Hotfix_Delegate251(object p0);
	[HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate252(object p0,Sky.Privirex.LoginCtrl.LoginMode p1);
	[HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate253(object p0,int p1,long p2,object p3);
	[HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate254(object p0,int p1,long p2);
	[HotfixDelegate]
	public delegate System.Collections.Generic.List<object> __Gen_Hotfix_Delegate255(object p0);
	/// <summary>
	/// Delegates 256 and 257 return dictionaries keyed by string whose value types differ,
	/// PhraseItem and PhraseItemInfo. Type arguments are part of the match, so the two are separate
	/// shapes.
	/// </summary>
	[HotfixDelegate]
	public delegate System.Collections.Generic.Dictionary<string, Sky.Privirex.PhraseMgr.PhraseItem> __Gen_Hotfix_Delegate256(object p0);
	[HotfixDelegate]
	public delegate System.Collections.Generic.Dictionary<string, Sky.Privirex.PhraseMgr.PhraseItemInfo> __Gen_Hotfix_Delegate257(object p0);
	[HotfixDelegate]
	public delegate Sky.Privirex.PhraseMgr.PhraseConfig __Gen_Hotfix_Delegate258(object p0);
	[HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate259(object p0,object p1,UnityEngine.Vector2 p2);
	[HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate260(object p0,string[] p1);
	[HotfixDelegate]
	public delegate com.melretra.yangyang.protobuf.RoomInfo __Gen_Hotfix_Delegate261(object p0);
	[HotfixDelegate]
	public delegate com.melretra.yangyang.protobuf.NewPlayerMatchSeasonBonusBDC __Gen_Hotfix_Delegate262(object p0);
	[HotfixDelegate]
	public delegate Sky.Privirex.ShopMgr.Renews __Gen_Hotfix_Delegate263(object p0);
	[HotfixDelegate]
	public delegate System.Collections.Generic.List<object> __Gen_Hotfix_Delegate264(object p0,int p1);
	[HotfixDelegate]
	public delegate System.Collections.Generic.Dictionary<string, object> __Gen_Hotfix_Delegate265(object p0,int p1);
	/// <summary>
	/// Delegates 266 to 269 share three leading floats and then shorten step by step. Delegate266
	/// ends with two Vector3, a Color and an object; 267 drops the Color, 268 drops one Vector3,
	/// and 269 stops after the floats.
	/// </summary>
	[HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate266(object p0,float p1,float p2,float p3,UnityEngine.Vector3 p4,UnityEngine.Vector3 p5,UnityEngine.Color p6,object p7);
	[HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate267(object p0,float p1,float p2,float p3,UnityEngine.Vector3 p4,UnityEngine.Vector3 p5,object p6);
	[HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate268(object p0,float p1,float p2,float p3,UnityEngine.Vector3 p4,object p5);
	[HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate269(object p0,float p1,float p2,float p3);
	[HotfixDelegate]
	public delegate System.Collections.Generic.Dictionary<string, object> __Gen_Hotfix_Delegate270(object p0,long p1);
	[HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate271(int p0);
	[HotfixDelegate]
	public delegate Sky.Privirex.PopupTip __Gen_Hotfix_Delegate272();
	[HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate273(object p0,bool p1,object p2,object p3);
	[HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate274(object p0,object p1,object p2,object p3);
	/// <summary>
	/// The PopupTip shapes take eight, nine and ten parameters, with bools at fixed positions. In
	/// Delegate277 a bool comes first with no object slot. The objects around each bool give no
	/// type check, so every argument must sit in its declared place.
	/// </summary>
	[HotfixDelegate]
	public delegate Sky.Privirex.PopupTip __Gen_Hotfix_Delegate275(object p0,object p1,object p2,object p3,object p4,object p5,bool p6,object p7);
	[HotfixDelegate]
	public delegate Sky.Privirex.PopupTip __Gen_Hotfix_Delegate276(object p0,object p1,object p2,object p3,object p4,object p5,object p6,bool p7,object p8);
	[HotfixDelegate]
	public delegate Sky.Privirex.PopupTip __Gen_Hotfix_Delegate277(bool p0,object p1,object p2,object p3,object p4,object p5,object p6,object p7,bool p8,object p9);
	/// <summary>
	/// The target must assign each out parameter before it returns, and the caller's variable holds
	/// that value afterwards. In Delegate278 an int? follows the out List; in Delegate279 the out
	/// PropInfo is last.
	/// </summary>
	[HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate278(object p0,object p1,out System.Collections.Generic.List<com.melretra.yangyang.protobuf.PropInfo> p2,int? p3);
	[HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate279(object p0,object p1,out com.melretra.yangyang.protobuf.PropInfo p2);
	[HotfixDelegate]
	public delegate Sky.Privirex.PropAttr __Gen_Hotfix_Delegate280(object p0,int p1);
	[HotfixDelegate]
	public delegate com.melretra.yangyang.protobuf.PropInfo __Gen_Hotfix_Delegate281(object p0,int p1);
	[HotfixDelegate]
	public delegate System.Collections.Generic.List<com.melretra.yangyang.protobuf.PropInfo> __Gen_Hotfix_Delegate282(object p0,int p1);
	/// <summary>
	/// ChangeHeadView is returned here with no parameters, while Delegate177 returns it from an
	/// object slot. Delegate284 then returns ChangeHeadCtrl from an object, and the view and ctrl
	/// shapes that follow repeat that split.
	/// </summary>
	[HotfixDelegate]
	public delegate Sky.Privirex.ChangeHeadView __Gen_Hotfix_Delegate283();
	[HotfixDelegate]
	public delegate Sky.Privirex.ChangeHeadCtrl __Gen_Hotfix_Delegate284(object p0);
	[HotfixDelegate]
	public delegate Sky.Privirex.EmailView __Gen_Hotfix_Delegate285();
	[HotfixDelegate]
	public delegate Sky.Privirex.EmailCtrl __Gen_Hotfix_Delegate286(object p0);
	[HotfixDelegate]
	public delegate Sky.Privirex.IapShopView __Gen_Hotfix_Delegate287();
	[HotfixDelegate]
	public delegate Sky.Privirex.IapShopCtrl __Gen_Hotfix_Delegate288(object p0);
	[HotfixDelegate]
	public delegate Sky.Privirex.MainMenuView __Gen_Hotfix_Delegate289();
	[HotfixDelegate]
	public delegate Sky.Privirex.TitleHandler __Gen_Hotfix_Delegate290(object p0);
	[HotfixDelegate]
	public delegate Sky.Privirex.PhraseView __Gen_Hotfix_Delegate291();
	[HotfixDelegate]
	public delegate Sky.Privirex.PhraseCtrl __Gen_Hotfix_Delegate292(object p0);
	[HotfixDelegate]
	public delegate Sky.Privirex.PropPackView __Gen_Hotfix_Delegate293();
	[HotfixDelegate]
	public delegate Sky.Privirex.PropPackCtrl __Gen_Hotfix_Delegate294(object p0);
	[HotfixDelegate]
	public delegate Sky.Privirex.PropReadyCtrl __Gen_Hotfix_Delegate295(object p0);
	[HotfixDelegate]
	public delegate Sky.Privirex.PropReadyView __Gen_Hotfix_Delegate296();
	[HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate297(object p0,float p1,object p2);
	[HotfixDelegate]
	public delegate Sky.Privirex.ReadyFightView __Gen_Hotfix_Delegate298();
	[HotfixDelegate]
	public delegate Sky.Privirex.ReadyFightCtrl __Gen_Hotfix_Delegate299(object p0);
	[HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate300(object p0,object p1,int p2,object p3);
	/// <summary>
	/// Takes two Vector3 values between two objects, and both structs are copied in. Swapping p2
	/// and p3 compiles but changes what the target sees.
	/// </summary>
	[HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate301(object p0,object p1,UnityEngine.Vector3 p2,UnityEngine.Vector3 p3,object p4);
	[HotfixDelegate]
	public delegate System.Collections.IEnumerator __Gen_Hotfix_Delegate302(object p0,int p1,object p2);
	[HotfixDelegate]
	public delegate Sky.Privirex.RoomChooseView __Gen_Hotfix_Delegate303();
	[HotfixDelegate]
	public delegate Sky.Privirex.RoomChooseCtrl __Gen_Hotfix_Delegate304(object p0);
	[HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate305(object p0,Sky.Privirex.RoomChooseView.SVModel p1);
	[HotfixDelegate]
	public delegate Sky.Privirex.sheepFashionShopCtrl __Gen_Hotfix_Delegate306(object p0);
	[HotfixDelegate]
	public delegate Sky.Privirex.SocialView __Gen_Hotfix_Delegate307();
	[HotfixDelegate]
	public delegate Sky.Privirex.SocialCtrl __Gen_Hotfix_Delegate308(object p0);
	[HotfixDelegate]
	public delegate Sky.Privirex.Social_FindFriendView __Gen_Hotfix_Delegate309();
	[HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate31(object p0,object p1,float p2,float p3,float p4,UnityEngine.Vector3 p5,UnityEngine.Vector3 p6,object p7);
	[HotfixDelegate]
	public delegate Sky.Privirex.Social_FindFriendCtrl __Gen_Hotfix_Delegate310(object p0);
	[HotfixDelegate]
	public delegate Sky.Privirex.Social_FriendsView __Gen_Hotfix_Delegate311();
	[HotfixDelegate]
	public delegate Sky.Privirex.Social_FriendsCtrl __Gen_Hotfix_Delegate312(object p0);
	[HotfixDelegate]
	public delegate Sky.Privirex.Social_RecentChatView __Gen_Hotfix_Delegate313();
	[HotfixDelegate]
	public delegate Sky.Privirex.Social_RecentChatCtrl __Gen_Hotfix_Delegate314(object p0);
	/// <summary>
	/// Returns a dictionary whose values are NetWorkManager.ReceiveFun delegates keyed by int. The
	/// caller gets the whole map, not one entry.
	/// </summary>
	[HotfixDelegate]
	public delegate System.Collections.Generic.Dictionary<int, Sky.Privirex.NetWorkManager.ReceiveFun> __Gen_Hotfix_Delegate315(object p0);
	/// <summary>
	/// Takes a single int with no object slot and returns UIAtlas. A member with an object receiver
	/// in front would not fit.
	/// </summary>
	[HotfixDelegate]
	public delegate UIAtlas __Gen_Hotfix_Delegate316(int p0);
	[HotfixDelegate]
	public delegate long __Gen_Hotfix_Delegate317();
	[HotfixDelegate]
	public delegate System.Collections.Generic.Dictionary<string, object> __Gen_Hotfix_Delegate318(object p0);
	/// <summary>
	/// Delegates 319, 320 and 321 have no object slot and convert between DateTime and numbers.
	/// They go from nothing to DateTime, from double to DateTime, and from DateTime to long.
	/// </summary>
	[HotfixDelegate]
	public delegate System.DateTime __Gen_Hotfix_Delegate319();
	[HotfixDelegate]
	public delegate System.Collections.IEnumerator __Gen_Hotfix_Delegate32(object p0);
	[HotfixDelegate]
	public delegate System.DateTime __Gen_Hotfix_Delegate320(double p0);
	[HotfixDelegate]
	public delegate long __Gen_Hotfix_Delegate321(System.DateTime p0);
	/// <summary>
	/// Takes the same CoinType and long pair as Delegate24 but without the object slot, so p0 here
	/// is the enum rather than an instance.
	/// </summary>
	[HotfixDelegate]
	public delegate bool __Gen_Hotfix_Delegate322(yangyang.Type.CoinType p0,long p1);
	/// <summary>
	/// Three floats in and one float out, with no object slot. The values bind purely by position.
	/// </summary>
	[HotfixDelegate]
	public delegate float __Gen_Hotfix_Delegate323(float p0,float p1,float p2);
	/// <summary>
	/// Returns a string from three objects. Like Delegates 23 and 150, it shows how
	/// string-returning shapes differ only by how many object arguments they take.
	/// </summary>
	[HotfixDelegate]
	public delegate string __Gen_Hotfix_Delegate324(object p0,object p1,object p2);
}
