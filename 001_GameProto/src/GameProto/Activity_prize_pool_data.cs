/*
 * Holds prize-pool state, made of an enum PrizepoolType, five uint counters and a 64-bit
 * PauseTime, as a protobuf message. Parsing routes tags 8 through 56 to the seven fields and keeps
 * anything else in _unknownFields. CalculateSize and WriteTo cover the same non-default fields in
 * field order, then the kept unknown fields. Equals, GetHashCode, Clone and
 * MergeFrom(Activity_prize_pool_data) all treat those seven fields and the unknown set as the full
 * state, so a new field must be added to each of them.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Activity_prize_pool_data : pb::IMessage<Activity_prize_pool_data> {
    private static readonly pb::MessageParser<Activity_prize_pool_data> _parser = new pb::MessageParser<Activity_prize_pool_data>(() => new Activity_prize_pool_data());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Activity_prize_pool_data> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Fixed index 66 in GameDataReflection's message list.
      get { return global::GameProto.GameDataReflection.Descriptor.MessageTypes[66]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Activity_prize_pool_data() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Activity_prize_pool_data(Activity_prize_pool_data other) : this() {
      // Every field, PauseTime included, is a value type. Only the unknown set needs cloning.
      prizepoolType_ = other.prizepoolType_;
      saveTimes_ = other.saveTimes_;
      finishCount_ = other.finishCount_;
      mergeArticleLevel_ = other.mergeArticleLevel_;
      mergeArticleId_ = other.mergeArticleId_;
      mergeArticleCount_ = other.mergeArticleCount_;
      pauseTime_ = other.pauseTime_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Activity_prize_pool_data Clone() {
      return new Activity_prize_pool_data(this);
    }

    /// <summary>Field number for the "prizepool_type" field.</summary>
    public const int PrizepoolTypeFieldNumber = 1;
    /// <summary>
    /// ActivityPrizePoolNull is the unset value: it is the initial value and every method below
    /// skips it.
    /// </summary>
    private global::GameProto.ACTIVITY_PRIZE_POOL_TYPE prizepoolType_ = global::GameProto.ACTIVITY_PRIZE_POOL_TYPE.ActivityPrizePoolNull;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.ACTIVITY_PRIZE_POOL_TYPE PrizepoolType {
      get { return prizepoolType_; }
      set {
        prizepoolType_ = value;
      }
    }

    /// <summary>Field number for the "save_times" field.</summary>
    public const int SaveTimesFieldNumber = 2;
    private uint saveTimes_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint SaveTimes {
      get { return saveTimes_; }
      set {
        saveTimes_ = value;
      }
    }

    /// <summary>Field number for the "finish_count" field.</summary>
    public const int FinishCountFieldNumber = 3;
    private uint finishCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint FinishCount {
      get { return finishCount_; }
      set {
        finishCount_ = value;
      }
    }

    /// <summary>Field number for the "merge_article_level" field.</summary>
    public const int MergeArticleLevelFieldNumber = 4;
    private uint mergeArticleLevel_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint MergeArticleLevel {
      get { return mergeArticleLevel_; }
      set {
        mergeArticleLevel_ = value;
      }
    }

    /// <summary>Field number for the "merge_article_id" field.</summary>
    public const int MergeArticleIdFieldNumber = 5;
    private uint mergeArticleId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint MergeArticleId {
      get { return mergeArticleId_; }
      set {
        mergeArticleId_ = value;
      }
    }

    /// <summary>Field number for the "merge_article_count" field.</summary>
    public const int MergeArticleCountFieldNumber = 6;
    private uint mergeArticleCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint MergeArticleCount {
      get { return mergeArticleCount_; }
      set {
        mergeArticleCount_ = value;
      }
    }

    /// <summary>Field number for the "pause_time" field.</summary>
    public const int PauseTimeFieldNumber = 7;
    /// <summary>
    /// PauseTime is the only 64-bit field. It uses the UInt64 reader, writer and sizer below, so
    /// values above uint.MaxValue survive a round trip.
    /// </summary>
    private ulong pauseTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ulong PauseTime {
      get { return pauseTime_; }
      set {
        pauseTime_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Activity_prize_pool_data);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Activity_prize_pool_data other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // The first field that differs returns false. The unknown sets decide only when all seven
      // fields match.
      if (PrizepoolType != other.PrizepoolType) return false;
      if (SaveTimes != other.SaveTimes) return false;
      if (FinishCount != other.FinishCount) return false;
      if (MergeArticleLevel != other.MergeArticleLevel) return false;
      if (MergeArticleId != other.MergeArticleId) return false;
      if (MergeArticleCount != other.MergeArticleCount) return false;
      if (PauseTime != other.PauseTime) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (PrizepoolType != global::GameProto.ACTIVITY_PRIZE_POOL_TYPE.ActivityPrizePoolNull) hash ^= PrizepoolType.GetHashCode();
      if (SaveTimes != 0) hash ^= SaveTimes.GetHashCode();
      if (FinishCount != 0) hash ^= FinishCount.GetHashCode();
      if (MergeArticleLevel != 0) hash ^= MergeArticleLevel.GetHashCode();
      if (MergeArticleId != 0) hash ^= MergeArticleId.GetHashCode();
      if (MergeArticleCount != 0) hash ^= MergeArticleCount.GetHashCode();
      // 0UL is the ulong default and, like the other defaults, leaves the hash untouched.
      if (PauseTime != 0UL) hash ^= PauseTime.GetHashCode();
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
      if (PrizepoolType != global::GameProto.ACTIVITY_PRIZE_POOL_TYPE.ActivityPrizePoolNull) {
        output.WriteRawTag(8);
        // The enum is written as its int value under tag 8.
        output.WriteEnum((int) PrizepoolType);
      }
      if (SaveTimes != 0) {
        output.WriteRawTag(16);
        output.WriteUInt32(SaveTimes);
      }
      if (FinishCount != 0) {
        output.WriteRawTag(24);
        output.WriteUInt32(FinishCount);
      }
      if (MergeArticleLevel != 0) {
        output.WriteRawTag(32);
        output.WriteUInt32(MergeArticleLevel);
      }
      if (MergeArticleId != 0) {
        output.WriteRawTag(40);
        output.WriteUInt32(MergeArticleId);
      }
      if (MergeArticleCount != 0) {
        output.WriteRawTag(48);
        output.WriteUInt32(MergeArticleCount);
      }
      if (PauseTime != 0UL) {
        // Tag 56 is field 7 with varint wire type. PauseTime 1000 writes 38 E8 07.
        output.WriteRawTag(56);
        output.WriteUInt64(PauseTime);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (PrizepoolType != global::GameProto.ACTIVITY_PRIZE_POOL_TYPE.ActivityPrizePoolNull) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) PrizepoolType);
      }
      if (SaveTimes != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(SaveTimes);
      }
      if (FinishCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(FinishCount);
      }
      if (MergeArticleLevel != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(MergeArticleLevel);
      }
      if (MergeArticleId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(MergeArticleId);
      }
      if (MergeArticleCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(MergeArticleCount);
      }
      if (PauseTime != 0UL) {
        // ComputeUInt64Size returns between 1 and 10. PauseTime 1000 adds 1 + 2 = 3, while
        // ulong.MaxValue adds 1 + 10 = 11.
        size += 1 + pb::CodedOutputStream.ComputeUInt64Size(PauseTime);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Activity_prize_pool_data other) {
      // A null source leaves this instance unchanged.
      if (other == null) {
        return;
      }
      if (other.PrizepoolType != global::GameProto.ACTIVITY_PRIZE_POOL_TYPE.ActivityPrizePoolNull) {
        PrizepoolType = other.PrizepoolType;
      }
      if (other.SaveTimes != 0) {
        SaveTimes = other.SaveTimes;
      }
      if (other.FinishCount != 0) {
        FinishCount = other.FinishCount;
      }
      if (other.MergeArticleLevel != 0) {
        MergeArticleLevel = other.MergeArticleLevel;
      }
      if (other.MergeArticleId != 0) {
        MergeArticleId = other.MergeArticleId;
      }
      if (other.MergeArticleCount != 0) {
        MergeArticleCount = other.MergeArticleCount;
      }
      // A PauseTime of 0 in the source counts as absent and does not overwrite the current value.
      if (other.PauseTime != 0UL) {
        PauseTime = other.PauseTime;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Fields may come in any order. A field that is missing keeps its current value, so parsing
      // into a reused instance keeps stale values for any field the input omits.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // MergeFieldFrom consumes the whole unmatched field, keeping the stream aligned on the
            // next tag.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            // The cast keeps any int, including numbers with no named ACTIVITY_PRIZE_POOL_TYPE
            // member.
            PrizepoolType = (global::GameProto.ACTIVITY_PRIZE_POOL_TYPE) input.ReadEnum();
            break;
          }
          case 16: {
            SaveTimes = input.ReadUInt32();
            break;
          }
          case 24: {
            FinishCount = input.ReadUInt32();
            break;
          }
          case 32: {
            MergeArticleLevel = input.ReadUInt32();
            break;
          }
          case 40: {
            MergeArticleId = input.ReadUInt32();
            break;
          }
          case 48: {
            MergeArticleCount = input.ReadUInt32();
            break;
          }
          case 56: {
            // Read as a full 64-bit varint, matching WriteUInt64 in WriteTo.
            PauseTime = input.ReadUInt64();
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
