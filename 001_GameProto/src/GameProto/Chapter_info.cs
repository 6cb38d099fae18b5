/*
 * Carries eight unsigned counters for one chapter and converts them to and from protobuf binary
 * form. Every field is a varint-encoded uint, numbered 1 to 8, and every method visits them in
 * that order. WriteTo and CalculateSize emit only nonzero values, Equals and GetHashCode compare
 * and mix them, and MergeFrom copies the nonzero ones. The decoder maps each wire tag back to its
 * field and keeps unrecognised tags in _unknownFields so they are written back out unchanged.
 * Chapter_data holds one instance of this type and merges into it.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Chapter_info : pb::IMessage<Chapter_info> {
    /// <summary>
    /// Shared parser that builds an empty instance and fills it through
    /// MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<Chapter_info> _parser = new pb::MessageParser<Chapter_info>(() => new Chapter_info());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Chapter_info> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Found by position in the game-data descriptor's message list; both this index and
      // Chapter_data's depend on that order.
      get { return global::GameProto.GameDataReflection.Descriptor.MessageTypes[7]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Chapter_info() {
      OnConstruction();
    }

    partial void OnConstruction();

    /// <summary>
    /// Every field is a value type, so plain assignment copies it; only the unknown field set needs
    /// an explicit clone.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Chapter_info(Chapter_info other) : this() {
      finishCount_ = other.finishCount_;
      starCount_ = other.starCount_;
      fastestTime_ = other.fastestTime_;
      highestScore_ = other.highestScore_;
      boxStage_ = other.boxStage_;
      stageCount_ = other.stageCount_;
      finishMissionCount_ = other.finishMissionCount_;
      getDiamondCount_ = other.getDiamondCount_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Chapter_info Clone() {
      return new Chapter_info(this);
    }

    /// <summary>Field number for the "finish_count" field.</summary>
    public const int FinishCountFieldNumber = 1;
    private uint finishCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint FinishCount {
      get { return finishCount_; }
      set {
        finishCount_ = value;
      }
    }

    /// <summary>Field number for the "star_count" field.</summary>
    public const int StarCountFieldNumber = 2;
    private uint starCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint StarCount {
      get { return starCount_; }
      set {
        starCount_ = value;
      }
    }

    /// <summary>Field number for the "fastest_time" field.</summary>
    public const int FastestTimeFieldNumber = 3;
    private uint fastestTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint FastestTime {
      get { return fastestTime_; }
      set {
        fastestTime_ = value;
      }
    }

    /// <summary>Field number for the "highest_score" field.</summary>
    public const int HighestScoreFieldNumber = 4;
    private uint highestScore_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint HighestScore {
      get { return highestScore_; }
      set {
        highestScore_ = value;
      }
    }

    /// <summary>Field number for the "box_stage" field.</summary>
    public const int BoxStageFieldNumber = 5;
    private uint boxStage_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint BoxStage {
      get { return boxStage_; }
      set {
        boxStage_ = value;
      }
    }

    /// <summary>Field number for the "stage_count" field.</summary>
    public const int StageCountFieldNumber = 6;
    private uint stageCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint StageCount {
      get { return stageCount_; }
      set {
        stageCount_ = value;
      }
    }

    /// <summary>Field number for the "finish_mission_count" field.</summary>
    public const int FinishMissionCountFieldNumber = 7;
    private uint finishMissionCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint FinishMissionCount {
      get { return finishMissionCount_; }
      set {
        finishMissionCount_ = value;
      }
    }

    /// <summary>Field number for the "get_diamond_count" field.</summary>
    public const int GetDiamondCountFieldNumber = 8;
    private uint getDiamondCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint GetDiamondCount {
      get { return getDiamondCount_; }
      set {
        getDiamondCount_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Chapter_info);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Chapter_info other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares the eight counters in field order and stops at the first difference; unknown
      // fields must match as well.
      if (FinishCount != other.FinishCount) return false;
      if (StarCount != other.StarCount) return false;
      if (FastestTime != other.FastestTime) return false;
      if (HighestScore != other.HighestScore) return false;
      if (BoxStage != other.BoxStage) return false;
      if (StageCount != other.StageCount) return false;
      if (FinishMissionCount != other.FinishMissionCount) return false;
      if (GetDiamondCount != other.GetDiamondCount) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Each nonzero counter is XORed into a seed of 1. Zero counters are skipped, so they match
      // the unset state that Equals also treats as equal.
      int hash = 1;
      if (FinishCount != 0) hash ^= FinishCount.GetHashCode();
      if (StarCount != 0) hash ^= StarCount.GetHashCode();
      if (FastestTime != 0) hash ^= FastestTime.GetHashCode();
      if (HighestScore != 0) hash ^= HighestScore.GetHashCode();
      if (BoxStage != 0) hash ^= BoxStage.GetHashCode();
      if (StageCount != 0) hash ^= StageCount.GetHashCode();
      if (FinishMissionCount != 0) hash ^= FinishMissionCount.GetHashCode();
      if (GetDiamondCount != 0) hash ^= GetDiamondCount.GetHashCode();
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
      // Each tag is the field number times 8 with wire type 0: field 1 gives 8, field 2 gives 16,
      // and so on up to field 8 giving 64. MergeFrom(CodedInputStream) matches the same values.
      if (FinishCount != 0) {
        output.WriteRawTag(8);
        output.WriteUInt32(FinishCount);
      }
      if (StarCount != 0) {
        output.WriteRawTag(16);
        output.WriteUInt32(StarCount);
      }
      if (FastestTime != 0) {
        output.WriteRawTag(24);
        output.WriteUInt32(FastestTime);
      }
      if (HighestScore != 0) {
        output.WriteRawTag(32);
        output.WriteUInt32(HighestScore);
      }
      if (BoxStage != 0) {
        output.WriteRawTag(40);
        output.WriteUInt32(BoxStage);
      }
      if (StageCount != 0) {
        output.WriteRawTag(48);
        output.WriteUInt32(StageCount);
      }
      if (FinishMissionCount != 0) {
        output.WriteRawTag(56);
        output.WriteUInt32(FinishMissionCount);
      }
      if (GetDiamondCount != 0) {
        output.WriteRawTag(64);
        output.WriteUInt32(GetDiamondCount);
      }
      // Unknown fields go last, so after a round trip they always follow the known counters,
      // whatever order they arrived in.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // Each nonzero field costs one tag byte plus its varint. For FinishCount = 3 and
      // HighestScore = 1000 the size is (1 + 1) + (1 + 2) = 5, because 1000 needs two seven-bit
      // groups.
      if (FinishCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(FinishCount);
      }
      if (StarCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(StarCount);
      }
      if (FastestTime != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(FastestTime);
      }
      if (HighestScore != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(HighestScore);
      }
      if (BoxStage != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(BoxStage);
      }
      if (StageCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(StageCount);
      }
      if (FinishMissionCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(FinishMissionCount);
      }
      if (GetDiamondCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(GetDiamondCount);
      }
      // Unknown fields add their own full encoded size, tags included.
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Chapter_info other) {
      if (other == null) {
        return;
      }
      // Copies only nonzero counters. Merging a source whose StarCount is 0 keeps this instance's
      // StarCount, so no counter can be lowered to zero through a merge.
      if (other.FinishCount != 0) {
        FinishCount = other.FinishCount;
      }
      if (other.StarCount != 0) {
        StarCount = other.StarCount;
      }
      if (other.FastestTime != 0) {
        FastestTime = other.FastestTime;
      }
      if (other.HighestScore != 0) {
        HighestScore = other.HighestScore;
      }
      if (other.BoxStage != 0) {
        BoxStage = other.BoxStage;
      }
      if (other.StageCount != 0) {
        StageCount = other.StageCount;
      }
      if (other.FinishMissionCount != 0) {
        FinishMissionCount = other.FinishMissionCount;
      }
      if (other.GetDiamondCount != 0) {
        GetDiamondCount = other.GetDiamondCount;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reads tag by tag until ReadTag returns 0. Fields may arrive in any order, and a repeated
      // field keeps the last value.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Tags other than 8 to 64 in steps of 8 land here. That includes a known field number
            // sent with a different wire type, such as field 1 as tag 10.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            FinishCount = input.ReadUInt32();
            break;
          }
          case 16: {
            StarCount = input.ReadUInt32();
            break;
          }
          case 24: {
            FastestTime = input.ReadUInt32();
            break;
          }
          case 32: {
            HighestScore = input.ReadUInt32();
            break;
          }
          case 40: {
            BoxStage = input.ReadUInt32();
            break;
          }
          case 48: {
            StageCount = input.ReadUInt32();
            break;
          }
          case 56: {
            FinishMissionCount = input.ReadUInt32();
            break;
          }
          case 64: {
            GetDiamondCount = input.ReadUInt32();
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
