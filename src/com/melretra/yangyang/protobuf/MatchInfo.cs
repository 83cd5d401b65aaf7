/*
 * Declares two protobuf-net contracts. One holds a playerId followed by twelve int counters. The
 * other wraps a nested PlayerInfo under tag 1. Every member in both classes is required, so each
 * one is written on every serialization whatever its value.
 */
using System;
using ProtoBuf;

namespace com.melretra.yangyang.protobuf {
  /// <summary>
  /// All thirteen members are required. A fresh instance with every value at 0 still serializes to
  /// thirteen two-byte key/value pairs: one key byte (tags 1 to 13 all fit in one byte) plus a
  /// single 0x00 varint byte each.
  /// </summary>
  [Serializable, ProtoContract(Name=@"PlayerMatchInfo")]
  public class PlayerMatchInfo : IExtensible
  {
    private long _playerId;
    /// <summary>
    /// This is a two's-complement varint. Small positive ids take one or two bytes, while a
    /// negative id takes ten.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name=@"playerId", DataFormat = DataFormat.TwosComplement)]
    public long playerId
    {
      get { return _playerId; }
      set { _playerId = value; }
    }
    private int _matchFightCount;
    /// <summary>
    /// Tags 2 to 13 are all required TwosComplement ints. A value of 1 encodes as 0x01, and a
    /// negative value sign-extends to ten bytes on the wire.
    /// </summary>
    [ProtoMember(2, IsRequired = true, Name=@"matchFightCount", DataFormat = DataFormat.TwosComplement)]
    public int matchFightCount
    {
      get { return _matchFightCount; }
      set { _matchFightCount = value; }
    }
    private int _matchWinFightCount;
    [ProtoMember(3, IsRequired = true, Name=@"matchWinFightCount", DataFormat = DataFormat.TwosComplement)]
    public int matchWinFightCount
    {
      get { return _matchWinFightCount; }
      set { _matchWinFightCount = value; }
    }
    private int _matchFightScoreCount;
    [ProtoMember(4, IsRequired = true, Name=@"matchFightScoreCount", DataFormat = DataFormat.TwosComplement)]
    public int matchFightScoreCount
    {
      get { return _matchFightScoreCount; }
      set { _matchFightScoreCount = value; }
    }
    private int _matchWinStreakCount;
    [ProtoMember(5, IsRequired = true, Name=@"matchWinStreakCount", DataFormat = DataFormat.TwosComplement)]
    public int matchWinStreakCount
    {
      get { return _matchWinStreakCount; }
      set { _matchWinStreakCount = value; }
    }
    private int _matchWinKOCount;
    [ProtoMember(6, IsRequired = true, Name=@"matchWinKOCount", DataFormat = DataFormat.TwosComplement)]
    public int matchWinKOCount
    {
      get { return _matchWinKOCount; }
      set { _matchWinKOCount = value; }
    }
    private int _matchFailKOCount;
    [ProtoMember(7, IsRequired = true, Name=@"matchFailKOCount", DataFormat = DataFormat.TwosComplement)]
    public int matchFailKOCount
    {
      get { return _matchFailKOCount; }
      set { _matchFailKOCount = value; }
    }
    private int _matchEnterSheepCount;
    [ProtoMember(8, IsRequired = true, Name=@"matchEnterSheepCount", DataFormat = DataFormat.TwosComplement)]
    public int matchEnterSheepCount
    {
      get { return _matchEnterSheepCount; }
      set { _matchEnterSheepCount = value; }
    }
    private int _matchRevEnterSheepCount;
    [ProtoMember(9, IsRequired = true, Name=@"matchRevEnterSheepCount", DataFormat = DataFormat.TwosComplement)]
    public int matchRevEnterSheepCount
    {
      get { return _matchRevEnterSheepCount; }
      set { _matchRevEnterSheepCount = value; }
    }
    private int _matchEatGrassCount;
    [ProtoMember(10, IsRequired = true, Name=@"matchEatGrassCount", DataFormat = DataFormat.TwosComplement)]
    public int matchEatGrassCount
    {
      get { return _matchEatGrassCount; }
      set { _matchEatGrassCount = value; }
    }
    private int _matchEatPropCount;
    [ProtoMember(11, IsRequired = true, Name=@"matchEatPropCount", DataFormat = DataFormat.TwosComplement)]
    public int matchEatPropCount
    {
      get { return _matchEatPropCount; }
      set { _matchEatPropCount = value; }
    }
    private int _matchUsePropCount;
    /// <summary>
    /// The counters from here to tag 13 follow the same rules. Tags above 15 would need a two-byte
    /// key, but these stay within one byte.
    /// </summary>
    [ProtoMember(12, IsRequired = true, Name=@"matchUsePropCount", DataFormat = DataFormat.TwosComplement)]
    public int matchUsePropCount
    {
      get { return _matchUsePropCount; }
      set { _matchUsePropCount = value; }
    }
    private int _matchRevUsePropCount;
    [ProtoMember(13, IsRequired = true, Name=@"matchRevUsePropCount", DataFormat = DataFormat.TwosComplement)]
    public int matchRevUsePropCount
    {
      get { return _matchRevUsePropCount; }
      set { _matchRevUsePropCount = value; }
    }
    /// <summary>
    /// Unknown tags read into this object are kept, so a sender with extra counters beyond tag 13
    /// loses nothing on a read-then-write round trip.
    /// </summary>
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [Serializable, ProtoContract(Name=@"PlayerInfoChangeBDC")]
  public class PlayerInfoChangeBDC : IExtensible
  {
    private PlayerInfo _player;
    /// <summary>
    /// This is a required nested message, written length-delimited under key byte 0x0A.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name=@"player", DataFormat = DataFormat.Default)]
    public PlayerInfo player
    {
      get { return _player; }
      set { _player = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
