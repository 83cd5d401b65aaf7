/*
 * Defines the request envelope that protobuf-net serializes for one client request, built from two
 * required integers plus many optional nested request messages. The required protocolId and
 * messageId are written on every serialization, even when zero. Each optional member starts as
 * null, and protobuf-net writes only the members that are non-null, each under its own field
 * number. Nothing in the class limits how many payloads are set, so every non-null one is written.
 * Fields the class does not declare, such as numbers 23, 35 and 50, are kept in the extension
 * store so they survive a read followed by a write.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace com.melretra.yangyang.protobuf
{
    /// <summary>
    /// Serializable allows the plain .NET serializers to handle the fields, while ProtoContract
    /// makes the type usable by protobuf-net; the contract Name is the message name protobuf-net
    /// uses when it builds a schema, and it has no effect on the encoded bytes.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqProtocol")]
    public class ReqProtocol : global::ProtoBuf.IExtensible
    {
        
        /// <summary>
        /// Backing field for protocolId; it starts at 0, and because the member is required that 0
        /// is still encoded on the wire rather than skipped.
        /// </summary>
        private int _protocolId;
        /// <summary>
        /// Field 1, varint wire type, so the key is the single byte (1&lt;&lt;3)|0 = 0x08; a value
        /// of 5 encodes as 08 05. TwosComplement encodes a negative value sign-extended to 64 bits,
        /// so -1 costs ten value bytes instead of one.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"protocolId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int protocolId
        {
            get { return _protocolId; }
            set { _protocolId = value; }
        }

        /// <summary>
        /// Backing field for messageId; like protocolId it is written even when left at its default
        /// of 0.
        /// </summary>
        private int _messageId;
        /// <summary>
        /// Field number 28 is above 15, so its key takes two bytes: (28&lt;&lt;3)|0 = 224 encodes
        /// as the varint E0 01, followed by the value's own varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(28, IsRequired = true, Name=@"messageId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int messageId
        {
            get { return _messageId; }
            set { _messageId = value; }
        }

        /// <summary>
        /// Every optional payload follows the same pattern: a null default, DefaultValue(null), and
        /// IsRequired=false. Together these mean a null member is left out of the output, and a
        /// member missing from the input stays null.
        /// </summary>
        private RegisterReq _registerReq = null;
        /// <summary>
        /// DataFormat.Default on a nested message gives wire type 2, length-delimited. Field 2
        /// therefore has key (2&lt;&lt;3)|2 = 0x12, followed by the byte length of the serialized
        /// RegisterReq and then its bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"registerReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public RegisterReq registerReq
        {
            get { return _registerReq; }
            // The setter stores the caller's reference directly, so later changes the caller makes
            // to that RegisterReq object are visible through this envelope.
            set { _registerReq = value; }
        }

        private LoginReq _loginReq = null;
        /// <summary>
        /// Field 3, length-delimited, gives key 0x1A.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"loginReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public LoginReq loginReq
        {
            get { return _loginReq; }
            set { _loginReq = value; }
        }

        private KeepAliveReq _keepAliveReq = null;
        /// <summary>
        /// Field 4 gives key 0x22. A non-null KeepAliveReq that has no fields set is still written
        /// as 22 00, a key with zero length. This is different from null, which writes nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"keepAliveReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public KeepAliveReq keepAliveReq
        {
            get { return _keepAliveReq; }
            set { _keepAliveReq = value; }
        }

        private BindThirdIdReq _bindThirdIdReq = null;
        /// <summary>
        /// Declaration order does not decide wire order: protobuf-net orders members by field
        /// number. Field 55 gives key (55&lt;&lt;3)|2 = 442, which encodes as BA 03.
        /// </summary>
        [global::ProtoBuf.ProtoMember(55, IsRequired = false, Name=@"bindThirdIdReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public BindThirdIdReq bindThirdIdReq
        {
            get { return _bindThirdIdReq; }
            set { _bindThirdIdReq = value; }
        }

        private CheckBindThirdIdReq _checkBindThirdIdReq = null;
        /// <summary>
        /// Field 72 gives key 578, which encodes as C2 04.
        /// </summary>
        [global::ProtoBuf.ProtoMember(72, IsRequired = false, Name=@"checkBindThirdIdReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public CheckBindThirdIdReq checkBindThirdIdReq
        {
            get { return _checkBindThirdIdReq; }
            set { _checkBindThirdIdReq = value; }
        }

        private CheckBindPlayerReq _checkBindPlayerReq = null;
        /// <summary>
        /// Field 73 is the highest number in the envelope; its key 586 encodes as CA 04.
        /// </summary>
        [global::ProtoBuf.ProtoMember(73, IsRequired = false, Name=@"checkBindPlayerReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public CheckBindPlayerReq checkBindPlayerReq
        {
            get { return _checkBindPlayerReq; }
            set { _checkBindPlayerReq = value; }
        }

        private ModeReq _modeReq = null;
        /// <summary>
        /// Field 5 gives key 0x2A. Fields 1 through 15 have one-byte keys, and 16 and above need
        /// two.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"modeReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public ModeReq modeReq
        {
            get { return _modeReq; }
            set { _modeReq = value; }
        }

        private RoomReq _roomReq = null;
        /// <summary>
        /// Field 6 gives key 0x32.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"roomReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public RoomReq roomReq
        {
            get { return _roomReq; }
            set { _roomReq = value; }
        }

        private EntryReq _entryReq = null;
        /// <summary>
        /// Field 7 gives key 0x3A.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"entryReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public EntryReq entryReq
        {
            get { return _entryReq; }
            set { _entryReq = value; }
        }

        private EnterTableReq _enterTableReq = null;
        /// <summary>
        /// Field 8 gives key 0x42.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"enterTableReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public EnterTableReq enterTableReq
        {
            get { return _enterTableReq; }
            set { _enterTableReq = value; }
        }

        private ExitTableReq _exitTableReq = null;
        /// <summary>
        /// Field 30 sits among single-digit fields in the source; its key 242 encodes as F2 01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name=@"exitTableReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public ExitTableReq exitTableReq
        {
            get { return _exitTableReq; }
            set { _exitTableReq = value; }
        }

        private MyLeaderboardReq _myLeaderboardReq = null;
        /// <summary>
        /// Field 9 gives key 0x4A.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"myLeaderboardReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public MyLeaderboardReq myLeaderboardReq
        {
            get { return _myLeaderboardReq; }
            set { _myLeaderboardReq = value; }
        }

        private MatchLeaderboardReq _matchLeaderboardReq = null;
        /// <summary>
        /// Field 10 gives key 0x52.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"matchLeaderboardReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public MatchLeaderboardReq matchLeaderboardReq
        {
            get { return _matchLeaderboardReq; }
            set { _matchLeaderboardReq = value; }
        }

        private PropInfoReq _propInfoReq = null;
        /// <summary>
        /// Field 11 gives key 0x5A.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"propInfoReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public PropInfoReq propInfoReq
        {
            get { return _propInfoReq; }
            set { _propInfoReq = value; }
        }

        private PropBagReq _propBagReq = null;
        /// <summary>
        /// Field 12 gives key 0x62.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"propBagReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public PropBagReq propBagReq
        {
            get { return _propBagReq; }
            set { _propBagReq = value; }
        }

        private UnLockSkillReq _unLockSkillReq = null;
        /// <summary>
        /// Field 13 gives key 0x6A.
        /// </summary>
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"unLockSkillReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public UnLockSkillReq unLockSkillReq
        {
            get { return _unLockSkillReq; }
            set { _unLockSkillReq = value; }
        }

        private BuyPropReq _buyPropReq = null;
        /// <summary>
        /// Field 14 gives key 0x72.
        /// </summary>
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"buyPropReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public BuyPropReq buyPropReq
        {
            get { return _buyPropReq; }
            set { _buyPropReq = value; }
        }

        private PropHoleReq _propHoleReq = null;
        /// <summary>
        /// Field 15 is the last number with a one-byte key: (15&lt;&lt;3)|2 = 122 = 0x7A.
        /// </summary>
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"propHoleReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public PropHoleReq propHoleReq
        {
            get { return _propHoleReq; }
            set { _propHoleReq = value; }
        }

        private SavePropHoleReq _savePropHoleReq = null;
        /// <summary>
        /// Field 16 is the first two-byte key: (16&lt;&lt;3)|2 = 130 encodes as 82 01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"savePropHoleReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public SavePropHoleReq savePropHoleReq
        {
            get { return _savePropHoleReq; }
            set { _savePropHoleReq = value; }
        }

        private BuyPropHoleReq _buyPropHoleReq = null;
        /// <summary>
        /// Field 17 gives key 138, which encodes as 8A 01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"buyPropHoleReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public BuyPropHoleReq buyPropHoleReq
        {
            get { return _buyPropHoleReq; }
            set { _buyPropHoleReq = value; }
        }

        private BuyMallPropReq _buyMallPropReq = null;
        /// <summary>
        /// Field 51 gives key 410, which encodes as 9A 03.
        /// </summary>
        [global::ProtoBuf.ProtoMember(51, IsRequired = false, Name=@"buyMallPropReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public BuyMallPropReq buyMallPropReq
        {
            get { return _buyMallPropReq; }
            set { _buyMallPropReq = value; }
        }

        private OpenTreasureBoxReq _openTreasureBoxReq = null;
        /// <summary>
        /// Field 56 gives key 450, which encodes as C2 03.
        /// </summary>
        [global::ProtoBuf.ProtoMember(56, IsRequired = false, Name=@"openTreasureBoxReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public OpenTreasureBoxReq openTreasureBoxReq
        {
            get { return _openTreasureBoxReq; }
            set { _openTreasureBoxReq = value; }
        }

        private GetUserTreasureInfoReq _getUserTreasureInfoReq = null;
        /// <summary>
        /// Field 57 gives key 458, which encodes as CA 03.
        /// </summary>
        [global::ProtoBuf.ProtoMember(57, IsRequired = false, Name=@"getUserTreasureInfoReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public GetUserTreasureInfoReq getUserTreasureInfoReq
        {
            get { return _getUserTreasureInfoReq; }
            set { _getUserTreasureInfoReq = value; }
        }

        private GetAllUserPropInfosReq _getAllUserPropInfosReq = null;
        /// <summary>
        /// Field 58 gives key 466, which encodes as D2 03.
        /// </summary>
        [global::ProtoBuf.ProtoMember(58, IsRequired = false, Name=@"getAllUserPropInfosReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public GetAllUserPropInfosReq getAllUserPropInfosReq
        {
            get { return _getAllUserPropInfosReq; }
            set { _getAllUserPropInfosReq = value; }
        }

        private GetAllUnlockPropReq _getAllUnlockPropReq = null;
        /// <summary>
        /// Field 59 gives key 474, which encodes as DA 03.
        /// </summary>
        [global::ProtoBuf.ProtoMember(59, IsRequired = false, Name=@"getAllUnlockPropReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public GetAllUnlockPropReq getAllUnlockPropReq
        {
            get { return _getAllUnlockPropReq; }
            set { _getAllUnlockPropReq = value; }
        }

        private GamePrepareReq _gamePrepareReq = null;
        /// <summary>
        /// Field 18 gives key 146, which encodes as 92 01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"gamePrepareReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public GamePrepareReq gamePrepareReq
        {
            get { return _gamePrepareReq; }
            set { _gamePrepareReq = value; }
        }

        private PropPreparedReq _propPreparedReq = null;
        /// <summary>
        /// Field 19 gives key 154, which encodes as 9A 01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"propPreparedReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public PropPreparedReq propPreparedReq
        {
            get { return _propPreparedReq; }
            set { _propPreparedReq = value; }
        }

        private ResourceLoadedReq _resourceLoadedReq = null;
        /// <summary>
        /// Field 20 gives key 162, which encodes as A2 01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"resourceLoadedReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public ResourceLoadedReq resourceLoadedReq
        {
            get { return _resourceLoadedReq; }
            set { _resourceLoadedReq = value; }
        }

        private CollisionPropReq _collisionPropReq = null;
        /// <summary>
        /// Field 21 gives key 170, which encodes as AA 01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"collisionPropReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public CollisionPropReq collisionPropReq
        {
            get { return _collisionPropReq; }
            set { _collisionPropReq = value; }
        }

        private SetDownSheepReq _setDownSheepReq = null;
        /// <summary>
        /// Field 22 gives key 178, which encodes as B2 01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"setDownSheepReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public SetDownSheepReq setDownSheepReq
        {
            get { return _setDownSheepReq; }
            set { _setDownSheepReq = value; }
        }

        private UsePropReq _usePropReq = null;
        /// <summary>
        /// Field 24 gives key 194, which encodes as C2 01. Field 23 is not declared, so incoming
        /// data with that number goes to the extension store.
        /// </summary>
        [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"usePropReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public UsePropReq usePropReq
        {
            get { return _usePropReq; }
            set { _usePropReq = value; }
        }

        private RemoveSheepReq _removeSheepReq = null;
        /// <summary>
        /// Field 25 gives key 202, which encodes as CA 01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"removeSheepReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public RemoveSheepReq removeSheepReq
        {
            get { return _removeSheepReq; }
            set { _removeSheepReq = value; }
        }

        private GameReGetCommndReq _gameReGetCommndReq = null;
        /// <summary>
        /// Field 29 gives key 234, which encodes as EA 01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(29, IsRequired = false, Name=@"gameReGetCommndReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public GameReGetCommndReq gameReGetCommndReq
        {
            get { return _gameReGetCommndReq; }
            set { _gameReGetCommndReq = value; }
        }

        private PlayerGiveUpReq _playerGiveUpReq = null;
        /// <summary>
        /// Field 37 gives key 298, which encodes as AA 02.
        /// </summary>
        [global::ProtoBuf.ProtoMember(37, IsRequired = false, Name=@"playerGiveUpReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public PlayerGiveUpReq playerGiveUpReq
        {
            get { return _playerGiveUpReq; }
            set { _playerGiveUpReq = value; }
        }

        private EmailReq _emailReq = null;
        /// <summary>
        /// Field 26 gives key 210, which encodes as D2 01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"emailReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public EmailReq emailReq
        {
            get { return _emailReq; }
            set { _emailReq = value; }
        }

        private RemoveEmailReq _removeEmailReq = null;
        /// <summary>
        /// Field 27 gives key 218, which encodes as DA 01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name=@"removeEmailReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public RemoveEmailReq removeEmailReq
        {
            get { return _removeEmailReq; }
            set { _removeEmailReq = value; }
        }

        private VersionReq _versionReq = null;
        /// <summary>
        /// Field 31 gives key 250, which encodes as FA 01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(31, IsRequired = false, Name=@"versionReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public VersionReq versionReq
        {
            get { return _versionReq; }
            set { _versionReq = value; }
        }

        private ChangeClothesReq _changeClothesReq = null;
        /// <summary>
        /// Field 32 gives key 258, which encodes as 82 02.
        /// </summary>
        [global::ProtoBuf.ProtoMember(32, IsRequired = false, Name=@"changeClothesReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public ChangeClothesReq changeClothesReq
        {
            get { return _changeClothesReq; }
            set { _changeClothesReq = value; }
        }

        private ChangeHeadReq _changeHeadReq = null;
        /// <summary>
        /// Field 33 gives key 266, which encodes as 8A 02.
        /// </summary>
        [global::ProtoBuf.ProtoMember(33, IsRequired = false, Name=@"changeHeadReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public ChangeHeadReq changeHeadReq
        {
            get { return _changeHeadReq; }
            set { _changeHeadReq = value; }
        }

        private MyClothesReq _myClothesReq = null;
        /// <summary>
        /// Field 34 gives key 274, which encodes as 92 02.
        /// </summary>
        [global::ProtoBuf.ProtoMember(34, IsRequired = false, Name=@"myClothesReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public MyClothesReq myClothesReq
        {
            get { return _myClothesReq; }
            set { _myClothesReq = value; }
        }

        private GetMyUseingClothesReq _getMyUseingClothesReq = null;
        /// <summary>
        /// Field 60 gives key 482, which encodes as E2 03. Field 35 is not declared here.
        /// </summary>
        [global::ProtoBuf.ProtoMember(60, IsRequired = false, Name=@"getMyUseingClothesReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public GetMyUseingClothesReq getMyUseingClothesReq
        {
            get { return _getMyUseingClothesReq; }
            set { _getMyUseingClothesReq = value; }
        }

        private ChangeNameReq _changeNameReq = null;
        /// <summary>
        /// Field 36 gives key 290, which encodes as A2 02.
        /// </summary>
        [global::ProtoBuf.ProtoMember(36, IsRequired = false, Name=@"changeNameReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public ChangeNameReq changeNameReq
        {
            get { return _changeNameReq; }
            set { _changeNameReq = value; }
        }

        private SearchFriendReq _searchFriendReq = null;
        /// <summary>
        /// Field 43 gives key 346, which encodes as DA 02.
        /// </summary>
        [global::ProtoBuf.ProtoMember(43, IsRequired = false, Name=@"searchFriendReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public SearchFriendReq searchFriendReq
        {
            get { return _searchFriendReq; }
            set { _searchFriendReq = value; }
        }

        private FriendListReq _friendListReq = null;
        /// <summary>
        /// Field 38 gives key 306, which encodes as B2 02.
        /// </summary>
        [global::ProtoBuf.ProtoMember(38, IsRequired = false, Name=@"friendListReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public FriendListReq friendListReq
        {
            get { return _friendListReq; }
            set { _friendListReq = value; }
        }

        private FollowReq _followReq = null;
        /// <summary>
        /// Field 39 gives key 314, which encodes as BA 02.
        /// </summary>
        [global::ProtoBuf.ProtoMember(39, IsRequired = false, Name=@"followReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public FollowReq followReq
        {
            get { return _followReq; }
            set { _followReq = value; }
        }

        private FriendInfoReq _friendInfoReq = null;
        /// <summary>
        /// Field 40 gives key 322, which encodes as C2 02.
        /// </summary>
        [global::ProtoBuf.ProtoMember(40, IsRequired = false, Name=@"friendInfoReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public FriendInfoReq friendInfoReq
        {
            get { return _friendInfoReq; }
            set { _friendInfoReq = value; }
        }

        private SendChatMsgReq _sendChatMsgReq = null;
        /// <summary>
        /// Field 41 gives key 330, which encodes as CA 02.
        /// </summary>
        [global::ProtoBuf.ProtoMember(41, IsRequired = false, Name=@"sendChatMsgReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public SendChatMsgReq sendChatMsgReq
        {
            get { return _sendChatMsgReq; }
            set { _sendChatMsgReq = value; }
        }

        private CancelFollowReq _cancelFollowReq = null;
        /// <summary>
        /// Field 46 gives key 370, which encodes as F2 02.
        /// </summary>
        [global::ProtoBuf.ProtoMember(46, IsRequired = false, Name=@"cancelFollowReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public CancelFollowReq cancelFollowReq
        {
            get { return _cancelFollowReq; }
            set { _cancelFollowReq = value; }
        }

        private GetShareRewardInfoReq _getShareRewardInfoReq = null;
        /// <summary>
        /// Field 44 gives key 354, which encodes as E2 02.
        /// </summary>
        [global::ProtoBuf.ProtoMember(44, IsRequired = false, Name=@"getShareRewardInfoReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public GetShareRewardInfoReq getShareRewardInfoReq
        {
            get { return _getShareRewardInfoReq; }
            set { _getShareRewardInfoReq = value; }
        }

        private TakeShareRewardReq _takeShareRewardReq = null;
        /// <summary>
        /// Field 45 gives key 362, which encodes as EA 02.
        /// </summary>
        [global::ProtoBuf.ProtoMember(45, IsRequired = false, Name=@"takeShareRewardReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public TakeShareRewardReq takeShareRewardReq
        {
            get { return _takeShareRewardReq; }
            set { _takeShareRewardReq = value; }
        }

        private RecordShareReq _recordShareReq = null;
        /// <summary>
        /// Field 54 gives key 434, which encodes as B2 03.
        /// </summary>
        [global::ProtoBuf.ProtoMember(54, IsRequired = false, Name=@"recordShareReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public RecordShareReq recordShareReq
        {
            get { return _recordShareReq; }
            set { _recordShareReq = value; }
        }

        private InvitemessageReq _invitemessageReq = null;
        /// <summary>
        /// Field 42 gives key 338, which encodes as D2 02.
        /// </summary>
        [global::ProtoBuf.ProtoMember(42, IsRequired = false, Name=@"invitemessageReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public InvitemessageReq invitemessageReq
        {
            get { return _invitemessageReq; }
            set { _invitemessageReq = value; }
        }

        private CancelInvitemessageReq _cancelInvitemessageReq = null;
        /// <summary>
        /// Field 47 gives key 378, which encodes as FA 02.
        /// </summary>
        [global::ProtoBuf.ProtoMember(47, IsRequired = false, Name=@"cancelInvitemessageReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public CancelInvitemessageReq cancelInvitemessageReq
        {
            get { return _cancelInvitemessageReq; }
            set { _cancelInvitemessageReq = value; }
        }

        private AgreeInvitemessageReq _agreeInvitemessageReq = null;
        /// <summary>
        /// Field 48 gives key 386, which encodes as 82 03.
        /// </summary>
        [global::ProtoBuf.ProtoMember(48, IsRequired = false, Name=@"agreeInvitemessageReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public AgreeInvitemessageReq agreeInvitemessageReq
        {
            get { return _agreeInvitemessageReq; }
            set { _agreeInvitemessageReq = value; }
        }

        private MsgReGetCommndReq _msgReGetCommndReq = null;
        /// <summary>
        /// Field 49 gives key 394, which encodes as 8A 03. Field 50 is not declared.
        /// </summary>
        [global::ProtoBuf.ProtoMember(49, IsRequired = false, Name=@"msgReGetCommndReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public MsgReGetCommndReq msgReGetCommndReq
        {
            get { return _msgReGetCommndReq; }
            set { _msgReGetCommndReq = value; }
        }

        private MyMissionStatusReq _myMissionStatusReq = null;
        /// <summary>
        /// Field 52 gives key 418, which encodes as A2 03.
        /// </summary>
        [global::ProtoBuf.ProtoMember(52, IsRequired = false, Name=@"myMissionStatusReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public MyMissionStatusReq myMissionStatusReq
        {
            get { return _myMissionStatusReq; }
            set { _myMissionStatusReq = value; }
        }

        private TakeMissionRewardsReq _takeMissionRewardsReq = null;
        /// <summary>
        /// Field 53 gives key 426, which encodes as AA 03.
        /// </summary>
        [global::ProtoBuf.ProtoMember(53, IsRequired = false, Name=@"takeMissionRewardsReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public TakeMissionRewardsReq takeMissionRewardsReq
        {
            get { return _takeMissionRewardsReq; }
            set { _takeMissionRewardsReq = value; }
        }

        private GetMyGameSettingReq _getMyGameSettingReq = null;
        /// <summary>
        /// Field 61 gives key 490, which encodes as EA 03.
        /// </summary>
        [global::ProtoBuf.ProtoMember(61, IsRequired = false, Name=@"getMyGameSettingReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public GetMyGameSettingReq getMyGameSettingReq
        {
            get { return _getMyGameSettingReq; }
            set { _getMyGameSettingReq = value; }
        }

        private ChangeMyGameSettingReq _changeMyGameSettingReq = null;
        /// <summary>
        /// Field 62 gives key 498, which encodes as F2 03.
        /// </summary>
        [global::ProtoBuf.ProtoMember(62, IsRequired = false, Name=@"changeMyGameSettingReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public ChangeMyGameSettingReq changeMyGameSettingReq
        {
            get { return _changeMyGameSettingReq; }
            set { _changeMyGameSettingReq = value; }
        }

        private GetGameRoundRecordListReq _getGameRoundRecordListReq = null;
        /// <summary>
        /// Field 63 gives key 506, which encodes as FA 03.
        /// </summary>
        [global::ProtoBuf.ProtoMember(63, IsRequired = false, Name=@"getGameRoundRecordListReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public GetGameRoundRecordListReq getGameRoundRecordListReq
        {
            get { return _getGameRoundRecordListReq; }
            set { _getGameRoundRecordListReq = value; }
        }

        private SetSaveGameRecordVideoReq _setSaveGameRecordVideoReq = null;
        /// <summary>
        /// Field 64 gives key 514, which encodes as 82 04.
        /// </summary>
        [global::ProtoBuf.ProtoMember(64, IsRequired = false, Name=@"setSaveGameRecordVideoReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public SetSaveGameRecordVideoReq setSaveGameRecordVideoReq
        {
            get { return _setSaveGameRecordVideoReq; }
            set { _setSaveGameRecordVideoReq = value; }
        }

        /// <summary>
        /// The member name and wire name say getGameRecordReq, but the type held is
        /// GetGameRecordVideoReq. The bytes depend only on field number 65 and that type.
        /// </summary>
        private GetGameRecordVideoReq _getGameRecordReq = null;
        /// <summary>
        /// Field 65 gives key 522, which encodes as 8A 04.
        /// </summary>
        [global::ProtoBuf.ProtoMember(65, IsRequired = false, Name=@"getGameRecordReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public GetGameRecordVideoReq getGameRecordReq
        {
            get { return _getGameRecordReq; }
            set { _getGameRecordReq = value; }
        }

        private GetGameRoundRecordVideoListReq _getGameRoundRecordVideoListReq = null;
        /// <summary>
        /// Field 69 gives key 554, which encodes as AA 04.
        /// </summary>
        [global::ProtoBuf.ProtoMember(69, IsRequired = false, Name=@"getGameRoundRecordVideoListReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public GetGameRoundRecordVideoListReq getGameRoundRecordVideoListReq
        {
            get { return _getGameRoundRecordVideoListReq; }
            set { _getGameRoundRecordVideoListReq = value; }
        }

        private MyChallengeInfoReq _myChallengeInfoReq = null;
        /// <summary>
        /// Field 66 gives key 530, which encodes as 92 04.
        /// </summary>
        [global::ProtoBuf.ProtoMember(66, IsRequired = false, Name=@"myChallengeInfoReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public MyChallengeInfoReq myChallengeInfoReq
        {
            get { return _myChallengeInfoReq; }
            set { _myChallengeInfoReq = value; }
        }

        private SignInChallengeReq _signInChallengeReq = null;
        /// <summary>
        /// Field 67 gives key 538, which encodes as 9A 04.
        /// </summary>
        [global::ProtoBuf.ProtoMember(67, IsRequired = false, Name=@"signInChallengeReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public SignInChallengeReq signInChallengeReq
        {
            get { return _signInChallengeReq; }
            set { _signInChallengeReq = value; }
        }

        private TakeChallengeRewardsReq _takeChallengeRewardsReq = null;
        /// <summary>
        /// Field 68 gives key 546, which encodes as A2 04.
        /// </summary>
        [global::ProtoBuf.ProtoMember(68, IsRequired = false, Name=@"takeChallengeRewardsReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public TakeChallengeRewardsReq takeChallengeRewardsReq
        {
            get { return _takeChallengeRewardsReq; }
            set { _takeChallengeRewardsReq = value; }
        }

        private GetMyMatchSeasonInfoReq _getMyMatchSeasonInfoReq = null;
        /// <summary>
        /// Field 70 gives key 562, which encodes as B2 04.
        /// </summary>
        [global::ProtoBuf.ProtoMember(70, IsRequired = false, Name=@"getMyMatchSeasonInfoReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public GetMyMatchSeasonInfoReq getMyMatchSeasonInfoReq
        {
            get { return _getMyMatchSeasonInfoReq; }
            set { _getMyMatchSeasonInfoReq = value; }
        }

        private CreateOrderReq _createOrderReq = null;
        /// <summary>
        /// Field 71 gives key 570, which encodes as BA 04.
        /// </summary>
        [global::ProtoBuf.ProtoMember(71, IsRequired = false, Name=@"createOrderReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public CreateOrderReq createOrderReq
        {
            get { return _createOrderReq; }
            set { _createOrderReq = value; }
        }

        /// <summary>
        /// Holds fields read from the input that match no declared member. It stays null until
        /// something asks for the store to be created.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Delegates to Extensible.GetExtensionObject with a reference to the field. When
        /// createIfMissing is true, the store is created on first use and kept in extensionObject.
        /// When it is false, the current value is returned, which can be null if no unknown field
        /// has ever been read.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
