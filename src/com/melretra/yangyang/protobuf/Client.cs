/*
 * Declares protobuf-net message contracts for a version check, mail, friend search, friend lists
 * and following. Each class maps its properties to wire field numbers through ProtoMember and
 * implements IExtensible, so fields a message does not declare are kept in a lazily created
 * extension object instead of being dropped. Single values are required fields with setters;
 * repeated values are read-only lists that deserialization fills in place. Every class is partial,
 * so members can be added in another file.
 */
using System;
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::ProtoBuf;
namespace com.melretra.yangyang.protobuf
{

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"VersionReq")]
  public partial class VersionReq : pb::IExtensible
  {
    /// <summary>
    /// Field 1, a required varint; TwosComplement writes the int as is, so 300 takes two bytes
    /// while any negative value takes ten.
    /// </summary>
    private int _localVersion;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"localVersion", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int localVersion
    {
      get { return _localVersion; }
      set { _localVersion = value; }
    }
    /// <summary>
    /// Field 2, length-delimited UTF-8 text.
    /// </summary>
    private string _platform;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"platform", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string platform
    {
      get { return _platform; }
      set { _platform = value; }
    }
    /// <summary>
    /// Created on first use by Extensible.GetExtensionObject when createIfMissing is true; it holds
    /// unknown fields read off the wire.
    /// </summary>
    private pb::IExtension extensionObject;
    /// <summary>
    /// Explicit interface member, so the extension object is reachable only through an IExtensible
    /// reference.
    /// </summary>
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"VersionResp")]
  public partial class VersionResp : pb::IExtensible
  {
    /// <summary>
    /// Same encoding as localVersion in VersionReq, under field 1.
    /// </summary>
    private int _netVersion;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"netVersion", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int netVersion
    {
      get { return _netVersion; }
      set { _netVersion = value; }
    }
    /// <summary>
    /// A bool goes on the wire as a varint 0 or 1.
    /// </summary>
    private bool _bUpdate;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"bUpdate", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool bUpdate
    {
      get { return _bUpdate; }
      set { _bUpdate = value; }
    }
    /// <summary>
    /// Third required field, text; VersionResp thus uses fields 1 to 3 with no gap.
    /// </summary>
    private string _url;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"url", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string url
    {
      get { return _url; }
      set { _url = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EmailReq")]
  public partial class EmailReq : pb::IExtensible
  {
    /// <summary>
    /// Declares no fields of its own, so an EmailReq serializes to an empty payload.
    /// </summary>
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EmailResp")]
  public partial class EmailResp : pb::IExtensible
  {
    /// <summary>
    /// Repeated, non-packed field 1: each Email is written as its own length-delimited entry, and
    /// an empty list writes nothing at all.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Email> _email = new global::System.Collections.Generic.List<Email>();
    [global::ProtoBuf.ProtoMember(1, Name=@"email", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Email> email
    {
      get { return _email; }
    }
  
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EmailBDC")]
  public partial class EmailBDC : pb::IExtensible
  {
    /// <summary>
    /// The message's only field, a required bool; being required, it is written even when false.
    /// </summary>
    private bool _NewEmail;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"NewEmail", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool NewEmail
    {
      get { return _NewEmail; }
      set { _NewEmail = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RemoveEmailReq")]
  public partial class RemoveEmailReq : pb::IExtensible
  {
    /// <summary>
    /// Longs in field 1, each with its own tag since IsPacked is not set; a negative id takes ten
    /// bytes.
    /// </summary>
    private readonly global::System.Collections.Generic.List<long> _id = new global::System.Collections.Generic.List<long>();
    [global::ProtoBuf.ProtoMember(1, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<long> id
    {
      // Getter only, so callers add ids to the existing list rather than assigning a new one.
      get { return _id; }
    }
  
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RemoveEmailResp")]
  public partial class RemoveEmailResp : pb::IExtensible
  {
    /// <summary>
    /// Same layout as the id list in RemoveEmailReq.
    /// </summary>
    private readonly global::System.Collections.Generic.List<long> _id = new global::System.Collections.Generic.List<long>();
    [global::ProtoBuf.ProtoMember(1, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<long> id
    {
      get { return _id; }
    }
  
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SearchFriendReq")]
  public partial class SearchFriendReq : pb::IExtensible
  {
    /// <summary>
    /// Both fields are required; searchType is a plain int whose values are not defined in this
    /// file.
    /// </summary>
    private string _keyWord;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"keyWord", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string keyWord
    {
      get { return _keyWord; }
      set { _keyWord = value; }
    }
    private int _searchType;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"searchType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int searchType
    {
      get { return _searchType; }
      set { _searchType = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SearchFriendResp")]
  public partial class SearchFriendResp : pb::IExtensible
  {
    /// <summary>
    /// Results arrive as repeated field 1; an empty result leaves the field absent from the
    /// payload.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Friend> _friend = new global::System.Collections.Generic.List<Friend>();
    [global::ProtoBuf.ProtoMember(1, Name=@"friend", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Friend> friend
    {
      get { return _friend; }
    }

    /// <summary>
    /// Field 2 carries a searchType next to the results, encoded like the one in SearchFriendReq.
    /// </summary>
    private int _searchType;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"searchType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int searchType
    {
      get { return _searchType; }
      set { _searchType = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FriendListReq")]
  public partial class FriendListReq : pb::IExtensible
  {
    /// <summary>
    /// No fields, like EmailReq.
    /// </summary>
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FriendListResp")]
  public partial class FriendListResp : pb::IExtensible
  {
    /// <summary>
    /// Two independent repeated fields, 1 and 2; deserialization appends to these lists rather than
    /// replacing them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Friend> _fans = new global::System.Collections.Generic.List<Friend>();
    [global::ProtoBuf.ProtoMember(1, Name=@"fans", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Friend> fans
    {
      get { return _fans; }
    }

    private readonly global::System.Collections.Generic.List<Friend> _follower = new global::System.Collections.Generic.List<Friend>();
    [global::ProtoBuf.ProtoMember(2, Name=@"follower", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Friend> follower
    {
      get { return _follower; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FriendInfoChangeBDC")]
  public partial class FriendInfoChangeBDC : pb::IExtensible
  {
    /// <summary>
    /// A single required Friend, written as a nested length-delimited message in field 1.
    /// </summary>
    private Friend _friend;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"friend", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public Friend friend
    {
      get { return _friend; }
      set { _friend = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FollowReq")]
  public partial class FollowReq : pb::IExtensible
  {
    /// <summary>
    /// A required 64-bit varint in field 1, written as is like the other TwosComplement fields.
    /// </summary>
    private long _taguserid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"taguserid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long taguserid
    {
      get { return _taguserid; }
      set { _taguserid = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FollowResp")]
  public partial class FollowResp : pb::IExtensible
  {
    /// <summary>
    /// Required nested Friend in field 1.
    /// </summary>
    private Friend _tagfriend;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"tagfriend", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public Friend tagfriend
    {
      get { return _tagfriend; }
      set { _tagfriend = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FollowBDC")]
  public partial class FollowBDC : pb::IExtensible
  {
    /// <summary>
    /// Same shape as FollowResp: a required nested Friend in field 1.
    /// </summary>
    private Friend _followfriend;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"followfriend", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public Friend followfriend
    {
      get { return _followfriend; }
      set { _followfriend = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
#pragma warning restore 1591, 0612, 3021
#endregion
