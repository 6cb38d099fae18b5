/*
 * Stores a reward entry: a uint RewardId plus a list of Common_item messages, read and written in
 * protobuf wire format. Plunder_rank keeps these entries in its RewardList. CalculateSize and
 * WriteTo share the rule that a zero id is skipped, which keeps the computed size equal to the
 * written bytes. Parsing stores the two known tags and keeps any other field for re-emission.
 * Merging copies a non-zero id and appends items.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Plunder_rank_reward : pb::IMessage<Plunder_rank_reward> {
    private static readonly pb::MessageParser<Plunder_rank_reward> _parser = new pb::MessageParser<Plunder_rank_reward>(() => new Plunder_rank_reward());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Plunder_rank_reward> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Schema found by position 97 in NetworkReflection's message list; it must match this
      // message's position there.
      get { return global::GameProto.NetworkReflection.Descriptor.MessageTypes[97]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Plunder_rank_reward() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Plunder_rank_reward(Plunder_rank_reward other) : this() {
      rewardId_ = other.rewardId_;
      // A new list is made, so changes to the copy's DataList do not reach the source.
      dataList_ = other.dataList_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Plunder_rank_reward Clone() {
      return new Plunder_rank_reward(this);
    }

    /// <summary>Field number for the "reward_id" field.</summary>
    public const int RewardIdFieldNumber = 1;
    /// <summary>
    /// Zero is the unset value: it is not written, does not affect the hash and does not override
    /// during a merge.
    /// </summary>
    private uint rewardId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint RewardId {
      get { return rewardId_; }
      set {
        rewardId_ = value;
      }
    }

    /// <summary>Field number for the "data_list" field.</summary>
    public const int DataListFieldNumber = 2;
    /// <summary>
    /// Tag 18 is (2 &lt;&lt; 3) | 2, one length-delimited entry per Common_item.
    /// </summary>
    private static readonly pb::FieldCodec<global::GameProto.Common_item> _repeated_dataList_codec
        = pb::FieldCodec.ForMessage(18, global::GameProto.Common_item.Parser);
    private readonly pbc::RepeatedField<global::GameProto.Common_item> dataList_ = new pbc::RepeatedField<global::GameProto.Common_item>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::GameProto.Common_item> DataList {
      get { return dataList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Plunder_rank_reward);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Plunder_rank_reward other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (RewardId != other.RewardId) return false;
      // Items are compared pairwise in list order; lists of different lengths are unequal.
      if(!dataList_.Equals(other.dataList_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (RewardId != 0) hash ^= RewardId.GetHashCode();
      hash ^= dataList_.GetHashCode();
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
      if (RewardId != 0) {
        output.WriteRawTag(8);
        // For example, an id of 5 is written as byte 8 then byte 5. Values up to 127 take one
        // varint byte, and values up to 16383 take two.
        output.WriteUInt32(RewardId);
      }
      dataList_.WriteTo(output, _repeated_dataList_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (RewardId != 0) {
        // This must apply the same zero check as WriteTo, or the reported size would differ from
        // the bytes actually written.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(RewardId);
      }
      size += dataList_.CalculateSize(_repeated_dataList_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Plunder_rank_reward other) {
      if (other == null) {
        return;
      }
      // Only a non-zero id replaces the current one, so merging cannot clear RewardId back to
      // zero.
      if (other.RewardId != 0) {
        RewardId = other.RewardId;
      }
      // Appends the other list's items after the existing ones; nothing is deduplicated.
      dataList_.Add(other.dataList_);
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unmatched tags, including field 1 sent with a non-varint wire type, are kept for
            // re-emission.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            // If tag 8 appears more than once, the last value read is kept.
            RewardId = input.ReadUInt32();
            break;
          }
          case 18: {
            // Each tag-18 occurrence parses one Common_item and appends it.
            dataList_.AddEntriesFrom(input, _repeated_dataList_codec);
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
