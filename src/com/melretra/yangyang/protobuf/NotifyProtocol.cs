/*
 * Holds one protobuf-net message that pairs a small integer header with optional nested payload
 * objects, each bound to a fixed wire field number. The three header integers are marked required,
 * so they are written on every serialization, even when zero. The text field and each payload are
 * written only when they differ from their declared default of empty or null. A sender fills the
 * header and whichever payload slots it needs and hands the instance to protobuf-net; a receiver
 * gets the same shape back, with absent slots left null. Field numbers with no matching member are
 * kept in an extension object and survive a read-then-write round trip.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace com.melretra.yangyang.protobuf
{
	/// <summary>
	/// The contract name feeds schema generation and never reaches the wire; only the member
	/// numbers below decide how bytes are matched to properties. Serializable concerns the .NET
	/// runtime serializers and has no effect on protobuf-net encoding.
	/// </summary>
	[Serializable, global::ProtoBuf.ProtoContract(Name = @"NotifyProtocol")]
	public class NotifyProtocol : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// protobuf-net runs this constructor when it deserializes, since nothing here tells it to
		/// skip constructors, so the string.Empty initializer on the text field is in place before
		/// any wire data is applied.
		/// </summary>
		public NotifyProtocol() {}
		
		/// <summary>
		/// Field 1 is a varint with key byte 0x08 (1 shifted left 3, wire type 0). Because it is
		/// required, it is written even when zero, so the receiver always sees an explicit value
		/// instead of inferring a default. TwosComplement stores negatives as plain 64-bit varints,
		/// so -1 costs ten bytes after the key.
		/// </summary>
		private int _protocolId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"protocolId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int protocolId
		{
			get { return _protocolId; }
			// The setter accepts any int with no range check, so a negative or otherwise
			// unexpected identifier is serialized exactly as given.
			set { _protocolId = value; }
		}
		/// <summary>
		/// This field is declared second but numbered 44; only the number matters on the wire,
		/// never the declaration order. Its key is 44*8+0 = 352, which needs two varint bytes, 0xE0
		/// 0x02, because numbers above 15 no longer fit a one-byte key. With protocolId 5, result 0
		/// and messageId 7, the three header fields together take 2 + 2 + 3 = 7 bytes.
		/// </summary>
		private int _messageId;
		[global::ProtoBuf.ProtoMember(44, IsRequired = true, Name = @"messageId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int messageId
		{
			// If the same scalar field number appears more than once in the input, the last
			// occurrence wins and overwrites the earlier value.
			get { return _messageId; }
			set { _messageId = value; }
		}
		/// <summary>
		/// Field 2 has key byte 0x10 and is also required, so it is always written. Nothing in this
		/// class checks result against the text field or against which payload slots are filled.
		/// </summary>
		private int _result;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int result
		{
			// On a fresh instance, before any deserialization, this returns 0, the same value a
			// zero on the wire would produce.
			get { return _result; }
			set { _result = value; }
		}
		/// <summary>
		/// The initializer and the DefaultValue("") attribute agree, so an empty value is skipped
		/// on write, and a reader that finds no field 3 keeps the initializer's empty string rather
		/// than null. A value such as "ok" costs four bytes: key 0x1A (3*8+2), a length byte 2,
		/// then the two UTF-8 bytes. Assigning null is also skipped on write, but this instance's
		/// getter then returns null until it is reassigned.
		/// </summary>
		private string _msg = string.Empty;
		/// <summary>
		/// IsRequired false is what allows the empty string to be skipped; with true, the key and a
		/// zero length would be written even for an empty value.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string msg
		{
			get { return _msg; }
			set { _msg = value; }
		}
		/// <summary>
		/// This is the first payload slot, and every payload slot is built the same way: a
		/// reference that defaults to null, which protobuf-net leaves out entirely, so an empty
		/// slot adds no bytes. A non-null payload is written length-delimited: key 0x22 (4*8+2), a
		/// varint byte count, then the nested object's own encoding. A 200-byte nested encoding
		/// therefore gets the prefix 0x22 0xC8 0x01, three bytes of overhead.
		/// </summary>
		private global::com.melretra.yangyang.protobuf.RegisterResp _registerResp;
		/// <summary>
		/// DefaultValue(null) matches the field's implicit starting value, so default detection and
		/// the constructor's state line up. DataFormat.Default on a nested type selects the
		/// length-prefixed form rather than a group.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"registerResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::com.melretra.yangyang.protobuf.RegisterResp registerResp
		{
			// The getter returns the stored reference itself, not a copy, so changes to the
			// returned object change what this envelope will serialize.
			get { return _registerResp; }
			// Assigning null clears the slot, so the next serialization omits field 4. Assigning a
			// new object replaces the old one wholesale.
			set { _registerResp = value; }
		}
		/// <summary>
		/// Field 5 has key 0x2A. Slots are independent: setting this one does not clear
		/// registerResp or any other slot, so several payloads travel together in one envelope when
		/// a sender fills them.
		/// </summary>
		private global::com.melretra.yangyang.protobuf.LoginResp _loginResp;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"loginResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::com.melretra.yangyang.protobuf.LoginResp loginResp
		{
			get { return _loginResp; }
			set { _loginResp = value; }
		}
		/// <summary>
		/// Field 6 has key 0x32. A non-null but empty payload still costs two bytes, 0x32 0x00, and
		/// the reader then gets a fresh instance instead of null, so present-but-empty and absent
		/// stay distinguishable on the receiving side.
		/// </summary>
		private global::com.melretra.yangyang.protobuf.KeepAliveBDC _keepAliveBDC;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"keepAliveBDC", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::com.melretra.yangyang.protobuf.KeepAliveBDC keepAliveBDC
		{
			get { return _keepAliveBDC; }
			set { _keepAliveBDC = value; }
		}
		/// <summary>
		/// This slot is numbered 78 though it is declared among low numbers. Key 78*8+2 = 626
		/// encodes as 0xF2 0x04: the low seven bits, 114, with the continuation bit set give 0xF2,
		/// and 626 &gt;&gt; 7 = 4 supplies the second byte.
		/// </summary>
		private global::com.melretra.yangyang.protobuf.UserDupLoginBDC _userDupLoginBDC;
		[global::ProtoBuf.ProtoMember(78, IsRequired = false, Name = @"userDupLoginBDC", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::com.melretra.yangyang.protobuf.UserDupLoginBDC userDupLoginBDC
		{
			get { return _userDupLoginBDC; }
			set { _userDupLoginBDC = value; }
		}
		/// <summary>
		/// Field 86 has key 690, encoded 0xB2 0x05. Renaming the property or its Name string leaves
		/// the encoded bytes unchanged. Changing the number sends data already encoded under 86
		/// somewhere else: to another member, or to the extension object.
		/// </summary>
		private global::com.melretra.yangyang.protobuf.BindThirdIdResp _bindThirdIdResp;
		[global::ProtoBuf.ProtoMember(86, IsRequired = false, Name = @"bindThirdIdResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::com.melretra.yangyang.protobuf.BindThirdIdResp bindThirdIdResp
		{
			get { return _bindThirdIdResp; }
			set { _bindThirdIdResp = value; }
		}
		/// <summary>
		/// Field 113 has key 906, encoded 0x8A 0x07. Like every key above 15 and below 2048, it
		/// takes two bytes.
		/// </summary>
		private global::com.melretra.yangyang.protobuf.CheckBindThirdIdResp _checkBindThirdIdResp;
		[global::ProtoBuf.ProtoMember(113, IsRequired = false, Name = @"checkBindThirdIdResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::com.melretra.yangyang.protobuf.CheckBindThirdIdResp checkBindThirdIdResp
		{
			get { return _checkBindThirdIdResp; }
			set { _checkBindThirdIdResp = value; }
		}
		/// <summary>
		/// Field 114 is the highest number in this class; its key 914 encodes as 0x92 0x07. A new
		/// member needs a number that no member here already uses.
		/// </summary>
		private global::com.melretra.yangyang.protobuf.CheckBindPlayerResp _checkBindPlayerResp;
		[global::ProtoBuf.ProtoMember(114, IsRequired = false, Name = @"checkBindPlayerResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::com.melretra.yangyang.protobuf.CheckBindPlayerResp checkBindPlayerResp
		{
			get { return _checkBindPlayerResp; }
			set { _checkBindPlayerResp = value; }
		}
		/// <summary>
		/// Field 7 has key 0x3A and returns to the one-byte range. Only fields 1 through 15 have
		/// keys that fit in a single byte.
		/// </summary>
		private global::com.melretra.yangyang.protobuf.ModeResp _modeResp;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"modeResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::com.melretra.yangyang.protobuf.ModeResp modeResp
		{
			get { return _modeResp; }
			set { _modeResp = value; }
		}
		/// <summary>
		/// Field 8 has key 0x42. If the same message field number appears twice in one input,
		/// protobuf-net merges the second occurrence into the instance built from the first instead
		/// of replacing it. Nested scalars then take the later value and nested lists grow.
		/// </summary>
		private global::com.melretra.yangyang.protobuf.RoomResp _roomResp;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"roomResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::com.melretra.yangyang.protobuf.RoomResp roomResp
		{
			get { return _roomResp; }
			set { _roomResp = value; }
		}
		/// <summary>
		/// Field 9 has key 0x4A. When data is merged into an existing envelope rather than a new
		/// one, a slot that already holds an object is merged into by the same rule, not replaced.
		/// </summary>
		private global::com.melretra.yangyang.protobuf.EntryResp _entryResp;
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"entryResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::com.melretra.yangyang.protobuf.EntryResp entryResp
		{
			get { return _entryResp; }
			set { _entryResp = value; }
		}
		/// <summary>
		/// Fields 10 and 11 sit next to each other, but nothing in the class makes them, or any
		/// other pair, mutually exclusive. Unlike a protobuf oneof, every combination of set and
		/// null slots can be represented and is serialized as given.
		/// </summary>
		private global::com.melretra.yangyang.protobuf.EnterTableResp _enterTableResp;
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"enterTableResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::com.melretra.yangyang.protobuf.EnterTableResp enterTableResp
		{
			get { return _enterTableResp; }
			set { _enterTableResp = value; }
		}
		/// <summary>
		/// Field 11 has key 0x5A. When this slot and enterTableResp are both set on one instance,
		/// each costs its own key, length and body.
		/// </summary>
		private global::com.melretra.yangyang.protobuf.EnterTableBDC _enterTableBDC;
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"enterTableBDC", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::com.melretra.yangyang.protobuf.EnterTableBDC enterTableBDC
		{
			get { return _enterTableBDC; }
			set { _enterTableBDC = value; }
		}
		/// <summary>
		/// This slot and the next are numbered 46 and 47 while placed beside 10 and 11. Keys 46*8+2
		/// = 370 and 47*8+2 = 378 encode as 0xF2 0x02 and 0xFA 0x02.
		/// </summary>
		private global::com.melretra.yangyang.protobuf.ExitTableResp _exitTableResp;
		[global::ProtoBuf.ProtoMember(46, IsRequired = false, Name = @"exitTableResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::com.melretra.yangyang.protobuf.ExitTableResp exitTableResp
		{
			get { return _exitTableResp; }
			set { _exitTableResp = value; }
		}
		private global::com.melretra.yangyang.protobuf.ExitTableBDC _exitTableBDC;
		[global::ProtoBuf.ProtoMember(47, IsRequired = false, Name = @"exitTableBDC", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::com.melretra.yangyang.protobuf.ExitTableBDC exitTableBDC
		{
			get { return _exitTableBDC; }
			set { _exitTableBDC = value; }
		}
		/// <summary>
		/// Fields 12 through 15 keep one-byte keys: 0x62, 0x6A, 0x72 and 0x7A.
		/// </summary>
		private global::com.melretra.yangyang.protobuf.MyLeaderboardResp _myLeaderboardResp;
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"myLeaderboardResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::com.melretra.yangyang.protobuf.MyLeaderboardResp myLeaderboardResp
		{
			get { return _myLeaderboardResp; }
			set { _myLeaderboardResp = value; }
		}
		private global::com.melretra.yangyang.protobuf.MatchLeaderboardResp _matchLeaderboardResp;
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"matchLeaderboardResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::com.melretra.yangyang.protobuf.MatchLeaderboardResp matchLeaderboardResp
		{
			get { return _matchLeaderboardResp; }
			set { _matchLeaderboardResp = value; }
		}
		/// <summary>
		/// Field 14 has key 0x72. The byte count in front of each payload lets a reader that does
		/// not recognise a number skip exactly that many bytes, which is how unknown numbers reach
		/// the extension object intact.
		/// </summary>
		private global::com.melretra.yangyang.protobuf.PropInfoResp _propInfoResp;
		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"propInfoResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::com.melretra.yangyang.protobuf.PropInfoResp propInfoResp
		{
			get { return _propInfoResp; }
			set { _propInfoResp = value; }
		}
		private global::com.melretra.yangyang.protobuf.PropBagResp _propBagResp;
		[global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"propBagResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::com.melretra.yangyang.protobuf.PropBagResp propBagResp
		{
			get { return _propBagResp; }
			set { _propBagResp = value; }
		}
		/// <summary>
		/// Field 16 is the first payload number past the one-byte range: key 130 encodes as 0x82
		/// 0x01, so each non-null payload numbered 16 or higher pays one extra key byte.
		/// </summary>
		private global::com.melretra.yangyang.protobuf.UnLockSkillResp _unLockSkillResp;
		[global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = @"unLockSkillResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::com.melretra.yangyang.protobuf.UnLockSkillResp unLockSkillResp
		{
			get { return _unLockSkillResp; }
			set { _unLockSkillResp = value; }
		}
		/// <summary>
		/// Field 17 has key 138, encoded 0x8A 0x01. A body longer than 127 bytes also needs a
		/// two-byte length, so a 300-byte body here is preceded by 0x8A 0x01 0xAC 0x02.
		/// </summary>
		private global::com.melretra.yangyang.protobuf.BuyPropResp _buyPropResp;
		[global::ProtoBuf.ProtoMember(17, IsRequired = false, Name = @"buyPropResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::com.melretra.yangyang.protobuf.BuyPropResp buyPropResp
		{
			get { return _buyPropResp; }
			set { _buyPropResp = value; }
		}
		/// <summary>
		/// Field 79 has key 634, encoded 0xFA 0x04, and sits among 17 to 20. The property order in
		/// this file is not the numeric order, so numbers cannot be inferred from position.
		/// </summary>
		private global::com.melretra.yangyang.protobuf.BuyMallPropResp _buyMallPropResp;
		[global::ProtoBuf.ProtoMember(79, IsRequired = false, Name = @"buyMallPropResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::com.melretra.yangyang.protobuf.BuyMallPropResp buyMallPropResp
		{
			get { return _buyMallPropResp; }
			set { _buyMallPropResp = value; }
		}
		private global::com.melretra.yangyang.protobuf.PropHoleResp _propHoleResp;
		[global::ProtoBuf.ProtoMember(18, IsRequired = false, Name = @"propHoleResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::com.melretra.yangyang.protobuf.PropHoleResp propHoleResp
		{
			get { return _propHoleResp; }
			set { _propHoleResp = value; }
		}
		private global::com.melretra.yangyang.protobuf.SavePropHoleResp _savePropHoleResp;
		[global::ProtoBuf.ProtoMember(19, IsRequired = false, Name = @"savePropHoleResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::com.melretra.yangyang.protobuf.SavePropHoleResp savePropHoleResp
		{
			get { return _savePropHoleResp; }
			set { _savePropHoleResp = value; }
		}
		private global::com.melretra.yangyang.protobuf.BuyPropHoleResp _buyPropHoleResp;
		[global::ProtoBuf.ProtoMember(20, IsRequired = false, Name = @"buyPropHoleResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::com.melretra.yangyang.protobuf.BuyPropHoleResp buyPropHoleResp
		{
			get { return _buyPropHoleResp; }
			set { _buyPropHoleResp = value; }
		}
		/// <summary>
		/// Fields 87 and 89 through 93 cluster here. No member in this class is assigned 88, so
		/// data arriving under that number lands in the extension object rather than in a property.
		/// </summary>
		private global::com.melretra.yangyang.protobuf.OpenTreasureBoxResp _openTreasureBoxResp;
		[global::ProtoBuf.ProtoMember(87, IsRequired = false, Name = @"openTreasureBoxResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::com.melretra.yangyang.protobuf.OpenTreasureBoxResp openTreasureBoxResp
		{
			get { return _openTreasureBoxResp; }
			set { _openTreasureBoxResp = value; }
		}
		/// <summary>
		/// Field 89 has key 714, encoded 0xCA 0x05.
		/// </summary>
		private global::com.melretra.yangyang.protobuf.GetNewTreasureBDC _getNewTreasureBDC;
		[global::ProtoBuf.ProtoMember(89, IsRequired = false, Name = @"getNewTreasureBDC", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::com.melretra.yangyang.protobuf.GetNewTreasureBDC getNewTreasureBDC
		{
			get { return _getNewTreasureBDC; }
			set { _getNewTreasureBDC = value; }
		}
		private global::com.melretra.yangyang.protobuf.GetUserTreasureInfoResp _getUserTreasureInfoResp;
		[global::ProtoBuf.ProtoMember(90, IsRequired = false, Name = @"getUserTreasureInfoResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::com.melretra.yangyang.protobuf.GetUserTreasureInfoResp getUserTreasureInfoResp
		{
			get { return _getUserTreasureInfoResp; }
			set { _getUserTreasureInfoResp = value; }
		}
		private global::com.melretra.yangyang.protobuf.GetAllUserPropInfosResp _getAllUserPropInfosResp;
		[global::ProtoBuf.ProtoMember(91, IsRequired = false, Name = @"getAllUserPropInfosResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::com.melretra.yangyang.protobuf.GetAllUserPropInfosResp getAllUserPropInfosResp
		{
			get { return _getAllUserPropInfosResp; }
			set { _getAllUserPropInfosResp = value; }
		}
		private global::com.melretra.yangyang.protobuf.GetAllUnlockPropResp _getAllUnlockPropResp;
		[global::ProtoBuf.ProtoMember(92, IsRequired = false, Name = @"getAllUnlockPropResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::com.melretra.yangyang.protobuf.GetAllUnlockPropResp getAllUnlockPropResp
		{
			get { return _getAllUnlockPropResp; }
			set { _getAllUnlockPropResp = value; }
		}
		private global::com.melretra.yangyang.protobuf.ChangeUserPropBDC _changeUserPropBDC;
		[global::ProtoBuf.ProtoMember(93, IsRequired = false, Name = @"changeUserPropBDC", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::com.melretra.yangyang.protobuf.ChangeUserPropBDC changeUserPropBDC
		{
			get { return _changeUserPropBDC; }
			set { _changeUserPropBDC = value; }
		}
		/// <summary>
		/// Fields 21 through 32 follow in an unbroken run, each a nullable nested payload with a
		/// two-byte key. Field 21 has key 170, encoded 0xAA 0x01.
		/// </summary>
		private global::com.melretra.yangyang.protobuf.GamePrepareResp _gamePrepareResp;
		[global::ProtoBuf.ProtoMember(21, IsRequired = false, Name = @"gamePrepareResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::com.melretra.yangyang.protobuf.GamePrepareResp gamePrepareResp
		{
			get { return _gamePrepareResp; }
			set { _gamePrepareResp = value; }
		}
		private global::com.melretra.yangyang.protobuf.GamePrepareBDC _gamePrepareBDC;
		[global::ProtoBuf.ProtoMember(22, IsRequired = false, Name = @"gamePrepareBDC", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::com.melretra.yangyang.protobuf.GamePrepareBDC gamePrepareBDC
		{
			get { return _gamePrepareBDC; }
			set { _gamePrepareBDC = value; }
		}
		/// <summary>
		/// Field 23 has key 186, encoded 0xBA 0x01. The setter stores the reference as given, so
		/// one object placed in two envelopes is serialized from its current state each time either
		/// envelope is written.
		/// </summary>
		private global::com.melretra.yangyang.protobuf.PropPrepareBDC _propPrepareBDC;
		[global::ProtoBuf.ProtoMember(23, IsRequired = false, Name = @"propPrepareBDC", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::com.melretra.yangyang.protobuf.PropPrepareBDC propPrepareBDC
		{
			get { return _propPrepareBDC; }
			set { _propPrepareBDC = value; }
		}
		private global::com.melretra.yangyang.protobuf.ResourceLoadBDC _resourceLoadBDC;
		[global::ProtoBuf.ProtoMember(24, IsRequired = false, Name = @"resourceLoadBDC", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::com.melretra.yangyang.protobuf.ResourceLoadBDC resourceLoadBDC
		{
			get { return _resourceLoadBDC; }
			set { _resourceLoadBDC = value; }
		}
		private global::com.melretra.yangyang.protobuf.ResourceLoadedResp _resourceLoadedResp;
		[global::ProtoBuf.ProtoMember(25, IsRequired = false, Name = @"resourceLoadedResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::com.melretra.yangyang.protobuf.ResourceLoadedResp resourceLoadedResp
		{
			get { return _resourceLoadedResp; }
			set { _resourceLoadedResp = value; }
		}
		/// <summary>
		/// Field 26 has key 210, encoded 0xD2 0x01. A getter on an unset slot returns null, so any
		/// payload read from here has to be tested for null before use.
		/// </summary>
		private global::com.melretra.yangyang.protobuf.GameStartBDC _gameStartBDC;
		[global::ProtoBuf.ProtoMember(26, IsRequired = false, Name = @"gameStartBDC", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::com.melretra.yangyang.protobuf.GameStartBDC gameStartBDC
		{
			get { return _gameStartBDC; }
			set { _gameStartBDC = value; }
		}
		private global::com.melretra.yangyang.protobuf.AddSheepInQueueBDC _addSheepInQueueBDC;
		[global::ProtoBuf.ProtoMember(27, IsRequired = false, Name = @"addSheepInQueueBDC", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::com.melretra.yangyang.protobuf.AddSheepInQueueBDC addSheepInQueueBDC
		{
			get { return _addSheepInQueueBDC; }
			set { _addSheepInQueueBDC = value; }
		}
		private global::com.melretra.yangyang.protobuf.SetDownPropBDC _setDownPropBDC;
		[global::ProtoBuf.ProtoMember(28, IsRequired = false, Name = @"setDownPropBDC", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::com.melretra.yangyang.protobuf.SetDownPropBDC setDownPropBDC
		{
			get { return _setDownPropBDC; }
			set { _setDownPropBDC = value; }
		}
		/// <summary>
		/// Field 29 has key 234, encoded 0xEA 0x01.
		/// </summary>
		private global::com.melretra.yangyang.protobuf.CollisionPropResp _collisionPropResp;
		[global::ProtoBuf.ProtoMember(29, IsRequired = false, Name = @"collisionPropResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::com.melretra.yangyang.protobuf.CollisionPropResp collisionPropResp
		{
			get { return _collisionPropResp; }
			set { _collisionPropResp = value; }
		}
		private global::com.melretra.yangyang.protobuf.CollisionPropBDC _collisionPropBDC;
		[global::ProtoBuf.ProtoMember(30, IsRequired = false, Name = @"collisionPropBDC", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::com.melretra.yangyang.protobuf.CollisionPropBDC collisionPropBDC
		{
			get { return _collisionPropBDC; }
			set { _collisionPropBDC = value; }
		}
		private global::com.melretra.yangyang.protobuf.SetDownSheepResp _setDownSheepResp;
		[global::ProtoBuf.ProtoMember(31, IsRequired = false, Name = @"setDownSheepResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::com.melretra.yangyang.protobuf.SetDownSheepResp setDownSheepResp
		{
			get { return _setDownSheepResp; }
			set { _setDownSheepResp = value; }
		}
		private global::com.melretra.yangyang.protobuf.SetDownSheepBDC _setDownSheepBDC;
		[global::ProtoBuf.ProtoMember(32, IsRequired = false, Name = @"setDownSheepBDC", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::com.melretra.yangyang.protobuf.SetDownSheepBDC setDownSheepBDC
		{
			get { return _setDownSheepBDC; }
			set { _setDownSheepBDC = value; }
		}
		/// <summary>
		/// The run skips 33, which no member here uses, and resumes at 34. A field 33 in incoming
		/// bytes is kept only as extension data and is written out again unchanged if this instance
		/// is serialized.
		/// </summary>
		private global::com.melretra.yangyang.protobuf.SettleRepotBDC _settleRepotBDC;
		[global::ProtoBuf.ProtoMember(34, IsRequired = false, Name = @"settleRepotBDC", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::com.melretra.yangyang.protobuf.SettleRepotBDC settleRepotBDC
		{
			get { return _settleRepotBDC; }
			set { _settleRepotBDC = value; }
		}
		private global::com.melretra.yangyang.protobuf.InterfaceUpdateBDC _interfaceUpdateBDC;
		[global::ProtoBuf.ProtoMember(35, IsRequired = false, Name = @"interfaceUpdateBDC", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::com.melretra.yangyang.protobuf.InterfaceUpdateBDC interfaceUpdateBDC
		{
			get { return _interfaceUpdateBDC; }
			set { _interfaceUpdateBDC = value; }
		}
		/// <summary>
		/// Field 36 has key 290, encoded 0xA2 0x02.
		/// </summary>
		private global::com.melretra.yangyang.protobuf.UsePropResp _usePropResp;
		[global::ProtoBuf.ProtoMember(36, IsRequired = false, Name = @"usePropResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::com.melretra.yangyang.protobuf.UsePropResp usePropResp
		{
			get { return _usePropResp; }
			set { _usePropResp = value; }
		}
		private global::com.melretra.yangyang.protobuf.UsePropBDC _usePropBDC;
		[global::ProtoBuf.ProtoMember(37, IsRequired = false, Name = @"usePropBDC", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::com.melretra.yangyang.protobuf.UsePropBDC usePropBDC
		{
			get { return _usePropBDC; }
			set { _usePropBDC = value; }
		}
		private global::com.melretra.yangyang.protobuf.RemoveSheepResp _removeSheepResp;
		[global::ProtoBuf.ProtoMember(38, IsRequired = false, Name = @"removeSheepResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::com.melretra.yangyang.protobuf.RemoveSheepResp removeSheepResp
		{
			get { return _removeSheepResp; }
			set { _removeSheepResp = value; }
		}
		private global::com.melretra.yangyang.protobuf.RemoveSheepBDC _removeSheepBDC;
		[global::ProtoBuf.ProtoMember(39, IsRequired = false, Name = @"removeSheepBDC", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::com.melretra.yangyang.protobuf.RemoveSheepBDC removeSheepBDC
		{
			get { return _removeSheepBDC; }
			set { _removeSheepBDC = value; }
		}
		/// <summary>
		/// Field 45 sits between 39 and 54 in source order; its key 362 encodes as 0xEA 0x02.
		/// </summary>
		private global::com.melretra.yangyang.protobuf.GameReGetCommndResp _gameReGetCommndResp;
		[global::ProtoBuf.ProtoMember(45, IsRequired = false, Name = @"gameReGetCommndResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::com.melretra.yangyang.protobuf.GameReGetCommndResp gameReGetCommndResp
		{
			get { return _gameReGetCommndResp; }
			set { _gameReGetCommndResp = value; }
		}
		/// <summary>
		/// Fields 54 through 59 run in order. Number 52 is not assigned in this class, and 53
		/// appears further down on changeNameResp.
		/// </summary>
		private global::com.melretra.yangyang.protobuf.PlayerGiveUpResp _playerGiveUpResp;
		[global::ProtoBuf.ProtoMember(54, IsRequired = false, Name = @"playerGiveUpResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::com.melretra.yangyang.protobuf.PlayerGiveUpResp playerGiveUpResp
		{
			get { return _playerGiveUpResp; }
			set { _playerGiveUpResp = value; }
		}
		private global::com.melretra.yangyang.protobuf.PlayerGiveUpBDC _playerGiveUpBDC;
		[global::ProtoBuf.ProtoMember(55, IsRequired = false, Name = @"playerGiveUpBDC", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::com.melretra.yangyang.protobuf.PlayerGiveUpBDC playerGiveUpBDC
		{
			get { return _playerGiveUpBDC; }
			set { _playerGiveUpBDC = value; }
		}
		/// <summary>
		/// Field 56 has key 450, encoded 0xC2 0x03.
		/// </summary>
		private global::com.melretra.yangyang.protobuf.BuffExpireBDC _buffExpireBDC;
		[global::ProtoBuf.ProtoMember(56, IsRequired = false, Name = @"buffExpireBDC", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::com.melretra.yangyang.protobuf.BuffExpireBDC buffExpireBDC
		{
			get { return _buffExpireBDC; }
			set { _buffExpireBDC = value; }
		}
		private global::com.melretra.yangyang.protobuf.PlayerAFKBDC _playerAFKBDC;
		[global::ProtoBuf.ProtoMember(57, IsRequired = false, Name = @"playerAFKBDC", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::com.melretra.yangyang.protobuf.PlayerAFKBDC playerAFKBDC
		{
			get { return _playerAFKBDC; }
			set { _playerAFKBDC = value; }
		}
		private global::com.melretra.yangyang.protobuf.PlayerResumeGameBDC _playerResumeGameBDC;
		[global::ProtoBuf.ProtoMember(58, IsRequired = false, Name = @"playerResumeGameBDC", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::com.melretra.yangyang.protobuf.PlayerResumeGameBDC playerResumeGameBDC
		{
			get { return _playerResumeGameBDC; }
			set { _playerResumeGameBDC = value; }
		}
		private global::com.melretra.yangyang.protobuf.GameModeChangeBDC _gameModeChangeBDC;
		[global::ProtoBuf.ProtoMember(59, IsRequired = false, Name = @"gameModeChangeBDC", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::com.melretra.yangyang.protobuf.GameModeChangeBDC gameModeChangeBDC
		{
			get { return _gameModeChangeBDC; }
			set { _gameModeChangeBDC = value; }
		}
		/// <summary>
		/// Field 40 has key 322, encoded 0xC2 0x02. Fields 40 through 43 form one contiguous run.
		/// </summary>
		private global::com.melretra.yangyang.protobuf.EmailResp _EmailResp;
		[global::ProtoBuf.ProtoMember(40, IsRequired = false, Name = @"EmailResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::com.melretra.yangyang.protobuf.EmailResp EmailResp
		{
			get { return _EmailResp; }
			set { _EmailResp = value; }
		}
		private global::com.melretra.yangyang.protobuf.EmailBDC _emailBDC;
		[global::ProtoBuf.ProtoMember(41, IsRequired = false, Name = @"emailBDC", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::com.melretra.yangyang.protobuf.EmailBDC emailBDC
		{
			get { return _emailBDC; }
			set { _emailBDC = value; }
		}
		/// <summary>
		/// Field 42 has key 338, encoded 0xD2 0x02.
		/// </summary>
		private global::com.melretra.yangyang.protobuf.RemoveEmailResp _removeEmailResp;
		[global::ProtoBuf.ProtoMember(42, IsRequired = false, Name = @"removeEmailResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::com.melretra.yangyang.protobuf.RemoveEmailResp removeEmailResp
		{
			get { return _removeEmailResp; }
			set { _removeEmailResp = value; }
		}
		private global::com.melretra.yangyang.protobuf.PlayerInfoChangeBDC _playerInfoChangeBDC;
		[global::ProtoBuf.ProtoMember(43, IsRequired = false, Name = @"playerInfoChangeBDC", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::com.melretra.yangyang.protobuf.PlayerInfoChangeBDC playerInfoChangeBDC
		{
			get { return _playerInfoChangeBDC; }
			set { _playerInfoChangeBDC = value; }
		}
		/// <summary>
		/// Field 48 has key 386, encoded 0x82 0x03.
		/// </summary>
		private global::com.melretra.yangyang.protobuf.VersionResp _versionResp;
		[global::ProtoBuf.ProtoMember(48, IsRequired = false, Name = @"versionResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::com.melretra.yangyang.protobuf.VersionResp versionResp
		{
			get { return _versionResp; }
			set { _versionResp = value; }
		}
		private global::com.melretra.yangyang.protobuf.ChangeClothesResp _changeClothesResp;
		[global::ProtoBuf.ProtoMember(49, IsRequired = false, Name = @"changeClothesResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::com.melretra.yangyang.protobuf.ChangeClothesResp changeClothesResp
		{
			get { return _changeClothesResp; }
			set { _changeClothesResp = value; }
		}
		/// <summary>
		/// Field 50 has key 402, encoded 0x92 0x03.
		/// </summary>
		private global::com.melretra.yangyang.protobuf.ChangeHeadResp _changeHeadResp;
		[global::ProtoBuf.ProtoMember(50, IsRequired = false, Name = @"changeHeadResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::com.melretra.yangyang.protobuf.ChangeHeadResp changeHeadResp
		{
			get { return _changeHeadResp; }
			set { _changeHeadResp = value; }
		}
		private global::com.melretra.yangyang.protobuf.MyClothesResp _myClothesResp;
		[global::ProtoBuf.ProtoMember(51, IsRequired = false, Name = @"myClothesResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::com.melretra.yangyang.protobuf.MyClothesResp myClothesResp
		{
			get { return _myClothesResp; }
			set { _myClothesResp = value; }
		}
		private global::com.melretra.yangyang.protobuf.ChangeNameResp _changeNameResp;
		[global::ProtoBuf.ProtoMember(53, IsRequired = false, Name = @"changeNameResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::com.melretra.yangyang.protobuf.ChangeNameResp changeNameResp
		{
			get { return _changeNameResp; }
			set { _changeNameResp = value; }
		}
		/// <summary>
		/// Fields 81 and 82 follow 53, and 80 is not assigned here. Number 95 appears next, out of
		/// numeric order.
		/// </summary>
		private global::com.melretra.yangyang.protobuf.PropExpiredBDC _propExpiredBDC;
		[global::ProtoBuf.ProtoMember(81, IsRequired = false, Name = @"propExpiredBDC", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::com.melretra.yangyang.protobuf.PropExpiredBDC propExpiredBDC
		{
			get { return _propExpiredBDC; }
			set { _propExpiredBDC = value; }
		}
		private global::com.melretra.yangyang.protobuf.ChangeMyClothesBDC _changeMyClothesBDC;
		[global::ProtoBuf.ProtoMember(82, IsRequired = false, Name = @"changeMyClothesBDC", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::com.melretra.yangyang.protobuf.ChangeMyClothesBDC changeMyClothesBDC
		{
			get { return _changeMyClothesBDC; }
			set { _changeMyClothesBDC = value; }
		}
		private global::com.melretra.yangyang.protobuf.GetMyUseingClothesResp _getMyUseingClothesResp;
		[global::ProtoBuf.ProtoMember(95, IsRequired = false, Name = @"getMyUseingClothesResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::com.melretra.yangyang.protobuf.GetMyUseingClothesResp getMyUseingClothesResp
		{
			get { return _getMyUseingClothesResp; }
			set { _getMyUseingClothesResp = value; }
		}
		/// <summary>
		/// Fields 60 through 69 run here in order. The key for 60 is 482, encoded 0xE2 0x03.
		/// </summary>
		private global::com.melretra.yangyang.protobuf.SearchFriendResp _searchFriendResp;
		[global::ProtoBuf.ProtoMember(60, IsRequired = false, Name = @"searchFriendResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::com.melretra.yangyang.protobuf.SearchFriendResp searchFriendResp
		{
			get { return _searchFriendResp; }
			set { _searchFriendResp = value; }
		}
		private global::com.melretra.yangyang.protobuf.FriendListResp _friendListResp;
		[global::ProtoBuf.ProtoMember(61, IsRequired = false, Name = @"friendListResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::com.melretra.yangyang.protobuf.FriendListResp friendListResp
		{
			get { return _friendListResp; }
			set { _friendListResp = value; }
		}
		private global::com.melretra.yangyang.protobuf.FriendInfoChangeBDC _friendInfoChangeBDC;
		[global::ProtoBuf.ProtoMember(62, IsRequired = false, Name = @"friendInfoChangeBDC", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::com.melretra.yangyang.protobuf.FriendInfoChangeBDC friendInfoChangeBDC
		{
			get { return _friendInfoChangeBDC; }
			set { _friendInfoChangeBDC = value; }
		}
		/// <summary>
		/// Field 63 has key 506, encoded 0xFA 0x03.
		/// </summary>
		private global::com.melretra.yangyang.protobuf.FollowResp _followResp;
		[global::ProtoBuf.ProtoMember(63, IsRequired = false, Name = @"followResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::com.melretra.yangyang.protobuf.FollowResp followResp
		{
			get { return _followResp; }
			set { _followResp = value; }
		}
		private global::com.melretra.yangyang.protobuf.FollowBDC _followBDC;
		[global::ProtoBuf.ProtoMember(64, IsRequired = false, Name = @"followBDC", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::com.melretra.yangyang.protobuf.FollowBDC followBDC
		{
			get { return _followBDC; }
			set { _followBDC = value; }
		}
		private global::com.melretra.yangyang.protobuf.CancelFollowResp _cancelFollowResp;
		[global::ProtoBuf.ProtoMember(65, IsRequired = false, Name = @"cancelFollowResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::com.melretra.yangyang.protobuf.CancelFollowResp cancelFollowResp
		{
			get { return _cancelFollowResp; }
			set { _cancelFollowResp = value; }
		}
		/// <summary>
		/// Field 66 has key 530, encoded 0x92 0x04.
		/// </summary>
		private global::com.melretra.yangyang.protobuf.CancelFollowBDC _cancelFollowBDC;
		[global::ProtoBuf.ProtoMember(66, IsRequired = false, Name = @"cancelFollowBDC", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::com.melretra.yangyang.protobuf.CancelFollowBDC cancelFollowBDC
		{
			get { return _cancelFollowBDC; }
			set { _cancelFollowBDC = value; }
		}
		private global::com.melretra.yangyang.protobuf.FriendInfoResp _friendInfoResp;
		[global::ProtoBuf.ProtoMember(67, IsRequired = false, Name = @"friendInfoResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::com.melretra.yangyang.protobuf.FriendInfoResp friendInfoResp
		{
			get { return _friendInfoResp; }
			set { _friendInfoResp = value; }
		}
		private global::com.melretra.yangyang.protobuf.SendChatMsgResp _sendChatMsgResp;
		[global::ProtoBuf.ProtoMember(68, IsRequired = false, Name = @"sendChatMsgResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::com.melretra.yangyang.protobuf.SendChatMsgResp sendChatMsgResp
		{
			get { return _sendChatMsgResp; }
			set { _sendChatMsgResp = value; }
		}
		/// <summary>
		/// Field 69 has key 554, encoded 0xAA 0x04.
		/// </summary>
		private global::com.melretra.yangyang.protobuf.SendChatMsgBDC _sendChatMsgBDC;
		[global::ProtoBuf.ProtoMember(69, IsRequired = false, Name = @"sendChatMsgBDC", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::com.melretra.yangyang.protobuf.SendChatMsgBDC sendChatMsgBDC
		{
			get { return _sendChatMsgBDC; }
			set { _sendChatMsgBDC = value; }
		}
		/// <summary>
		/// Fields 72 to 74 come next, then 85. Numbers 70 and 71 appear just below this group.
		/// </summary>
		private global::com.melretra.yangyang.protobuf.GetShareRewardInfoResp _getShareRewardInfoResp;
		[global::ProtoBuf.ProtoMember(72, IsRequired = false, Name = @"getShareRewardInfoResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::com.melretra.yangyang.protobuf.GetShareRewardInfoResp getShareRewardInfoResp
		{
			get { return _getShareRewardInfoResp; }
			set { _getShareRewardInfoResp = value; }
		}
		private global::com.melretra.yangyang.protobuf.TakeShareRewardResp _takeShareRewardResp;
		[global::ProtoBuf.ProtoMember(73, IsRequired = false, Name = @"takeShareRewardResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::com.melretra.yangyang.protobuf.TakeShareRewardResp takeShareRewardResp
		{
			get { return _takeShareRewardResp; }
			set { _takeShareRewardResp = value; }
		}
		private global::com.melretra.yangyang.protobuf.ShareRewardInfoRefreshBDC _shareRewardInfoRefreshBDC;
		[global::ProtoBuf.ProtoMember(74, IsRequired = false, Name = @"shareRewardInfoRefreshBDC", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::com.melretra.yangyang.protobuf.ShareRewardInfoRefreshBDC shareRewardInfoRefreshBDC
		{
			get { return _shareRewardInfoRefreshBDC; }
			set { _shareRewardInfoRefreshBDC = value; }
		}
		private global::com.melretra.yangyang.protobuf.RecordShareResp _recordShareResp;
		[global::ProtoBuf.ProtoMember(85, IsRequired = false, Name = @"recordShareResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::com.melretra.yangyang.protobuf.RecordShareResp recordShareResp
		{
			get { return _recordShareResp; }
			set { _recordShareResp = value; }
		}
		/// <summary>
		/// Field 70 has key 562, encoded 0xB2 0x04.
		/// </summary>
		private global::com.melretra.yangyang.protobuf.InvitemessageResq _invitemessageResq;
		[global::ProtoBuf.ProtoMember(70, IsRequired = false, Name = @"invitemessageResq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::com.melretra.yangyang.protobuf.InvitemessageResq invitemessageResq
		{
			get { return _invitemessageResq; }
			set { _invitemessageResq = value; }
		}
		private global::com.melretra.yangyang.protobuf.InvitemessageBDC _invitemessageBDC;
		[global::ProtoBuf.ProtoMember(71, IsRequired = false, Name = @"invitemessageBDC", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::com.melretra.yangyang.protobuf.InvitemessageBDC invitemessageBDC
		{
			get { return _invitemessageBDC; }
			set { _invitemessageBDC = value; }
		}
		/// <summary>
		/// Field 75 has key 602, encoded 0xDA 0x04, and starts the run 75 to 77.
		/// </summary>
		private global::com.melretra.yangyang.protobuf.CancelInvitemessageResp _cancelInvitemessageResp;
		[global::ProtoBuf.ProtoMember(75, IsRequired = false, Name = @"cancelInvitemessageResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::com.melretra.yangyang.protobuf.CancelInvitemessageResp cancelInvitemessageResp
		{
			get { return _cancelInvitemessageResp; }
			set { _cancelInvitemessageResp = value; }
		}
		private global::com.melretra.yangyang.protobuf.AgreeInvitemessageResp _agreeInvitemessageResp;
		[global::ProtoBuf.ProtoMember(76, IsRequired = false, Name = @"agreeInvitemessageResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::com.melretra.yangyang.protobuf.AgreeInvitemessageResp agreeInvitemessageResp
		{
			get { return _agreeInvitemessageResp; }
			set { _agreeInvitemessageResp = value; }
		}
		/// <summary>
		/// Field 77 completes the run 75 to 77. Number 78 belongs to the userDupLoginBDC slot near
		/// the top.
		/// </summary>
		private global::com.melretra.yangyang.protobuf.MsgReGetCommndResp _msgReGetCommndResp;
		[global::ProtoBuf.ProtoMember(77, IsRequired = false, Name = @"msgReGetCommndResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::com.melretra.yangyang.protobuf.MsgReGetCommndResp msgReGetCommndResp
		{
			get { return _msgReGetCommndResp; }
			set { _msgReGetCommndResp = value; }
		}
		/// <summary>
		/// Fields 83 and 84 have keys 666 and 674, encoded 0x9A 0x05 and 0xA2 0x05.
		/// </summary>
		private global::com.melretra.yangyang.protobuf.MyMissionStatusResp _myMissionStatusResp;
		[global::ProtoBuf.ProtoMember(83, IsRequired = false, Name = @"myMissionStatusResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::com.melretra.yangyang.protobuf.MyMissionStatusResp myMissionStatusResp
		{
			get { return _myMissionStatusResp; }
			set { _myMissionStatusResp = value; }
		}
		private global::com.melretra.yangyang.protobuf.TakeMissionRewardsResp _takeMissionRewardsResp;
		[global::ProtoBuf.ProtoMember(84, IsRequired = false, Name = @"takeMissionRewardsResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::com.melretra.yangyang.protobuf.TakeMissionRewardsResp takeMissionRewardsResp
		{
			get { return _takeMissionRewardsResp; }
			set { _takeMissionRewardsResp = value; }
		}
		/// <summary>
		/// Fields 94 and 96 bracket 95, which sits on getMyUseingClothesResp higher up, and 97
		/// through 100 are not assigned in this class. The key for 94 is 754, encoded 0xF2 0x05.
		/// </summary>
		private global::com.melretra.yangyang.protobuf.GetMyGameSettingResp _GetMyGameSettingResp;
		[global::ProtoBuf.ProtoMember(94, IsRequired = false, Name = @"GetMyGameSettingResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::com.melretra.yangyang.protobuf.GetMyGameSettingResp GetMyGameSettingResp
		{
			get { return _GetMyGameSettingResp; }
			set { _GetMyGameSettingResp = value; }
		}
		private global::com.melretra.yangyang.protobuf.ChangeMyGameSettingResp _ChangeMyGameSettingResp;
		[global::ProtoBuf.ProtoMember(96, IsRequired = false, Name = @"ChangeMyGameSettingResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::com.melretra.yangyang.protobuf.ChangeMyGameSettingResp ChangeMyGameSettingResp
		{
			get { return _ChangeMyGameSettingResp; }
			set { _ChangeMyGameSettingResp = value; }
		}
		/// <summary>
		/// Fields 101 to 103 come next, then 107, then 104 to 106. The key for 101 is 810, encoded
		/// 0xAA 0x06.
		/// </summary>
		private global::com.melretra.yangyang.protobuf.GetGameRoundRecordListResp _getGameRoundRecordListResp;
		[global::ProtoBuf.ProtoMember(101, IsRequired = false, Name = @"getGameRoundRecordListResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::com.melretra.yangyang.protobuf.GetGameRoundRecordListResp getGameRoundRecordListResp
		{
			get { return _getGameRoundRecordListResp; }
			set { _getGameRoundRecordListResp = value; }
		}
		private global::com.melretra.yangyang.protobuf.SetSaveGameRecordVideoResp _setSaveGameRecordVideoResp;
		[global::ProtoBuf.ProtoMember(102, IsRequired = false, Name = @"setSaveGameRecordVideoResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::com.melretra.yangyang.protobuf.SetSaveGameRecordVideoResp setSaveGameRecordVideoResp
		{
			get { return _setSaveGameRecordVideoResp; }
			set { _setSaveGameRecordVideoResp = value; }
		}
		private global::com.melretra.yangyang.protobuf.GetGameRecordVideoResp _getGameRecordVideoResp;
		[global::ProtoBuf.ProtoMember(103, IsRequired = false, Name = @"getGameRecordVideoResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::com.melretra.yangyang.protobuf.GetGameRecordVideoResp getGameRecordVideoResp
		{
			get { return _getGameRecordVideoResp; }
			set { _getGameRecordVideoResp = value; }
		}
		/// <summary>
		/// Field 107 has key 858, encoded 0xDA 0x06.
		/// </summary>
		private global::com.melretra.yangyang.protobuf.GetGameRoundRecordVideoListResp _getGameRoundRecordVideoListResp;
		[global::ProtoBuf.ProtoMember(107, IsRequired = false, Name = @"getGameRoundRecordVideoListResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::com.melretra.yangyang.protobuf.GetGameRoundRecordVideoListResp getGameRoundRecordVideoListResp
		{
			get { return _getGameRoundRecordVideoListResp; }
			set { _getGameRoundRecordVideoListResp = value; }
		}
		private global::com.melretra.yangyang.protobuf.MyChallengeInfoResp _myChallengeInfoResp;
		[global::ProtoBuf.ProtoMember(104, IsRequired = false, Name = @"myChallengeInfoResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::com.melretra.yangyang.protobuf.MyChallengeInfoResp myChallengeInfoResp
		{
			get { return _myChallengeInfoResp; }
			set { _myChallengeInfoResp = value; }
		}
		/// <summary>
		/// Field 105 has key 842, encoded 0xCA 0x06.
		/// </summary>
		private global::com.melretra.yangyang.protobuf.SignInChallengeResp _signInChallengeResp;
		[global::ProtoBuf.ProtoMember(105, IsRequired = false, Name = @"signInChallengeResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::com.melretra.yangyang.protobuf.SignInChallengeResp signInChallengeResp
		{
			get { return _signInChallengeResp; }
			set { _signInChallengeResp = value; }
		}
		private global::com.melretra.yangyang.protobuf.TakeChallengeRewardsResp _takeChallengeRewardsResp;
		[global::ProtoBuf.ProtoMember(106, IsRequired = false, Name = @"takeChallengeRewardsResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::com.melretra.yangyang.protobuf.TakeChallengeRewardsResp takeChallengeRewardsResp
		{
			get { return _takeChallengeRewardsResp; }
			set { _takeChallengeRewardsResp = value; }
		}
		/// <summary>
		/// Fields 108 to 110 run in order. The key for 108 is 866, encoded 0xE2 0x06.
		/// </summary>
		private global::com.melretra.yangyang.protobuf.GetMyMatchSeasonInfoResp _getMyMatchSeasonInfoResp;
		[global::ProtoBuf.ProtoMember(108, IsRequired = false, Name = @"getMyMatchSeasonInfoResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::com.melretra.yangyang.protobuf.GetMyMatchSeasonInfoResp getMyMatchSeasonInfoResp
		{
			get { return _getMyMatchSeasonInfoResp; }
			set { _getMyMatchSeasonInfoResp = value; }
		}
		private global::com.melretra.yangyang.protobuf.NewPlayerMatchSeasonBonusBDC _newPlayerMatchSeasonBonusBDC;
		[global::ProtoBuf.ProtoMember(109, IsRequired = false, Name = @"newPlayerMatchSeasonBonusBDC", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::com.melretra.yangyang.protobuf.NewPlayerMatchSeasonBonusBDC newPlayerMatchSeasonBonusBDC
		{
			get { return _newPlayerMatchSeasonBonusBDC; }
			set { _newPlayerMatchSeasonBonusBDC = value; }
		}
		/// <summary>
		/// Field 110 has key 882, encoded 0xF2 0x06.
		/// </summary>
		private global::com.melretra.yangyang.protobuf.ChangePlayerMatchLevelBDC _changePlayerMatchLevelBDC;
		[global::ProtoBuf.ProtoMember(110, IsRequired = false, Name = @"changePlayerMatchLevelBDC", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::com.melretra.yangyang.protobuf.ChangePlayerMatchLevelBDC changePlayerMatchLevelBDC
		{
			get { return _changePlayerMatchLevelBDC; }
			set { _changePlayerMatchLevelBDC = value; }
		}
		/// <summary>
		/// Field 111 has key 890, encoded 0xFA 0x06. Together with 112, it closes the numeric range
		/// below 113 and 114, which sit near the top.
		/// </summary>
		private global::com.melretra.yangyang.protobuf.CreateOrderResp _createOrderResp;
		[global::ProtoBuf.ProtoMember(111, IsRequired = false, Name = @"createOrderResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::com.melretra.yangyang.protobuf.CreateOrderResp createOrderResp
		{
			get { return _createOrderResp; }
			set { _createOrderResp = value; }
		}
		/// <summary>
		/// Field 112 has key 898, encoded 0x82 0x07. It is the last payload slot in source order.
		/// </summary>
		private global::com.melretra.yangyang.protobuf.PayResultBDC _payResultBDC;
		[global::ProtoBuf.ProtoMember(112, IsRequired = false, Name = @"payResultBDC", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::com.melretra.yangyang.protobuf.PayResultBDC payResultBDC
		{
			get { return _payResultBDC; }
			set { _payResultBDC = value; }
		}
		/// <summary>
		/// This stays null until protobuf-net meets a field number with no matching member, or
		/// until a caller asks for the extension with createIfMissing true. It holds those unknown
		/// fields as raw data, which protobuf-net writes back on serialization. Relaying an
		/// envelope therefore keeps data under numbers this class lacks.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// This is an explicit interface implementation, so the method is reachable only through an
		/// IExtensible reference, which is how protobuf-net calls it when reading and writing.
		/// Passing false lets a caller check for extension data without allocating a store.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			// The field is passed by ref so the helper can create the store and assign it into
			// this instance the first time it is needed. With createIfMissing false and nothing
			// stored, the result is null.
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
	
	

}
