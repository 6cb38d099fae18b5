/*
 * Defines four Protocol Buffers message classes for game data: a timestamp with a list of monster
 * identities, a task record with an id, a completion flag and two counters, a pair of monster
 * armies with two power values, and a set of rank and trophy counters. Each class reads itself
 * from a CodedInputStream in MergeFrom, writes itself in WriteTo, and reports its encoded length
 * in CalculateSize. WriteTo and CalculateSize must skip and include exactly the same fields,
 * because enclosing messages rely on the size to write length prefixes. A field holding zero or
 * false is never written and never merged over another value. Any tag a class does not recognise
 * is kept in _unknownFields and written back unchanged.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

namespace GameProto {

  #region Messages
  /// <summary>
  /// 聚能场数据
  /// </summary>
  public sealed partial class Resting_building_data : pb::IMessage<Resting_building_data> {
    /// <summary>
    /// Shared parser. Its factory builds a new empty instance for every parse, so parsed messages
    /// never share state.
    /// </summary>
    private static readonly pb::MessageParser<Resting_building_data> _parser = new pb::MessageParser<Resting_building_data>(() => new Resting_building_data());
    /// <summary>
    /// Holds wire fields whose tags this class does not handle. It stays null until the first such
    /// field arrives, which is why every user checks for null first.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<Resting_building_data> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Index 48 is this message's position in the GameData file descriptor's message list. It
      // must follow that list's order, or reflection and JSON formatting would describe a
      // different message.
      get { return global::GameProto.GameDataReflection.Descriptor.MessageTypes[48]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public Resting_building_data() {
    }

    /// <summary>
    /// Copy constructor used by Clone. The timestamp is copied by value, the monster list is cloned
    /// so the copy can change without touching the source, and the unknown fields are cloned as
    /// well.
    /// </summary>
    public Resting_building_data(Resting_building_data other) : this() {
      timestamp_ = other.timestamp_;
      monsterList_ = other.monsterList_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    public Resting_building_data Clone() {
      return new Resting_building_data(this);
    }

    /// <summary>Field number for the "timestamp" field.</summary>
    public const int TimestampFieldNumber = 1;
    /// <summary>
    /// Defaults to 0, which counts as not set: a zero value is left out of the encoding, the hash
    /// and merges.
    /// </summary>
    private long timestamp_;
    public long Timestamp {
      get { return timestamp_; }
      set {
        timestamp_ = value;
      }
    }

    /// <summary>Field number for the "monsterList" field.</summary>
    public const int MonsterListFieldNumber = 2;
    /// <summary>
    /// Tag 18 is field 2 shifted left three bits plus wire type 2 (length-delimited), so each
    /// monster entry goes on the wire as its own tag, length and bytes.
    /// </summary>
    private static readonly pb::FieldCodec<global::GameProto.Monster_identity_data> _repeated_monsterList_codec
        = pb::FieldCodec.ForMessage(18, global::GameProto.Monster_identity_data.Parser);
    /// <summary>
    /// Readonly with no setter, so callers fill or empty this list in place. The copy constructor,
    /// both merges and parsing all work on this one instance.
    /// </summary>
    private readonly pbc::RepeatedField<global::GameProto.Monster_identity_data> monsterList_ = new pbc::RepeatedField<global::GameProto.Monster_identity_data>();
    public pbc::RepeatedField<global::GameProto.Monster_identity_data> MonsterList {
      get { return monsterList_; }
    }

    public override bool Equals(object other) {
      return Equals(other as Resting_building_data);
    }

    /// <summary>
    /// Two messages are equal when the timestamps match, the monster lists match element by element
    /// in order, and the unknown fields match. A null argument gives false, and the same reference
    /// gives true without comparing any fields.
    /// </summary>
    public bool Equals(Resting_building_data other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Timestamp != other.Timestamp) return false;
      if(!monsterList_.Equals(other.monsterList_)) return false;
      // Uses static object.Equals, so two null unknown-field sets compare equal, while a null set
      // against a non-null set does not.
      return Equals(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Starts at 1 and XORs in each field's hash. A zero timestamp is skipped, so a message holding
    /// only defaults hashes the same as a fresh one, which keeps the hash in line with Equals.
    /// </summary>
    public override int GetHashCode() {
      int hash = 1;
      if (Timestamp != 0L) hash ^= Timestamp.GetHashCode();
      hash ^= monsterList_.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Writes fields in field-number order. The fields it skips must match the ones CalculateSize
    /// skips.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (Timestamp != 0L) {
        // Tag 8 is field 1 with wire type 0 (varint): 1 << 3 | 0.
        output.WriteRawTag(8);
        output.WriteInt64(Timestamp);
      }
      monsterList_.WriteTo(output, _repeated_monsterList_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (Timestamp != 0L) {
        // Counts one byte for tag 8 plus the varint length of the value. For example, a timestamp
        // of 300 takes two varint bytes, so the field adds 3. A negative value takes ten varint
        // bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(Timestamp);
      }
      // For each list element, adds one tag byte, the length prefix and the element's own size. An
      // empty list adds 0.
      size += monsterList_.CalculateSize(_repeated_monsterList_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// Merges other into this instance. A non-zero timestamp from other overwrites ours, while a
    /// zero one leaves ours alone. Other's monsters are appended after ours rather than replacing
    /// them. A null argument does nothing.
    /// </summary>
    public void MergeFrom(Resting_building_data other) {
      if (other == null) {
        return;
      }
      if (other.Timestamp != 0L) {
        Timestamp = other.Timestamp;
      }
      monsterList_.Add(other.monsterList_);
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Reads tags until ReadTag returns 0, which marks the end of the stream or of the current
    /// length-limited message. A field that appears twice keeps the last value for the timestamp
    /// and appends entries for the list.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Copies unrecognised tags into _unknownFields instead of dropping them, so WriteTo
            // can write them back.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            Timestamp = input.ReadInt64();
            break;
          }
          case 18: {
            // Each occurrence of tag 18 adds one parsed monster entry to the end of the list.
            monsterList_.AddEntriesFrom(input, _repeated_monsterList_codec);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  ///任务数据
  /// </summary>
  public sealed partial class Task_data : pb::IMessage<Task_data> {
    /// <summary>
    /// Shared parser. Every parse starts from a new empty instance built by this factory.
    /// </summary>
    private static readonly pb::MessageParser<Task_data> _parser = new pb::MessageParser<Task_data>(() => new Task_data());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<Task_data> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Index 49 is this message's position in the GameData descriptor's message list, and it must
      // follow that order.
      get { return global::GameProto.GameDataReflection.Descriptor.MessageTypes[49]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public Task_data() {
    }

    /// <summary>
    /// All four fields are value types, so they are copied directly and only the unknown-field set
    /// needs cloning.
    /// </summary>
    public Task_data(Task_data other) : this() {
      id_ = other.id_;
      isCompleted_ = other.isCompleted_;
      finishCount_ = other.finishCount_;
      reward_ = other.reward_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    public Task_data Clone() {
      return new Task_data(this);
    }

    /// <summary>Field number for the "id" field.</summary>
    public const int IdFieldNumber = 1;
    private uint id_;
    /// <summary>
    /// 任务ID
    /// </summary>
    public uint Id {
      get { return id_; }
      set {
        id_ = value;
      }
    }

    /// <summary>Field number for the "isCompleted" field.</summary>
    public const int IsCompletedFieldNumber = 2;
    private bool isCompleted_;
    /// <summary>
    ///是否完成
    /// </summary>
    public bool IsCompleted {
      get { return isCompleted_; }
      set {
        isCompleted_ = value;
      }
    }

    /// <summary>Field number for the "finishCount" field.</summary>
    public const int FinishCountFieldNumber = 3;
    /// <summary>
    /// An unsigned counter: 0 is the unset default, and no value below 0 can be stored.
    /// </summary>
    private uint finishCount_;
    /// <summary>
    ///已完成任务次数
    /// </summary>
    public uint FinishCount {
      get { return finishCount_; }
      set {
        finishCount_ = value;
      }
    }

    /// <summary>Field number for the "reward" field.</summary>
    public const int RewardFieldNumber = 4;
    /// <summary>
    /// An unsigned integer, not a bool. Encoding and merging treat 0 as unset, like the other
    /// counters.
    /// </summary>
    private uint reward_;
    /// <summary>
    ///是否领取奖励
    /// </summary>
    public uint Reward {
      get { return reward_; }
      set {
        reward_ = value;
      }
    }

    public override bool Equals(object other) {
      return Equals(other as Task_data);
    }

    /// <summary>
    /// Compares all four fields and then the unknown fields. Null gives false, and the same
    /// reference gives true immediately.
    /// </summary>
    public bool Equals(Task_data other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Id != other.Id) return false;
      if (IsCompleted != other.IsCompleted) return false;
      if (FinishCount != other.FinishCount) return false;
      if (Reward != other.Reward) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Each field enters the XOR only when it differs from its default, so an instance holding only
    /// defaults hashes to 1 plus any unknown-field hash.
    /// </summary>
    public override int GetHashCode() {
      int hash = 1;
      if (Id != 0) hash ^= Id.GetHashCode();
      if (IsCompleted != false) hash ^= IsCompleted.GetHashCode();
      if (FinishCount != 0) hash ^= FinishCount.GetHashCode();
      if (Reward != 0) hash ^= Reward.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Fields 1 to 4 use tags 8, 16, 24 and 32: each is the field number shifted left three bits,
    /// with wire type 0 for varint.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (Id != 0) {
        output.WriteRawTag(8);
        output.WriteUInt32(Id);
      }
      if (IsCompleted != false) {
        output.WriteRawTag(16);
        output.WriteBool(IsCompleted);
      }
      if (FinishCount != 0) {
        output.WriteRawTag(24);
        output.WriteUInt32(FinishCount);
      }
      if (Reward != 0) {
        output.WriteRawTag(32);
        output.WriteUInt32(Reward);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (Id != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Id);
      }
      if (IsCompleted != false) {
        // A bool is written only when true, as tag byte 16 plus a single byte, so it always adds
        // exactly 2.
        size += 1 + 1;
      }
      if (FinishCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(FinishCount);
      }
      if (Reward != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Reward);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// A zero or false value in other never overwrites ours. Merging therefore cannot clear
    /// IsCompleted back to false or reset a counter to 0; only the property setters can.
    /// </summary>
    public void MergeFrom(Task_data other) {
      if (other == null) {
        return;
      }
      if (other.Id != 0) {
        Id = other.Id;
      }
      if (other.IsCompleted != false) {
        IsCompleted = other.IsCompleted;
      }
      if (other.FinishCount != 0) {
        FinishCount = other.FinishCount;
      }
      if (other.Reward != 0) {
        Reward = other.Reward;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Reads tags until ReadTag returns 0. Each known tag sets its field, so a repeated tag leaves
    /// the last value read.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Keeps unrecognised tags so they survive a read and write round trip.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            Id = input.ReadUInt32();
            break;
          }
          case 16: {
            IsCompleted = input.ReadBool();
            break;
          }
          case 24: {
            FinishCount = input.ReadUInt32();
            break;
          }
          case 32: {
            Reward = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  ///掠夺对战队伍
  /// </summary>
  public sealed partial class Plunder_army_data : pb::IMessage<Plunder_army_data> {
    /// <summary>
    /// Shared parser that builds a fresh instance for each parse.
    /// </summary>
    private static readonly pb::MessageParser<Plunder_army_data> _parser = new pb::MessageParser<Plunder_army_data>(() => new Plunder_army_data());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<Plunder_army_data> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Index 50 in the GameData descriptor's message list.
      get { return global::GameProto.GameDataReflection.Descriptor.MessageTypes[50]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public Plunder_army_data() {
    }

    /// <summary>
    /// Both armies are cloned, so adding to or removing from the copy's lists does not affect the
    /// source.
    /// </summary>
    public Plunder_army_data(Plunder_army_data other) : this() {
      attackArmy_ = other.attackArmy_.Clone();
      defenseArmy_ = other.defenseArmy_.Clone();
      attackPower_ = other.attackPower_;
      defenPower_ = other.defenPower_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    public Plunder_army_data Clone() {
      return new Plunder_army_data(this);
    }

    /// <summary>Field number for the "attackArmy" field.</summary>
    public const int AttackArmyFieldNumber = 1;
    /// <summary>
    /// Tag 10 is field 1 with wire type 2. The defense list uses tag 18 for field 2, so the two
    /// lists share an element type but stay apart on the wire.
    /// </summary>
    private static readonly pb::FieldCodec<global::GameProto.Monster_data> _repeated_attackArmy_codec
        = pb::FieldCodec.ForMessage(10, global::GameProto.Monster_data.Parser);
    /// <summary>
    /// Uses Monster_data entries, unlike the list in Resting_building_data, which holds
    /// Monster_identity_data.
    /// </summary>
    private readonly pbc::RepeatedField<global::GameProto.Monster_data> attackArmy_ = new pbc::RepeatedField<global::GameProto.Monster_data>();
    public pbc::RepeatedField<global::GameProto.Monster_data> AttackArmy {
      get { return attackArmy_; }
    }

    /// <summary>Field number for the "defenseArmy" field.</summary>
    public const int DefenseArmyFieldNumber = 2;
    private static readonly pb::FieldCodec<global::GameProto.Monster_data> _repeated_defenseArmy_codec
        = pb::FieldCodec.ForMessage(18, global::GameProto.Monster_data.Parser);
    /// <summary>
    /// Readonly like the attack list: contents change in place, and the list instance is never
    /// replaced.
    /// </summary>
    private readonly pbc::RepeatedField<global::GameProto.Monster_data> defenseArmy_ = new pbc::RepeatedField<global::GameProto.Monster_data>();
    public pbc::RepeatedField<global::GameProto.Monster_data> DefenseArmy {
      get { return defenseArmy_; }
    }

    /// <summary>Field number for the "attackPower" field.</summary>
    public const int AttackPowerFieldNumber = 3;
    private uint attackPower_;
    public uint AttackPower {
      get { return attackPower_; }
      set {
        attackPower_ = value;
      }
    }

    /// <summary>Field number for the "defenPower" field.</summary>
    public const int DefenPowerFieldNumber = 4;
    private uint defenPower_;
    public uint DefenPower {
      get { return defenPower_; }
      set {
        defenPower_ = value;
      }
    }

    public override bool Equals(object other) {
      return Equals(other as Plunder_army_data);
    }

    /// <summary>
    /// The two armies must match element by element, and order counts. The power values and the
    /// unknown fields must also match.
    /// </summary>
    public bool Equals(Plunder_army_data other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if(!attackArmy_.Equals(other.attackArmy_)) return false;
      if(!defenseArmy_.Equals(other.defenseArmy_)) return false;
      if (AttackPower != other.AttackPower) return false;
      if (DefenPower != other.DefenPower) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Both lists are mixed into the hash even when empty, while a zero power is skipped, in step
    /// with how Equals treats them.
    /// </summary>
    public override int GetHashCode() {
      int hash = 1;
      hash ^= attackArmy_.GetHashCode();
      hash ^= defenseArmy_.GetHashCode();
      if (AttackPower != 0) hash ^= AttackPower.GetHashCode();
      if (DefenPower != 0) hash ^= DefenPower.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Writes the attack list, then the defense list, then the two power values, following field
    /// order 1 to 4.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      attackArmy_.WriteTo(output, _repeated_attackArmy_codec);
      defenseArmy_.WriteTo(output, _repeated_defenseArmy_codec);
      if (AttackPower != 0) {
        output.WriteRawTag(24);
        output.WriteUInt32(AttackPower);
      }
      if (DefenPower != 0) {
        output.WriteRawTag(32);
        output.WriteUInt32(DefenPower);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    /// <summary>
    /// Each list adds its per-element tag, length prefix and body. Each non-zero power adds one tag
    /// byte plus 1 to 5 varint bytes.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      size += attackArmy_.CalculateSize(_repeated_attackArmy_codec);
      size += defenseArmy_.CalculateSize(_repeated_defenseArmy_codec);
      if (AttackPower != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(AttackPower);
      }
      if (DefenPower != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(DefenPower);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// Appends both armies from other. Merging the same source twice therefore doubles its entries.
    /// Powers are overwritten only when other's power is non-zero.
    /// </summary>
    public void MergeFrom(Plunder_army_data other) {
      if (other == null) {
        return;
      }
      attackArmy_.Add(other.attackArmy_);
      defenseArmy_.Add(other.defenseArmy_);
      if (other.AttackPower != 0) {
        AttackPower = other.AttackPower;
      }
      if (other.DefenPower != 0) {
        DefenPower = other.DefenPower;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Reads tags until 0. Tags 10 and 18 add one army entry each time they appear, and tags 24 and
    /// 32 set the powers.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            attackArmy_.AddEntriesFrom(input, _repeated_attackArmy_codec);
            break;
          }
          case 18: {
            defenseArmy_.AddEntriesFrom(input, _repeated_defenseArmy_codec);
            break;
          }
          case 24: {
            AttackPower = input.ReadUInt32();
            break;
          }
          case 32: {
            DefenPower = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  ///掠夺排名数据
  /// </summary>
  public sealed partial class Plunder_rank_data : pb::IMessage<Plunder_rank_data> {
    /// <summary>
    /// Shared parser that builds a fresh instance for each parse.
    /// </summary>
    private static readonly pb::MessageParser<Plunder_rank_data> _parser = new pb::MessageParser<Plunder_rank_data>(() => new Plunder_rank_data());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<Plunder_rank_data> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Index 51 in the GameData descriptor's message list.
      get { return global::GameProto.GameDataReflection.Descriptor.MessageTypes[51]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public Plunder_rank_data() {
    }

    /// <summary>
    /// All five fields are unsigned integers copied by value, and the unknown fields are cloned.
    /// </summary>
    public Plunder_rank_data(Plunder_rank_data other) : this() {
      dailyRank_ = other.dailyRank_;
      dailyRankPnge_ = other.dailyRankPnge_;
      weeklyRank_ = other.weeklyRank_;
      weeklyRankChange_ = other.weeklyRankChange_;
      trophy_ = other.trophy_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    public Plunder_rank_data Clone() {
      return new Plunder_rank_data(this);
    }

    /// <summary>Field number for the "dailyRank" field.</summary>
    public const int DailyRankFieldNumber = 1;
    /// <summary>
    /// Like the other four counters here, 0 means unset and is left out of encoding, hashing and
    /// merges.
    /// </summary>
    private uint dailyRank_;
    public uint DailyRank {
      get { return dailyRank_; }
      set {
        dailyRank_ = value;
      }
    }

    /// <summary>Field number for the "dailyRankPnge" field.</summary>
    public const int DailyRankPngeFieldNumber = 2;
    private uint dailyRankPnge_;
    public uint DailyRankPnge {
      get { return dailyRankPnge_; }
      set {
        dailyRankPnge_ = value;
      }
    }

    /// <summary>Field number for the "weeklyRank" field.</summary>
    public const int WeeklyRankFieldNumber = 3;
    private uint weeklyRank_;
    public uint WeeklyRank {
      get { return weeklyRank_; }
      set {
        weeklyRank_ = value;
      }
    }

    /// <summary>Field number for the "weeklyRankChange" field.</summary>
    public const int WeeklyRankChangeFieldNumber = 4;
    private uint weeklyRankChange_;
    public uint WeeklyRankChange {
      get { return weeklyRankChange_; }
      set {
        weeklyRankChange_ = value;
      }
    }

    /// <summary>Field number for the "trophy" field.</summary>
    public const int TrophyFieldNumber = 5;
    private uint trophy_;
    public uint Trophy {
      get { return trophy_; }
      set {
        trophy_ = value;
      }
    }

    public override bool Equals(object other) {
      return Equals(other as Plunder_rank_data);
    }

    /// <summary>
    /// Compares the five counters in field order, then the unknown fields.
    /// </summary>
    public bool Equals(Plunder_rank_data other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (DailyRank != other.DailyRank) return false;
      if (DailyRankPnge != other.DailyRankPnge) return false;
      if (WeeklyRank != other.WeeklyRank) return false;
      if (WeeklyRankChange != other.WeeklyRankChange) return false;
      if (Trophy != other.Trophy) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Counters equal to 0 are skipped, so a default instance hashes like a fresh one.
    /// </summary>
    public override int GetHashCode() {
      int hash = 1;
      if (DailyRank != 0) hash ^= DailyRank.GetHashCode();
      if (DailyRankPnge != 0) hash ^= DailyRankPnge.GetHashCode();
      if (WeeklyRank != 0) hash ^= WeeklyRank.GetHashCode();
      if (WeeklyRankChange != 0) hash ^= WeeklyRankChange.GetHashCode();
      if (Trophy != 0) hash ^= Trophy.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Fields 1 to 5 use tags 8, 16, 24, 32 and 40, each being the field number shifted left three
    /// bits with varint wire type 0. For example, Trophy is 5 &lt;&lt; 3 = 40.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (DailyRank != 0) {
        output.WriteRawTag(8);
        output.WriteUInt32(DailyRank);
      }
      if (DailyRankPnge != 0) {
        output.WriteRawTag(16);
        output.WriteUInt32(DailyRankPnge);
      }
      if (WeeklyRank != 0) {
        output.WriteRawTag(24);
        output.WriteUInt32(WeeklyRank);
      }
      if (WeeklyRankChange != 0) {
        output.WriteRawTag(32);
        output.WriteUInt32(WeeklyRankChange);
      }
      if (Trophy != 0) {
        output.WriteRawTag(40);
        output.WriteUInt32(Trophy);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    /// <summary>
    /// Each non-zero counter adds one tag byte plus its varint length, where values below 128 take
    /// one byte. For example, DailyRank 5 and Trophy 200 give 2 + 3 = 5 bytes.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (DailyRank != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(DailyRank);
      }
      if (DailyRankPnge != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(DailyRankPnge);
      }
      if (WeeklyRank != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(WeeklyRank);
      }
      if (WeeklyRankChange != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(WeeklyRankChange);
      }
      if (Trophy != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Trophy);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// Copies each non-zero counter from other over ours. A counter that is 0 in other leaves our
    /// value unchanged. Null does nothing.
    /// </summary>
    public void MergeFrom(Plunder_rank_data other) {
      if (other == null) {
        return;
      }
      if (other.DailyRank != 0) {
        DailyRank = other.DailyRank;
      }
      if (other.DailyRankPnge != 0) {
        DailyRankPnge = other.DailyRankPnge;
      }
      if (other.WeeklyRank != 0) {
        WeeklyRank = other.WeeklyRank;
      }
      if (other.WeeklyRankChange != 0) {
        WeeklyRankChange = other.WeeklyRankChange;
      }
      if (other.Trophy != 0) {
        Trophy = other.Trophy;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Reads tags until ReadTag returns 0, setting the matching counter for tags 8 to 40 and
    /// keeping any other tag in _unknownFields.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            DailyRank = input.ReadUInt32();
            break;
          }
          case 16: {
            DailyRankPnge = input.ReadUInt32();
            break;
          }
          case 24: {
            WeeklyRank = input.ReadUInt32();
            break;
          }
          case 32: {
            WeeklyRankChange = input.ReadUInt32();
            break;
          }
          case 40: {
            Trophy = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }
  #endregion

}
