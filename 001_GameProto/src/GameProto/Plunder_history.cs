/*
 * Holds one plunder battle record as a Protocol Buffers message and converts it to and from the
 * wire format. Scalar fields (ids, trophy counts, flags, start time, level) and two nested
 * messages (player data and army data) live in private fields behind plain get/set properties.
 * WriteTo and CalculateSize walk the same fields in the same order and skip every field still at
 * its default, so the two must always agree. Parsing goes through Parser or
 * MergeFrom(CodedInputStream), which fills fields by tag and keeps any tag it does not recognise
 * in _unknownFields so that it is written back out unchanged.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Plunder_history : pb::IMessage<Plunder_history> {
    /// <summary>
    /// One parser is shared by all callers. Its factory builds an empty instance, which the parser
    /// then fills through MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<Plunder_history> _parser = new pb::MessageParser<Plunder_history>(() => new Plunder_history());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Plunder_history> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // The descriptor is found by its position in the GameDataReflection message list, so this
      // index must match the message's place in that schema.
      get { return global::GameProto.GameDataReflection.Descriptor.MessageTypes[43]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Plunder_history() {
      OnConstruction();
    }

    partial void OnConstruction();

    /// <summary>
    /// Copy constructor used by Clone. Scalars are copied by value. The two nested messages are
    /// cloned, so the copy does not share them with the source, and a null nested message stays
    /// null.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Plunder_history(Plunder_history other) : this() {
      enemyId_ = other.enemyId_;
      trophy_ = other.trophy_;
      winFlag_ = other.winFlag_;
      trophyChange_ = other.trophyChange_;
      startTime_ = other.startTime_;
      playerData_ = other.playerData_ != null ? other.playerData_.Clone() : null;
      aIFlag_ = other.aIFlag_;
      showFlag_ = other.showFlag_;
      armyData_ = other.armyData_ != null ? other.armyData_.Clone() : null;
      level_ = other.level_;
      // Unknown fields are cloned as well, so a copy re-serializes exactly what was read into the
      // source.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Plunder_history Clone() {
      return new Plunder_history(this);
    }

    /// <summary>Field number for the "enemy_id" field.</summary>
    public const int EnemyIdFieldNumber = 1;
    private uint enemyId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint EnemyId {
      get { return enemyId_; }
      set {
        enemyId_ = value;
      }
    }

    /// <summary>Field number for the "trophy" field.</summary>
    public const int TrophyFieldNumber = 3;
    private uint trophy_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Trophy {
      get { return trophy_; }
      set {
        trophy_ = value;
      }
    }

    /// <summary>Field number for the "win_flag" field.</summary>
    public const int WinFlagFieldNumber = 4;
    private bool winFlag_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool WinFlag {
      get { return winFlag_; }
      set {
        winFlag_ = value;
      }
    }

    /// <summary>Field number for the "trophy_change" field.</summary>
    public const int TrophyChangeFieldNumber = 5;
    /// <summary>
    /// This field is signed, so a negative change is allowed. On the wire, a negative int32 is
    /// sign-extended and takes ten bytes.
    /// </summary>
    private int trophyChange_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int TrophyChange {
      get { return trophyChange_; }
      set {
        trophyChange_ = value;
      }
    }

    /// <summary>Field number for the "start_time" field.</summary>
    public const int StartTimeFieldNumber = 6;
    private ulong startTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ulong StartTime {
      get { return startTime_; }
      set {
        startTime_ = value;
      }
    }

    /// <summary>Field number for the "player_data" field.</summary>
    public const int PlayerDataFieldNumber = 7;
    /// <summary>
    /// Null means the field is absent. It is neither written nor hashed until a value is assigned
    /// or parsed.
    /// </summary>
    private global::GameProto.Player_data playerData_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Player_data PlayerData {
      get { return playerData_; }
      set {
        playerData_ = value;
      }
    }

    /// <summary>Field number for the "AI_flag" field.</summary>
    public const int AIFlagFieldNumber = 8;
    private bool aIFlag_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool AIFlag {
      get { return aIFlag_; }
      set {
        aIFlag_ = value;
      }
    }

    /// <summary>Field number for the "show_flag" field.</summary>
    public const int ShowFlagFieldNumber = 9;
    private bool showFlag_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool ShowFlag {
      get { return showFlag_; }
      set {
        showFlag_ = value;
      }
    }

    /// <summary>Field number for the "army_data" field.</summary>
    public const int ArmyDataFieldNumber = 10;
    private global::GameProto.Plunder_army_data armyData_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Plunder_army_data ArmyData {
      get { return armyData_; }
      set {
        armyData_ = value;
      }
    }

    /// <summary>Field number for the "level" field.</summary>
    public const int LevelFieldNumber = 11;
    private uint level_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Level {
      get { return level_; }
      set {
        level_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Plunder_history);
    }

    /// <summary>
    /// Compares field by field and stops at the first difference. Null never equals an instance,
    /// and an instance always equals itself.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Plunder_history other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (EnemyId != other.EnemyId) return false;
      if (Trophy != other.Trophy) return false;
      if (WinFlag != other.WinFlag) return false;
      if (TrophyChange != other.TrophyChange) return false;
      if (StartTime != other.StartTime) return false;
      // object.Equals treats two nulls as equal and otherwise defers to the nested message's own
      // Equals. An absent message and a present but empty one therefore compare unequal.
      if (!object.Equals(PlayerData, other.PlayerData)) return false;
      if (AIFlag != other.AIFlag) return false;
      if (ShowFlag != other.ShowFlag) return false;
      if (!object.Equals(ArmyData, other.ArmyData)) return false;
      if (Level != other.Level) return false;
      // Two records that differ only in unrecognised fields are still unequal.
      return Equals(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Starts at 1 and XORs in the hash of each field that is not at its default, matching the
    /// fields WriteTo emits, so equal records give equal hashes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (EnemyId != 0) hash ^= EnemyId.GetHashCode();
      if (Trophy != 0) hash ^= Trophy.GetHashCode();
      if (WinFlag != false) hash ^= WinFlag.GetHashCode();
      if (TrophyChange != 0) hash ^= TrophyChange.GetHashCode();
      if (StartTime != 0UL) hash ^= StartTime.GetHashCode();
      if (playerData_ != null) hash ^= PlayerData.GetHashCode();
      if (AIFlag != false) hash ^= AIFlag.GetHashCode();
      if (ShowFlag != false) hash ^= ShowFlag.GetHashCode();
      if (armyData_ != null) hash ^= ArmyData.GetHashCode();
      if (Level != 0) hash ^= Level.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Writes fields in ascending field number. Each raw tag is the field number shifted left three
    /// bits, ORed with the wire type: enemy_id (field 1, varint) gives 1&lt;&lt;3|0 = 8, and trophy
    /// (field 3) gives 24. A field at its default is skipped entirely, so an all-default record
    /// writes only its unknown fields.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (EnemyId != 0) {
        output.WriteRawTag(8);
        output.WriteUInt32(EnemyId);
      }
      if (Trophy != 0) {
        output.WriteRawTag(24);
        output.WriteUInt32(Trophy);
      }
      if (WinFlag != false) {
        output.WriteRawTag(32);
        output.WriteBool(WinFlag);
      }
      if (TrophyChange != 0) {
        // Example: TrophyChange = -5 is written as a ten-byte varint, and CalculateSize must count
        // those ten bytes too.
        output.WriteRawTag(40);
        output.WriteInt32(TrophyChange);
      }
      if (StartTime != 0UL) {
        output.WriteRawTag(48);
        output.WriteUInt64(StartTime);
      }
      if (playerData_ != null) {
        // Tag 58 is field 7 with wire type 2 (7<<3|2). WriteMessage puts the nested message's
        // length in front of its bytes.
        output.WriteRawTag(58);
        output.WriteMessage(PlayerData);
      }
      if (AIFlag != false) {
        output.WriteRawTag(64);
        output.WriteBool(AIFlag);
      }
      if (ShowFlag != false) {
        output.WriteRawTag(72);
        output.WriteBool(ShowFlag);
      }
      if (armyData_ != null) {
        // Tag 82 is field 10 as a length-delimited nested message (10<<3|2 = 82).
        output.WriteRawTag(82);
        output.WriteMessage(ArmyData);
      }
      if (Level != 0) {
        output.WriteRawTag(88);
        output.WriteUInt32(Level);
      }
      // Unknown fields are appended last, after all known ones.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    /// <summary>
    /// Returns the exact byte count WriteTo will produce, using the same skip rules. A mismatch
    /// would corrupt any length prefix that an enclosing message writes from this value.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (EnemyId != 0) {
        // Every field number here is below 16, so each tag fits in one byte, hence the leading 1.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(EnemyId);
      }
      if (Trophy != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Trophy);
      }
      if (WinFlag != false) {
        // One byte for the tag plus one byte for the bool value.
        size += 1 + 1;
      }
      if (TrophyChange != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TrophyChange);
      }
      if (StartTime != 0UL) {
        size += 1 + pb::CodedOutputStream.ComputeUInt64Size(StartTime);
      }
      if (playerData_ != null) {
        // ComputeMessageSize counts the length prefix as well as the nested message's own size.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(PlayerData);
      }
      if (AIFlag != false) {
        size += 1 + 1;
      }
      if (ShowFlag != false) {
        size += 1 + 1;
      }
      if (armyData_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ArmyData);
      }
      if (Level != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Level);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// Overlays another record onto this one, and a null argument is ignored. A scalar is copied
    /// only when the other side's value is not the default, so merging can never reset a field back
    /// to zero or false.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Plunder_history other) {
      if (other == null) {
        return;
      }
      if (other.EnemyId != 0) {
        EnemyId = other.EnemyId;
      }
      if (other.Trophy != 0) {
        Trophy = other.Trophy;
      }
      if (other.WinFlag != false) {
        WinFlag = other.WinFlag;
      }
      if (other.TrophyChange != 0) {
        TrophyChange = other.TrophyChange;
      }
      if (other.StartTime != 0UL) {
        StartTime = other.StartTime;
      }
      // Nested messages are merged recursively rather than replaced. An empty target is created
      // first so the merge has somewhere to go.
      if (other.playerData_ != null) {
        if (playerData_ == null) {
          PlayerData = new global::GameProto.Player_data();
        }
        PlayerData.MergeFrom(other.PlayerData);
      }
      if (other.AIFlag != false) {
        AIFlag = other.AIFlag;
      }
      if (other.ShowFlag != false) {
        ShowFlag = other.ShowFlag;
      }
      if (other.armyData_ != null) {
        if (armyData_ == null) {
          ArmyData = new global::GameProto.Plunder_army_data();
        }
        ArmyData.MergeFrom(other.ArmyData);
      }
      if (other.Level != 0) {
        Level = other.Level;
      }
      // Unknown fields from both records are combined.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Reads tags until ReadTag returns 0 at the end of input, assigning each known field as it
    /// goes. A scalar seen twice keeps the last value.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // Unrecognised tags are stored rather than dropped, so they survive a round trip. This
          // includes a known field number arriving with a different wire type, since its tag
          // matches no case.
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            EnemyId = input.ReadUInt32();
            break;
          }
          case 24: {
            Trophy = input.ReadUInt32();
            break;
          }
          case 32: {
            WinFlag = input.ReadBool();
            break;
          }
          case 40: {
            TrophyChange = input.ReadInt32();
            break;
          }
          case 48: {
            StartTime = input.ReadUInt64();
            break;
          }
          // An existing PlayerData is merged into rather than replaced, so repeated occurrences of
          // field 7 combine into one message.
          case 58: {
            if (playerData_ == null) {
              PlayerData = new global::GameProto.Player_data();
            }
            input.ReadMessage(PlayerData);
            break;
          }
          case 64: {
            AIFlag = input.ReadBool();
            break;
          }
          case 72: {
            ShowFlag = input.ReadBool();
            break;
          }
          case 82: {
            // Same rule for army data: a second occurrence of tag 82 merges into the message
            // already read.
            if (armyData_ == null) {
              ArmyData = new global::GameProto.Plunder_army_data();
            }
            input.ReadMessage(ArmyData);
            break;
          }
          case 88: {
            Level = input.ReadUInt32();
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
