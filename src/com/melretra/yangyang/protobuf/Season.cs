// Stand-in for the game's missing record, challenge, mission and season messages (no server schema exists): only the members the client uses, numbered from 1.
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace com.melretra.yangyang.protobuf {
  /// <summary>
  /// The record-list and video-list request messages both have no members.
  /// </summary>
  [Serializable, ProtoContract(Name=@"GetGameRoundRecordListReq")]
  public class GetGameRoundRecordListReq : IExtensible
  {
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GetGameRoundRecordListResp")]
  public class GetGameRoundRecordListResp : IExtensible
  {
    /// <summary>
    /// Each GameRoundRecord is a 0x0A length-delimited entry. Records are appended through the
    /// getter, so merging into an existing instance extends the list.
    /// </summary>
    private readonly List<GameRoundRecord> _gameRoundRecord = new List<GameRoundRecord>();
    [ProtoMember(1, Name=@"gameRoundRecord", DataFormat = DataFormat.Default)]
    public List<GameRoundRecord> gameRoundRecord
    {
      get { return _gameRoundRecord; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GetGameRoundRecordVideoListReq")]
  public class GetGameRoundRecordVideoListReq : IExtensible
  {
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Uses the same element type at the same tag as GetGameRoundRecordListResp, so payloads of
  /// either type deserialize into the other.
  /// </summary>
  [Serializable, ProtoContract(Name=@"GetGameRoundRecordVideoListResp")]
  public class GetGameRoundRecordVideoListResp : IExtensible
  {
    private readonly List<GameRoundRecord> _gameRoundRecord = new List<GameRoundRecord>();
    [ProtoMember(1, Name=@"gameRoundRecord", DataFormat = DataFormat.Default)]
    public List<GameRoundRecord> gameRoundRecord
    {
      get { return _gameRoundRecord; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Nine fields in tag order, keyed 0x08, 0x10, 0x18 (each team1 id), 0x20 (each team2 id), 0x28,
  /// 0x30, 0x38, 0x40 and 0x4A (each settleDetail). Zero scores, a zero winTeam and a false ko are
  /// all omitted.
  /// </summary>
  [Serializable, ProtoContract(Name=@"GameRoundRecord")]
  public class GameRoundRecord : IExtensible
  {
    private long _roomId;
    [ProtoMember(1, IsRequired = false, Name=@"roomId", DataFormat = DataFormat.TwosComplement)]
    public long roomId
    {
      get { return _roomId; }
      set { _roomId = value; }
    }
    private int _roomTypeId;
    [ProtoMember(2, IsRequired = false, Name=@"roomTypeId", DataFormat = DataFormat.TwosComplement)]
    public int roomTypeId
    {
      get { return _roomTypeId; }
      set { _roomTypeId = value; }
    }
    /// <summary>
    /// The ids are written one key per element as long varints. For example, an id of 100000 takes
    /// three bytes (A0 8D 06) after its 0x18 key.
    /// </summary>
    private readonly List<long> _team1 = new List<long>();
    [ProtoMember(3, Name=@"team1", DataFormat = DataFormat.TwosComplement)]
    public List<long> team1
    {
      get { return _team1; }
    }
    /// <summary>
    /// The list is independent of team1. Nothing ties the two lists' lengths together or stops one
    /// id from appearing in both.
    /// </summary>
    private readonly List<long> _team2 = new List<long>();
    [ProtoMember(4, Name=@"team2", DataFormat = DataFormat.TwosComplement)]
    public List<long> team2
    {
      get { return _team2; }
    }
    private int _team1Score;
    [ProtoMember(5, IsRequired = false, Name=@"team1Score", DataFormat = DataFormat.TwosComplement)]
    public int team1Score
    {
      get { return _team1Score; }
      set { _team1Score = value; }
    }
    private int _team2Score;
    [ProtoMember(6, IsRequired = false, Name=@"team2Score", DataFormat = DataFormat.TwosComplement)]
    public int team2Score
    {
      get { return _team2Score; }
      set { _team2Score = value; }
    }
    private int _winTeam;
    [ProtoMember(7, IsRequired = false, Name=@"winTeam", DataFormat = DataFormat.TwosComplement)]
    public int winTeam
    {
      get { return _winTeam; }
      set { _winTeam = value; }
    }
    /// <summary>
    /// The bool is written as a varint, so true encodes as 40 01. False is omitted, so a reader
    /// sees false whenever tag 8 is missing.
    /// </summary>
    private bool _ko;
    [ProtoMember(8, IsRequired = false, Name=@"ko", DataFormat = DataFormat.Default)]
    public bool ko
    {
      get { return _ko; }
      set { _ko = value; }
    }
    /// <summary>
    /// Elements have their own userId. Nothing here links their count or order to the ids in team1
    /// and team2.
    /// </summary>
    private readonly List<SettleDetail> _settleDetail = new List<SettleDetail>();
    [ProtoMember(9, Name=@"settleDetail", DataFormat = DataFormat.Default)]
    public List<SettleDetail> settleDetail
    {
      get { return _settleDetail; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A long userId, then fightScoreLoot as an int varint (a negative value takes ten bytes), then
  /// three bools at keys 0x18, 0x20 and 0x28, each written only when true.
  /// </summary>
  [Serializable, ProtoContract(Name=@"SettleDetail")]
  public class SettleDetail : IExtensible
  {
    private long _userId;
    [ProtoMember(1, IsRequired = false, Name=@"userId", DataFormat = DataFormat.TwosComplement)]
    public long userId
    {
      get { return _userId; }
      set { _userId = value; }
    }
    /// <summary>
    /// Stored as an int, while the fight scores in the season broadcasts below are longs. A value
    /// copied from them into this field needs an explicit cast.
    /// </summary>
    private int _fightScoreLoot;
    [ProtoMember(2, IsRequired = false, Name=@"fightScoreLoot", DataFormat = DataFormat.TwosComplement)]
    public int fightScoreLoot
    {
      get { return _fightScoreLoot; }
      set { _fightScoreLoot = value; }
    }
    private bool _saveVideo;
    [ProtoMember(3, IsRequired = false, Name=@"saveVideo", DataFormat = DataFormat.Default)]
    public bool saveVideo
    {
      get { return _saveVideo; }
      set { _saveVideo = value; }
    }
    private bool _winStreak;
    [ProtoMember(4, IsRequired = false, Name=@"winStreak", DataFormat = DataFormat.Default)]
    public bool winStreak
    {
      get { return _winStreak; }
      set { _winStreak = value; }
    }
    private bool _escape;
    [ProtoMember(5, IsRequired = false, Name=@"escape", DataFormat = DataFormat.Default)]
    public bool escape
    {
      get { return _escape; }
      set { _escape = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"MyChallengeInfoReq")]
  public class MyChallengeInfoReq : IExtensible
  {
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The embedded messages at tags 2 and 3 are null by default, are not written when null, and stay
  /// null after reading when absent, so both need null checks. signIn is omitted when false.
  /// </summary>
  [Serializable, ProtoContract(Name=@"MyChallengeInfoResp")]
  public class MyChallengeInfoResp : IExtensible
  {
    private bool _signIn;
    [ProtoMember(1, IsRequired = false, Name=@"signIn", DataFormat = DataFormat.Default)]
    public bool signIn
    {
      get { return _signIn; }
      set { _signIn = value; }
    }
    private UserChallengeInfo _userChallengeInfo;
    [ProtoMember(2, IsRequired = false, Name=@"userChallengeInfo", DataFormat = DataFormat.Default)]
    public UserChallengeInfo userChallengeInfo
    {
      get { return _userChallengeInfo; }
      set { _userChallengeInfo = value; }
    }
    private Prop _signFee;
    [ProtoMember(3, IsRequired = false, Name=@"signFee", DataFormat = DataFormat.Default)]
    public Prop signFee
    {
      get { return _signFee; }
      set { _signFee = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Three optional fields, keyed 0x08, 0x10 and 0x18. With completed false and both counts 0, the
  /// message encodes to zero bytes, yet as a member of MyChallengeInfoResp it is still written as
  /// an empty entry.
  /// </summary>
  [Serializable, ProtoContract(Name=@"UserChallengeInfo")]
  public class UserChallengeInfo : IExtensible
  {
    private bool _completed;
    [ProtoMember(1, IsRequired = false, Name=@"completed", DataFormat = DataFormat.Default)]
    public bool completed
    {
      get { return _completed; }
      set { _completed = value; }
    }
    private int _winCount;
    [ProtoMember(2, IsRequired = false, Name=@"winCount", DataFormat = DataFormat.TwosComplement)]
    public int winCount
    {
      get { return _winCount; }
      set { _winCount = value; }
    }
    private int _failCount;
    [ProtoMember(3, IsRequired = false, Name=@"failCount", DataFormat = DataFormat.TwosComplement)]
    public int failCount
    {
      get { return _failCount; }
      set { _failCount = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The challenge sign-in request and response both have no members.
  /// </summary>
  [Serializable, ProtoContract(Name=@"SignInChallengeReq")]
  public class SignInChallengeReq : IExtensible
  {
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"SignInChallengeResp")]
  public class SignInChallengeResp : IExtensible
  {
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Has no members.
  /// </summary>
  [Serializable, ProtoContract(Name=@"TakeChallengeRewardsReq")]
  public class TakeChallengeRewardsReq : IExtensible
  {
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Holds a repeated list of rewards at tag 1. An empty list and an absent field read back the
  /// same way.
  /// </summary>
  [Serializable, ProtoContract(Name=@"TakeChallengeRewardsResp")]
  public class TakeChallengeRewardsResp : IExtensible
  {
    private readonly List<Prop> _rewards = new List<Prop>();
    [ProtoMember(1, Name=@"rewards", DataFormat = DataFormat.Default)]
    public List<Prop> rewards
    {
      get { return _rewards; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Keys are 0x08 for missionId, 0x10 for myProgress and 0x18 for completed. A mission with
  /// progress 0 and not completed serializes only its id, for example 08 05 for mission 5.
  /// </summary>
  [Serializable, ProtoContract(Name=@"MissionStatus")]
  public class MissionStatus : IExtensible
  {
    private int _missionId;
    [ProtoMember(1, IsRequired = false, Name=@"missionId", DataFormat = DataFormat.TwosComplement)]
    public int missionId
    {
      get { return _missionId; }
      set { _missionId = value; }
    }
    private int _myProgress;
    [ProtoMember(2, IsRequired = false, Name=@"myProgress", DataFormat = DataFormat.TwosComplement)]
    public int myProgress
    {
      get { return _myProgress; }
      set { _myProgress = value; }
    }
    private bool _completed;
    [ProtoMember(3, IsRequired = false, Name=@"completed", DataFormat = DataFormat.Default)]
    public bool completed
    {
      get { return _completed; }
      set { _completed = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Has no members.
  /// </summary>
  [Serializable, ProtoContract(Name=@"GetMyMatchSeasonInfoReq")]
  public class GetMyMatchSeasonInfoReq : IExtensible
  {
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GetMyMatchSeasonInfoResp")]
  public class GetMyMatchSeasonInfoResp : IExtensible
  {
    /// <summary>
    /// Null by default. When tag 1 is missing the property stays null, so a reader must check it
    /// before use.
    /// </summary>
    private PlayerMatchInfo _myMatchInfo;
    [ProtoMember(1, IsRequired = false, Name=@"myMatchInfo", DataFormat = DataFormat.Default)]
    public PlayerMatchInfo myMatchInfo
    {
      get { return _myMatchInfo; }
      set { _myMatchInfo = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Carries a single long at tag 1. A score of 0 is omitted and reads back as 0.
  /// </summary>
  [Serializable, ProtoContract(Name=@"NewPlayerMatchSeasonBonusBDC")]
  public class NewPlayerMatchSeasonBonusBDC : IExtensible
  {
    private long _lastMatchFightScore;
    [ProtoMember(1, IsRequired = false, Name=@"lastMatchFightScore", DataFormat = DataFormat.TwosComplement)]
    public long lastMatchFightScore
    {
      get { return _lastMatchFightScore; }
      set { _lastMatchFightScore = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Both scores are longs at tags 1 and 2. For example, 1200 then 1250 encode as 08 B0 09 10 E2
  /// 09, each value needing two varint bytes; a zero score is not written.
  /// </summary>
  [Serializable, ProtoContract(Name=@"ChangePlayerMatchLevelBDC")]
  public class ChangePlayerMatchLevelBDC : IExtensible
  {
    private long _lastFightScore;
    [ProtoMember(1, IsRequired = false, Name=@"lastFightScore", DataFormat = DataFormat.TwosComplement)]
    public long lastFightScore
    {
      get { return _lastFightScore; }
      set { _lastFightScore = value; }
    }
    private long _nowFightScore;
    [ProtoMember(2, IsRequired = false, Name=@"nowFightScore", DataFormat = DataFormat.TwosComplement)]
    public long nowFightScore
    {
      get { return _nowFightScore; }
      set { _nowFightScore = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
