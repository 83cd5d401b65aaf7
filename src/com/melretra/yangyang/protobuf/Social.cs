// Stand-in for the game's missing friend, chat, invite, mail, share and setting messages (no server schema exists): only the members the client uses, numbered from 1.
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace com.melretra.yangyang.protobuf {
  /// <summary>
  /// Defines protobuf-net contracts for the social features: friend lookup, unfollowing, chat, room
  /// invitations, mail entries, share rewards and game settings. Requests and responses are paired
  /// by name, and BDC classes sit beside them for the same feature. Friend and ChatMsgInfo travel
  /// as nested fields of FriendInfoResp and SendChatMsgBDC. Seven classes declare no fields at all
  /// (SendChatMsgResp, CancelInvitemessageResp, GetShareRewardInfoReq, RecordShareReq,
  /// RecordShareResp, ShareRewardInfoRefreshBDC and ChangeMyGameSettingResp), so their payload is
  /// empty and their meaning must come from outside the bytes. Every class keeps undeclared fields
  /// in an IExtensible extension object so that they survive a round trip.
  /// </summary>
  [Serializable, ProtoContract(Name=@"Friend")]
  public class Friend : IExtensible
  {
    private long _userid;
    [ProtoMember(1, IsRequired = false, Name=@"userid", DataFormat = DataFormat.TwosComplement)]
    public long userid
    {
      get { return _userid; }
      set { _userid = value; }
    }
    private PlayerInfo _friend;
    /// <summary>
    /// A nested message under tag 2, written with a length prefix. When the field is absent the
    /// property stays null, so readers check it before using it.
    /// </summary>
    [ProtoMember(2, IsRequired = false, Name=@"friend", DataFormat = DataFormat.Default)]
    public PlayerInfo friend
    {
      get { return _friend; }
      set { _friend = value; }
    }
    /// <summary>
    /// relationship and state are plain ints on the wire, so any number decodes without being
    /// checked against an enum. Zero is the implicit default: it is not written, and an absent
    /// field reads as 0.
    /// </summary>
    private int _relationship;
    [ProtoMember(3, IsRequired = false, Name=@"relationship", DataFormat = DataFormat.TwosComplement)]
    public int relationship
    {
      get { return _relationship; }
      set { _relationship = value; }
    }
    private int _state;
    [ProtoMember(4, IsRequired = false, Name=@"state", DataFormat = DataFormat.TwosComplement)]
    public int state
    {
      get { return _state; }
      set { _state = value; }
    }
    /// <summary>
    /// Starts null and is filled only through Extensible.GetExtensionObject. When createIfMissing
    /// is false and nothing has been stored, the call returns nothing to write to.
    /// </summary>
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"FriendInfoReq")]
  public class FriendInfoReq : IExtensible
  {
    /// <summary>
    /// A repeated, unpacked field, so each id is its own tag-1 varint. The list is read-only and
    /// protobuf-net only appends to it, so merging into an instance that already holds ids adds to
    /// them instead of replacing them.
    /// </summary>
    private readonly List<long> _userid = new List<long>();
    [ProtoMember(1, Name=@"userid", DataFormat = DataFormat.TwosComplement)]
    public List<long> userid
    {
      get { return _userid; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"FriendInfoResp")]
  public class FriendInfoResp : IExtensible
  {
    /// <summary>
    /// Each Friend is a length-prefixed nested message under tag 1. An empty list produces an empty
    /// payload, the same bytes as a response with no friends field.
    /// </summary>
    private readonly List<Friend> _info = new List<Friend>();
    [ProtoMember(1, Name=@"info", DataFormat = DataFormat.Default)]
    public List<Friend> info
    {
      get { return _info; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"CancelFollowReq")]
  public class CancelFollowReq : IExtensible
  {
    private long _taguserid;
    /// <summary>
    /// CancelFollowReq, CancelFollowResp and CancelFollowBDC each put a single long at tag 1 under
    /// different property names. Only the field number reaches the wire, so the same id gives the
    /// same bytes in all three.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name=@"taguserid", DataFormat = DataFormat.TwosComplement)]
    public long taguserid
    {
      get { return _taguserid; }
      set { _taguserid = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"CancelFollowResp")]
  public class CancelFollowResp : IExtensible
  {
    private long _tagUserid;
    [ProtoMember(1, IsRequired = false, Name=@"tagUserid", DataFormat = DataFormat.TwosComplement)]
    public long tagUserid
    {
      get { return _tagUserid; }
      set { _tagUserid = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"CancelFollowBDC")]
  public class CancelFollowBDC : IExtensible
  {
    private long _followUserid;
    [ProtoMember(1, IsRequired = false, Name=@"followUserid", DataFormat = DataFormat.TwosComplement)]
    public long followUserid
    {
      get { return _followUserid; }
      set { _followUserid = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"SendChatMsgReq")]
  public class SendChatMsgReq : IExtensible
  {
    private int _tagUserid;
    /// <summary>
    /// All four fields are optional and independent. text is UTF-8 with a length prefix and is left
    /// out when null, while tagUserid, target and propId are left out when they are zero.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name=@"tagUserid", DataFormat = DataFormat.TwosComplement)]
    public int tagUserid
    {
      get { return _tagUserid; }
      set { _tagUserid = value; }
    }
    private string _text;
    [ProtoMember(2, IsRequired = false, Name=@"text", DataFormat = DataFormat.Default)]
    public string text
    {
      get { return _text; }
      set { _text = value; }
    }
    private int _target;
    [ProtoMember(3, IsRequired = false, Name=@"target", DataFormat = DataFormat.TwosComplement)]
    public int target
    {
      get { return _target; }
      set { _target = value; }
    }
    private int _propId;
    [ProtoMember(4, IsRequired = false, Name=@"propId", DataFormat = DataFormat.TwosComplement)]
    public int propId
    {
      get { return _propId; }
      set { _propId = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"SendChatMsgResp")]
  public class SendChatMsgResp : IExtensible
  {
    /// <summary>
    /// Has no fields, so a serialized instance is zero bytes long. Anything sent alongside it is
    /// kept only in the extension object.
    /// </summary>
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"SendChatMsgBDC")]
  public class SendChatMsgBDC : IExtensible
  {
    private ChatMsgInfo _msg;
    /// <summary>
    /// Nested ChatMsgInfo under tag 1. It stays null when the broadcast arrives without it.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name=@"msg", DataFormat = DataFormat.Default)]
    public ChatMsgInfo msg
    {
      get { return _msg; }
      set { _msg = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"ChatMsgInfo")]
  public class ChatMsgInfo : IExtensible
  {
    private long _userid;
    /// <summary>
    /// ChatMsgInfo shares tags 2 and 3 (text, target) with SendChatMsgReq but holds a long at tag 1
    /// and has no tag 4. Bytes from the request decoded as this type would therefore keep propId
    /// only in the extension object.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name=@"userid", DataFormat = DataFormat.TwosComplement)]
    public long userid
    {
      get { return _userid; }
      set { _userid = value; }
    }
    private string _text;
    [ProtoMember(2, IsRequired = false, Name=@"text", DataFormat = DataFormat.Default)]
    public string text
    {
      get { return _text; }
      set { _text = value; }
    }
    private int _target;
    [ProtoMember(3, IsRequired = false, Name=@"target", DataFormat = DataFormat.TwosComplement)]
    public int target
    {
      get { return _target; }
      set { _target = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"InvitemessageReq")]
  public class InvitemessageReq : IExtensible
  {
    private long _taguserid;
    /// <summary>
    /// InvitemessageReq, InvitemessageResq and CancelInvitemessageReq have the same layout: one
    /// long at tag 1. For the same id their payloads are identical byte for byte.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name=@"taguserid", DataFormat = DataFormat.TwosComplement)]
    public long taguserid
    {
      get { return _taguserid; }
      set { _taguserid = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"InvitemessageResq")]
  public class InvitemessageResq : IExtensible
  {
    private long _taguserid;
    [ProtoMember(1, IsRequired = false, Name=@"taguserid", DataFormat = DataFormat.TwosComplement)]
    public long taguserid
    {
      get { return _taguserid; }
      set { _taguserid = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"InvitemessageBDC")]
  public class InvitemessageBDC : IExtensible
  {
    private int _handleMsg;
    /// <summary>
    /// handleMsg is a plain int and is not checked against any enum when read. Because 0 is the
    /// implicit default, a zero value is never sent. playerInfo stays null when absent, and roomId
    /// reads as 0.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name=@"handleMsg", DataFormat = DataFormat.TwosComplement)]
    public int handleMsg
    {
      get { return _handleMsg; }
      set { _handleMsg = value; }
    }
    private PlayerInfo _playerInfo;
    [ProtoMember(2, IsRequired = false, Name=@"playerInfo", DataFormat = DataFormat.Default)]
    public PlayerInfo playerInfo
    {
      get { return _playerInfo; }
      set { _playerInfo = value; }
    }
    private long _roomId;
    [ProtoMember(3, IsRequired = false, Name=@"roomId", DataFormat = DataFormat.TwosComplement)]
    public long roomId
    {
      get { return _roomId; }
      set { _roomId = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"CancelInvitemessageReq")]
  public class CancelInvitemessageReq : IExtensible
  {
    private long _taguserid;
    [ProtoMember(1, IsRequired = false, Name=@"taguserid", DataFormat = DataFormat.TwosComplement)]
    public long taguserid
    {
      get { return _taguserid; }
      set { _taguserid = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"CancelInvitemessageResp")]
  public class CancelInvitemessageResp : IExtensible
  {
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"AgreeInvitemessageReq")]
  public class AgreeInvitemessageReq : IExtensible
  {
    private long _inviterid;
    /// <summary>
    /// Tags 1 and 2 match AgreeInvitemessageResp, which adds roomId at tag 3. A reply decoded as
    /// this request type would therefore keep roomId only in the extension object.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name=@"inviterid", DataFormat = DataFormat.TwosComplement)]
    public long inviterid
    {
      get { return _inviterid; }
      set { _inviterid = value; }
    }
    private int _handleMsg;
    [ProtoMember(2, IsRequired = false, Name=@"handleMsg", DataFormat = DataFormat.TwosComplement)]
    public int handleMsg
    {
      get { return _handleMsg; }
      set { _handleMsg = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"AgreeInvitemessageResp")]
  public class AgreeInvitemessageResp : IExtensible
  {
    private long _inviterid;
    [ProtoMember(1, IsRequired = false, Name=@"inviterid", DataFormat = DataFormat.TwosComplement)]
    public long inviterid
    {
      get { return _inviterid; }
      set { _inviterid = value; }
    }
    private int _handleMsg;
    [ProtoMember(2, IsRequired = false, Name=@"handleMsg", DataFormat = DataFormat.TwosComplement)]
    public int handleMsg
    {
      get { return _handleMsg; }
      set { _handleMsg = value; }
    }
    private long _roomId;
    [ProtoMember(3, IsRequired = false, Name=@"roomId", DataFormat = DataFormat.TwosComplement)]
    public long roomId
    {
      get { return _roomId; }
      set { _roomId = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"Email")]
  public class Email : IExtensible
  {
    private long _id;
    [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
    public long id
    {
      get { return _id; }
      set { _id = value; }
    }
    private string _content;
    [ProtoMember(2, IsRequired = false, Name=@"content", DataFormat = DataFormat.Default)]
    public string content
    {
      get { return _content; }
      set { _content = value; }
    }
    private bool _isReceive;
    /// <summary>
    /// A bool encoded as a varint 0 or 1. false is the implicit default and is not written, so an
    /// absent field and false read back the same.
    /// </summary>
    [ProtoMember(3, IsRequired = false, Name=@"isReceive", DataFormat = DataFormat.Default)]
    public bool isReceive
    {
      get { return _isReceive; }
      set { _isReceive = value; }
    }
    private readonly List<Prop> _prop = new List<Prop>();
    /// <summary>
    /// Repeated nested Prop messages at tag 4, each length-prefixed. The list is getter-only, so it
    /// is never null and is empty when no props were sent.
    /// </summary>
    [ProtoMember(4, Name=@"prop", DataFormat = DataFormat.Default)]
    public List<Prop> prop
    {
      get { return _prop; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GetShareRewardInfoReq")]
  public class GetShareRewardInfoReq : IExtensible
  {
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GetShareRewardInfoResp")]
  public class GetShareRewardInfoResp : IExtensible
  {
    private int _yesterdayTotal;
    /// <summary>
    /// Five independent counters at tags 1 to 5. No code here relates a remaining count to its
    /// total, and each counter reads as 0 when the server leaves it out.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name=@"yesterdayTotal", DataFormat = DataFormat.TwosComplement)]
    public int yesterdayTotal
    {
      get { return _yesterdayTotal; }
      set { _yesterdayTotal = value; }
    }
    private int _yesterdayRemain;
    [ProtoMember(2, IsRequired = false, Name=@"yesterdayRemain", DataFormat = DataFormat.TwosComplement)]
    public int yesterdayRemain
    {
      get { return _yesterdayRemain; }
      set { _yesterdayRemain = value; }
    }
    private int _todayTotal;
    [ProtoMember(3, IsRequired = false, Name=@"todayTotal", DataFormat = DataFormat.TwosComplement)]
    public int todayTotal
    {
      get { return _todayTotal; }
      set { _todayTotal = value; }
    }
    private int _todayRemain;
    [ProtoMember(4, IsRequired = false, Name=@"todayRemain", DataFormat = DataFormat.TwosComplement)]
    public int todayRemain
    {
      get { return _todayRemain; }
      set { _todayRemain = value; }
    }
    private int _totalTaken;
    [ProtoMember(5, IsRequired = false, Name=@"totalTaken", DataFormat = DataFormat.TwosComplement)]
    public int totalTaken
    {
      get { return _totalTaken; }
      set { _totalTaken = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"TakeShareRewardReq")]
  public class TakeShareRewardReq : IExtensible
  {
    private int _takeDay;
    /// <summary>
    /// The only field, and zero is not written. A request with takeDay 0 therefore serializes to an
    /// empty payload, the same as a new, unset instance.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name=@"takeDay", DataFormat = DataFormat.TwosComplement)]
    public int takeDay
    {
      get { return _takeDay; }
      set { _takeDay = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"TakeShareRewardResp")]
  public class TakeShareRewardResp : IExtensible
  {
    private int _takeCount;
    /// <summary>
    /// Reads as 0 both when the server sends 0 and when it omits the field.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name=@"takeCount", DataFormat = DataFormat.TwosComplement)]
    public int takeCount
    {
      get { return _takeCount; }
      set { _takeCount = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"RecordShareReq")]
  public class RecordShareReq : IExtensible
  {
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"RecordShareResp")]
  public class RecordShareResp : IExtensible
  {
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"ShareRewardInfoRefreshBDC")]
  public class ShareRewardInfoRefreshBDC : IExtensible
  {
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GetMyGameSettingResp")]
  public class GetMyGameSettingResp : IExtensible
  {
    private int _inviteSet;
    [ProtoMember(1, IsRequired = false, Name=@"inviteSet", DataFormat = DataFormat.TwosComplement)]
    public int inviteSet
    {
      get { return _inviteSet; }
      set { _inviteSet = value; }
    }
    private int _chatSet;
    [ProtoMember(2, IsRequired = false, Name=@"chatSet", DataFormat = DataFormat.TwosComplement)]
    public int chatSet
    {
      get { return _chatSet; }
      set { _chatSet = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"ChangeMyGameSettingReq")]
  public class ChangeMyGameSettingReq : IExtensible
  {
    private int _inviteSet;
    [ProtoMember(1, IsRequired = false, Name=@"inviteSet", DataFormat = DataFormat.TwosComplement)]
    public int inviteSet
    {
      get { return _inviteSet; }
      set { _inviteSet = value; }
    }
    private int _chatSet;
    [ProtoMember(2, IsRequired = false, Name=@"chatSet", DataFormat = DataFormat.TwosComplement)]
    public int chatSet
    {
      get { return _chatSet; }
      set { _chatSet = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"ChangeMyGameSettingResp")]
  public class ChangeMyGameSettingResp : IExtensible
  {
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
