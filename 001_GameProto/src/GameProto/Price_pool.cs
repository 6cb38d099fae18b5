/*
 * Stores a prize-pool record: a pool type enum, a uint FinishCount and a list of Common_item
 * rewards, converted to and from protobuf wire bytes. Unlike the other messages here, its schema
 * comes from GameDataReflection. Size and write logic skip the same default values, so their byte
 * counts agree. Parsing stores the three known tags and keeps anything else in _unknownFields.
 * Merging copies non-default scalars and appends rewards.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Price_pool : pb::IMessage<Price_pool> {
    /// <summary>
    /// Protobuf's parser creates an empty instance through this factory for every parse and then
    /// fills it from the input.
    /// </summary>
    private static readonly pb::MessageParser<Price_pool> _parser = new pb::MessageParser<Price_pool>(() => new Price_pool());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Price_pool> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Schema found by position 62 in GameDataReflection's message list; it must match this
      // message's position there.
      get { return global::GameProto.GameDataReflection.Descriptor.MessageTypes[62]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Price_pool() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Price_pool(Price_pool other) : this() {
      prizepoolType_ = other.prizepoolType_;
      finishCount_ = other.finishCount_;
      // The reward list is copied into a new RepeatedField, so the two instances do not share
      // contents.
      rewardDataList_ = other.rewardDataList_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Price_pool Clone() {
      return new Price_pool(this);
    }

    /// <summary>Field number for the "prizepool_type" field.</summary>
    public const int PrizepoolTypeFieldNumber = 1;
    /// <summary>
    /// ActivityPrizePoolNull is treated as unset: it is never written and never overrides during a
    /// merge.
    /// </summary>
    private global::GameProto.ACTIVITY_PRIZE_POOL_TYPE prizepoolType_ = global::GameProto.ACTIVITY_PRIZE_POOL_TYPE.ActivityPrizePoolNull;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.ACTIVITY_PRIZE_POOL_TYPE PrizepoolType {
      get { return prizepoolType_; }
      set {
        prizepoolType_ = value;
      }
    }

    /// <summary>Field number for the "finish_count" field.</summary>
    public const int FinishCountFieldNumber = 2;
    /// <summary>
    /// Zero is the unset value and is skipped on write, hash and merge.
    /// </summary>
    private uint finishCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint FinishCount {
      get { return finishCount_; }
      set {
        finishCount_ = value;
      }
    }

    /// <summary>Field number for the "reward_data_list" field.</summary>
    public const int RewardDataListFieldNumber = 3;
    /// <summary>
    /// Tag 26 is (3 &lt;&lt; 3) | 2, one length-delimited entry per reward item.
    /// </summary>
    private static readonly pb::FieldCodec<global::GameProto.Common_item> _repeated_rewardDataList_codec
        = pb::FieldCodec.ForMessage(26, global::GameProto.Common_item.Parser);
    /// <summary>
    /// Readonly with a getter only, so the list is never null and callers edit it in place.
    /// </summary>
    private readonly pbc::RepeatedField<global::GameProto.Common_item> rewardDataList_ = new pbc::RepeatedField<global::GameProto.Common_item>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::GameProto.Common_item> RewardDataList {
      get { return rewardDataList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Price_pool);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Price_pool other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (PrizepoolType != other.PrizepoolType) return false;
      if (FinishCount != other.FinishCount) return false;
      // Rewards compare pairwise in order, so reordered lists are unequal.
      if(!rewardDataList_.Equals(other.rewardDataList_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Default values are left out of the hash, matching the fields left out of the wire output.
      if (PrizepoolType != global::GameProto.ACTIVITY_PRIZE_POOL_TYPE.ActivityPrizePoolNull) hash ^= PrizepoolType.GetHashCode();
      if (FinishCount != 0) hash ^= FinishCount.GetHashCode();
      hash ^= rewardDataList_.GetHashCode();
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
        // The enum is written as its int value in varint form; a negative value would take 10
        // bytes.
        output.WriteEnum((int) PrizepoolType);
      }
      if (FinishCount != 0) {
        output.WriteRawTag(16);
        // For example, a FinishCount of 3 is written as byte 16 then byte 3.
        output.WriteUInt32(FinishCount);
      }
      // Each reward is written as tag 26, a length, then the item bytes; an empty list adds
      // nothing.
      rewardDataList_.WriteTo(output, _repeated_rewardDataList_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (PrizepoolType != global::GameProto.ACTIVITY_PRIZE_POOL_TYPE.ActivityPrizePoolNull) {
        // Uses the same default checks as WriteTo so the computed size equals the bytes written.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) PrizepoolType);
      }
      if (FinishCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(FinishCount);
      }
      size += rewardDataList_.CalculateSize(_repeated_rewardDataList_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Price_pool other) {
      if (other == null) {
        return;
      }
      // Non-default values from other replace the current ones; defaults leave this instance
      // unchanged.
      if (other.PrizepoolType != global::GameProto.ACTIVITY_PRIZE_POOL_TYPE.ActivityPrizePoolNull) {
        PrizepoolType = other.PrizepoolType;
      }
      if (other.FinishCount != 0) {
        FinishCount = other.FinishCount;
      }
      // Appends rather than replaces, so merging the same pool twice doubles its rewards.
      rewardDataList_.Add(other.rewardDataList_);
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Tags not matched below are kept and written back later by WriteTo.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            // The cast is unchecked, so an undefined number is stored as is in PrizepoolType.
            PrizepoolType = (global::GameProto.ACTIVITY_PRIZE_POOL_TYPE) input.ReadEnum();
            break;
          }
          case 16: {
            FinishCount = input.ReadUInt32();
            break;
          }
          case 26: {
            // Each tag-26 occurrence parses one Common_item and appends it to the rewards.
            rewardDataList_.AddEntriesFrom(input, _repeated_rewardDataList_codec);
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
