/*
 * Carries seventeen fields, namely booleans, unsigned and signed integers, two 64-bit times, a
 * packed uint list, a Coord list and nested Player_data and Plunder_army_data messages, and
 * converts them to and from protobuf format. Its descriptor comes from NetworkReflection, not the
 * GameDataReflection list the other messages here use. Data enters through Parser and
 * MergeFrom(CodedInputStream), leaves through WriteTo in field-number order, and CalculateSize
 * must count those same bytes. Fields at their default (false, 0, null, empty list) count as
 * absent, so they are not written, do not change the hash and never overwrite anything during a
 * merge.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Plunder_change_info : pb::IMessage<Plunder_change_info> {
    /// <summary>
    /// Shared parser whose factory gives each parse a fresh instance.
    /// </summary>
    private static readonly pb::MessageParser<Plunder_change_info> _parser = new pb::MessageParser<Plunder_change_info>(() => new Plunder_change_info());
    /// <summary>
    /// Unknown fields from parsing are stored here and written back last by WriteTo; null until one
    /// appears.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Plunder_change_info> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 77 in NetworkReflection's message list, which ties this class to that descriptor
      // entry.
      get { return global::GameProto.NetworkReflection.Descriptor.MessageTypes[77]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Plunder_change_info() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Plunder_change_info(Plunder_change_info other) : this() {
      // Scalars copy by value, both lists are cloned and the two nested messages are deep-cloned
      // when present, so the copy shares no mutable state with the source.
      attackFlag_ = other.attackFlag_;
      userId_ = other.userId_;
      resultTrophy_ = other.resultTrophy_;
      colList_ = other.colList_.Clone();
      coordList_ = other.coordList_.Clone();
      winFlag_ = other.winFlag_;
      protectTime_ = other.protectTime_;
      lastTrophy_ = other.lastTrophy_;
      playerData_ = other.playerData_ != null ? other.playerData_.Clone() : null;
      startTime_ = other.startTime_;
      aIFlag_ = other.aIFlag_;
      armyData_ = other.armyData_ != null ? other.armyData_.Clone() : null;
      level_ = other.level_;
      attTrophy_ = other.attTrophy_;
      defenTrophy_ = other.defenTrophy_;
      attChange_ = other.attChange_;
      defenChange_ = other.defenChange_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Plunder_change_info Clone() {
      return new Plunder_change_info(this);
    }

    /// <summary>Field number for the "attack_flag" field.</summary>
    public const int AttackFlagFieldNumber = 1;
    /// <summary>
    /// false is the default and is never written, so a reader cannot tell an explicit false from an
    /// absent flag.
    /// </summary>
    private bool attackFlag_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool AttackFlag {
      get { return attackFlag_; }
      set {
        attackFlag_ = value;
      }
    }

    /// <summary>Field number for the "user_id" field.</summary>
    public const int UserIdFieldNumber = 2;
    private uint userId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint UserId {
      get { return userId_; }
      set {
        userId_ = value;
      }
    }

    /// <summary>Field number for the "result_trophy" field.</summary>
    public const int ResultTrophyFieldNumber = 3;
    private uint resultTrophy_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ResultTrophy {
      get { return resultTrophy_; }
      set {
        resultTrophy_ = value;
      }
    }

    /// <summary>Field number for the "col_list" field.</summary>
    public const int ColListFieldNumber = 4;
    /// <summary>
    /// Tag 34 = (4 &lt;&lt; 3) | 2 makes the uints packed: one tag, a length varint, then each
    /// value as a varint.
    /// </summary>
    private static readonly pb::FieldCodec<uint> _repeated_colList_codec
        = pb::FieldCodec.ForUInt32(34);
    /// <summary>
    /// Readonly and never null; callers edit the contents through ColList.
    /// </summary>
    private readonly pbc::RepeatedField<uint> colList_ = new pbc::RepeatedField<uint>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<uint> ColList {
      get { return colList_; }
    }

    /// <summary>Field number for the "coord_list" field.</summary>
    public const int CoordListFieldNumber = 5;
    /// <summary>
    /// 42 = (5 &lt;&lt; 3) | 2; message lists cannot be packed, so each Coord is its own
    /// length-prefixed record.
    /// </summary>
    private static readonly pb::FieldCodec<global::GameProto.Coord> _repeated_coordList_codec
        = pb::FieldCodec.ForMessage(42, global::GameProto.Coord.Parser);
    private readonly pbc::RepeatedField<global::GameProto.Coord> coordList_ = new pbc::RepeatedField<global::GameProto.Coord>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::GameProto.Coord> CoordList {
      get { return coordList_; }
    }

    /// <summary>Field number for the "win_flag" field.</summary>
    public const int WinFlagFieldNumber = 6;
    private bool winFlag_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool WinFlag {
      get { return winFlag_; }
      set {
        winFlag_ = value;
      }
    }

    /// <summary>Field number for the "protect_time" field.</summary>
    public const int ProtectTimeFieldNumber = 7;
    /// <summary>
    /// 0 means absent: it is never written, hashed or merged.
    /// </summary>
    private ulong protectTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ulong ProtectTime {
      get { return protectTime_; }
      set {
        protectTime_ = value;
      }
    }

    /// <summary>Field number for the "last_trophy" field.</summary>
    public const int LastTrophyFieldNumber = 8;
    private uint lastTrophy_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint LastTrophy {
      get { return lastTrophy_; }
      set {
        lastTrophy_ = value;
      }
    }

    /// <summary>Field number for the "player_data" field.</summary>
    public const int PlayerDataFieldNumber = 9;
    /// <summary>
    /// Null means no player data is present; both MergeFrom overloads create it on demand.
    /// </summary>
    private global::GameProto.Player_data playerData_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Player_data PlayerData {
      get { return playerData_; }
      set {
        playerData_ = value;
      }
    }

    /// <summary>Field number for the "start_time" field.</summary>
    public const int StartTimeFieldNumber = 10;
    private ulong startTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ulong StartTime {
      get { return startTime_; }
      set {
        startTime_ = value;
      }
    }

    /// <summary>Field number for the "AI_flag" field.</summary>
    public const int AIFlagFieldNumber = 11;
    private bool aIFlag_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool AIFlag {
      get { return aIFlag_; }
      set {
        aIFlag_ = value;
      }
    }

    /// <summary>Field number for the "army_data" field.</summary>
    public const int ArmyDataFieldNumber = 12;
    /// <summary>
    /// Same null-means-absent rule as PlayerData.
    /// </summary>
    private global::GameProto.Plunder_army_data armyData_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Plunder_army_data ArmyData {
      get { return armyData_; }
      set {
        armyData_ = value;
      }
    }

    /// <summary>Field number for the "level" field.</summary>
    public const int LevelFieldNumber = 13;
    private uint level_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Level {
      get { return level_; }
      set {
        level_ = value;
      }
    }

    /// <summary>Field number for the "att_trophy" field.</summary>
    public const int AttTrophyFieldNumber = 14;
    private uint attTrophy_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint AttTrophy {
      get { return attTrophy_; }
      set {
        attTrophy_ = value;
      }
    }

    /// <summary>Field number for the "defen_trophy" field.</summary>
    public const int DefenTrophyFieldNumber = 15;
    private uint defenTrophy_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint DefenTrophy {
      get { return defenTrophy_; }
      set {
        defenTrophy_ = value;
      }
    }

    /// <summary>Field number for the "att_change" field.</summary>
    public const int AttChangeFieldNumber = 16;
    /// <summary>
    /// Signed and encoded as a plain int32 varint rather than zigzag, so negative values cost more
    /// bytes; see CalculateSize.
    /// </summary>
    private int attChange_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int AttChange {
      get { return attChange_; }
      set {
        attChange_ = value;
      }
    }

    /// <summary>Field number for the "defen_change" field.</summary>
    public const int DefenChangeFieldNumber = 17;
    private int defenChange_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int DefenChange {
      get { return defenChange_; }
      set {
        defenChange_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Plunder_change_info);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Plunder_change_info other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Scalars are compared in field order; the first difference returns false.
      if (AttackFlag != other.AttackFlag) return false;
      if (UserId != other.UserId) return false;
      if (ResultTrophy != other.ResultTrophy) return false;
      // Both lists compare element by element in order, so reordered items make the messages
      // unequal.
      if(!colList_.Equals(other.colList_)) return false;
      if(!coordList_.Equals(other.coordList_)) return false;
      if (WinFlag != other.WinFlag) return false;
      if (ProtectTime != other.ProtectTime) return false;
      if (LastTrophy != other.LastTrophy) return false;
      // object.Equals treats two nulls as equal and otherwise uses the nested message's Equals.
      if (!object.Equals(PlayerData, other.PlayerData)) return false;
      if (StartTime != other.StartTime) return false;
      if (AIFlag != other.AIFlag) return false;
      if (!object.Equals(ArmyData, other.ArmyData)) return false;
      if (Level != other.Level) return false;
      if (AttTrophy != other.AttTrophy) return false;
      if (DefenTrophy != other.DefenTrophy) return false;
      if (AttChange != other.AttChange) return false;
      if (DefenChange != other.DefenChange) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Each scalar adds to the hash only when non-default, mirroring WriteTo.
      if (AttackFlag != false) hash ^= AttackFlag.GetHashCode();
      if (UserId != 0) hash ^= UserId.GetHashCode();
      if (ResultTrophy != 0) hash ^= ResultTrophy.GetHashCode();
      // Lists are always hashed, even when empty, matching Equals always comparing them.
      hash ^= colList_.GetHashCode();
      hash ^= coordList_.GetHashCode();
      if (WinFlag != false) hash ^= WinFlag.GetHashCode();
      if (ProtectTime != 0UL) hash ^= ProtectTime.GetHashCode();
      if (LastTrophy != 0) hash ^= LastTrophy.GetHashCode();
      // The nested message's own hash is mixed in only when it is present.
      if (playerData_ != null) hash ^= PlayerData.GetHashCode();
      if (StartTime != 0UL) hash ^= StartTime.GetHashCode();
      if (AIFlag != false) hash ^= AIFlag.GetHashCode();
      if (armyData_ != null) hash ^= ArmyData.GetHashCode();
      if (Level != 0) hash ^= Level.GetHashCode();
      if (AttTrophy != 0) hash ^= AttTrophy.GetHashCode();
      if (DefenTrophy != 0) hash ^= DefenTrophy.GetHashCode();
      if (AttChange != 0) hash ^= AttChange.GetHashCode();
      if (DefenChange != 0) hash ^= DefenChange.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (AttackFlag != false) {
        // Tag 8 = (1 << 3) | 0: field 1 as a varint; a true bool is written as the single byte 1.
        output.WriteRawTag(8);
        output.WriteBool(AttackFlag);
      }
      if (UserId != 0) {
        output.WriteRawTag(16);
        output.WriteUInt32(UserId);
      }
      if (ResultTrophy != 0) {
        output.WriteRawTag(24);
        output.WriteUInt32(ResultTrophy);
      }
      // Empty lists write nothing; ColList uses the packed tag 34 and CoordList writes one tag-42
      // record per Coord.
      colList_.WriteTo(output, _repeated_colList_codec);
      coordList_.WriteTo(output, _repeated_coordList_codec);
      if (WinFlag != false) {
        output.WriteRawTag(48);
        output.WriteBool(WinFlag);
      }
      if (ProtectTime != 0UL) {
        // 56 = (7 << 3) | 0 for the 64-bit varint field 7.
        output.WriteRawTag(56);
        output.WriteUInt64(ProtectTime);
      }
      if (LastTrophy != 0) {
        output.WriteRawTag(64);
        output.WriteUInt32(LastTrophy);
      }
      if (playerData_ != null) {
        // 74 = (9 << 3) | 2; the nested Player_data is written with its size as a length prefix.
        output.WriteRawTag(74);
        output.WriteMessage(PlayerData);
      }
      if (StartTime != 0UL) {
        // 80 = (10 << 3) | 0.
        output.WriteRawTag(80);
        output.WriteUInt64(StartTime);
      }
      if (AIFlag != false) {
        output.WriteRawTag(88);
        output.WriteBool(AIFlag);
      }
      if (armyData_ != null) {
        // 98 = (12 << 3) | 2 for the nested Plunder_army_data.
        output.WriteRawTag(98);
        output.WriteMessage(ArmyData);
      }
      if (Level != 0) {
        output.WriteRawTag(104);
        output.WriteUInt32(Level);
      }
      if (AttTrophy != 0) {
        output.WriteRawTag(112);
        output.WriteUInt32(AttTrophy);
      }
      if (DefenTrophy != 0) {
        // 120 = (15 << 3) | 0 is the largest tag value that fits in one varint byte.
        output.WriteRawTag(120);
        output.WriteUInt32(DefenTrophy);
      }
      if (AttChange != 0) {
        // Field 16 gives (16 << 3) | 0 = 128, which takes two varint bytes, 0x80 then 0x01, hence
        // the pair (128, 1).
        output.WriteRawTag(128, 1);
        output.WriteInt32(AttChange);
      }
      if (DefenChange != 0) {
        // Field 17 gives 136, written as the varint bytes 136 and 1.
        output.WriteRawTag(136, 1);
        output.WriteInt32(DefenChange);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must match WriteTo byte for byte under the same conditions, because a parent's length
      // prefix for this message relies on it.
      int size = 0;
      if (AttackFlag != false) {
        // A tag byte and one value byte for a true bool.
        size += 1 + 1;
      }
      if (UserId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(UserId);
      }
      if (ResultTrophy != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ResultTrophy);
      }
      // For the packed list this includes the tag, the length varint and every value; an empty
      // list adds 0.
      size += colList_.CalculateSize(_repeated_colList_codec);
      size += coordList_.CalculateSize(_repeated_coordList_codec);
      if (WinFlag != false) {
        size += 1 + 1;
      }
      if (ProtectTime != 0UL) {
        // One tag byte plus 1 to 10 varint bytes, depending on the size of the 64-bit time.
        size += 1 + pb::CodedOutputStream.ComputeUInt64Size(ProtectTime);
      }
      if (LastTrophy != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(LastTrophy);
      }
      if (playerData_ != null) {
        // ComputeMessageSize covers the Player_data body and its length prefix; the 1 is the tag
        // byte.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(PlayerData);
      }
      if (StartTime != 0UL) {
        size += 1 + pb::CodedOutputStream.ComputeUInt64Size(StartTime);
      }
      if (AIFlag != false) {
        size += 1 + 1;
      }
      if (armyData_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ArmyData);
      }
      if (Level != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Level);
      }
      if (AttTrophy != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(AttTrophy);
      }
      if (DefenTrophy != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(DefenTrophy);
      }
      if (AttChange != 0) {
        // Two tag bytes for fields 16 and 17; a negative int32 is sign-extended to 10 varint
        // bytes, so AttChange = -1 adds 2 + 10 = 12, while 5 adds 2 + 1 = 3.
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(AttChange);
      }
      if (DefenChange != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(DefenChange);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Plunder_change_info other) {
      if (other == null) {
        return;
      }
      // Only true is copied, so merging can set a flag but never clear one.
      if (other.AttackFlag != false) {
        AttackFlag = other.AttackFlag;
      }
      if (other.UserId != 0) {
        UserId = other.UserId;
      }
      if (other.ResultTrophy != 0) {
        ResultTrophy = other.ResultTrophy;
      }
      // Both lists append the other message's items after the current ones.
      colList_.Add(other.colList_);
      coordList_.Add(other.coordList_);
      if (other.WinFlag != false) {
        WinFlag = other.WinFlag;
      }
      if (other.ProtectTime != 0UL) {
        ProtectTime = other.ProtectTime;
      }
      if (other.LastTrophy != 0) {
        LastTrophy = other.LastTrophy;
      }
      // The nested Player_data is merged field by field, and created first when missing, rather
      // than replaced.
      if (other.playerData_ != null) {
        if (playerData_ == null) {
          PlayerData = new global::GameProto.Player_data();
        }
        PlayerData.MergeFrom(other.PlayerData);
      }
      if (other.StartTime != 0UL) {
        StartTime = other.StartTime;
      }
      if (other.AIFlag != false) {
        AIFlag = other.AIFlag;
      }
      // Plunder_army_data follows the same create-then-merge rule.
      if (other.armyData_ != null) {
        if (armyData_ == null) {
          ArmyData = new global::GameProto.Plunder_army_data();
        }
        ArmyData.MergeFrom(other.ArmyData);
      }
      if (other.Level != 0) {
        Level = other.Level;
      }
      if (other.AttTrophy != 0) {
        AttTrophy = other.AttTrophy;
      }
      if (other.DefenTrophy != 0) {
        DefenTrophy = other.DefenTrophy;
      }
      // A non-zero change of either sign overwrites, while 0 leaves the current value.
      if (other.AttChange != 0) {
        AttChange = other.AttChange;
      }
      if (other.DefenChange != 0) {
        DefenChange = other.DefenChange;
      }
      // Unknown fields from both sides are combined.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or of the enclosing sub-message, which ends the
      // loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unrecognised tags, or known fields with an unexpected wire type, are kept as unknown
            // fields.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            AttackFlag = input.ReadBool();
            break;
          }
          case 16: {
            UserId = input.ReadUInt32();
            break;
          }
          case 24: {
            ResultTrophy = input.ReadUInt32();
            break;
          }
          // 34 is the packed form and 32 the unpacked varint form of field 4; AddEntriesFrom
          // appends from either, so both encodings are accepted.
          case 34:
          case 32: {
            colList_.AddEntriesFrom(input, _repeated_colList_codec);
            break;
          }
          case 42: {
            // Each tag 42 appends one Coord.
            coordList_.AddEntriesFrom(input, _repeated_coordList_codec);
            break;
          }
          case 48: {
            // If a scalar tag repeats, the later value wins; this holds for every scalar case
            // below.
            WinFlag = input.ReadBool();
            break;
          }
          case 56: {
            ProtectTime = input.ReadUInt64();
            break;
          }
          case 64: {
            LastTrophy = input.ReadUInt32();
            break;
          }
          case 74: {
            // A repeated tag 74 merges into the same Player_data instead of replacing it.
            if (playerData_ == null) {
              PlayerData = new global::GameProto.Player_data();
            }
            input.ReadMessage(PlayerData);
            break;
          }
          case 80: {
            StartTime = input.ReadUInt64();
            break;
          }
          case 88: {
            AIFlag = input.ReadBool();
            break;
          }
          case 98: {
            // A repeated tag 98 merges into the existing Plunder_army_data the same way.
            if (armyData_ == null) {
              ArmyData = new global::GameProto.Plunder_army_data();
            }
            input.ReadMessage(ArmyData);
            break;
          }
          case 104: {
            Level = input.ReadUInt32();
            break;
          }
          case 112: {
            AttTrophy = input.ReadUInt32();
            break;
          }
          case 120: {
            DefenTrophy = input.ReadUInt32();
            break;
          }
          // 128 is the decoded value of the two-byte tag (128, 1) that WriteTo emits, so a single
          // case label covers it.
          case 128: {
            // ReadInt32 reads a varint and keeps the low 32 bits, which brings back negative
            // values written as sign-extended varints.
            AttChange = input.ReadInt32();
            break;
          }
          case 136: {
            DefenChange = input.ReadInt32();
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
