/*
 * Holds a repeated list of Sign_in_common_data entries (field 1) and an unsigned grand total
 * (field 2) as a protobuf message. The list is created once, is readonly and is never null, so
 * callers change it through RewardList instead of replacing it. Reading and writing both go
 * through the static codec for field 1, so its tag must match the case label in MergeFrom. A grand
 * total of 0 counts as unset: it is not written, hashed or merged.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Daily_check_stage_data : pb::IMessage<Daily_check_stage_data> {
    private static readonly pb::MessageParser<Daily_check_stage_data> _parser = new pb::MessageParser<Daily_check_stage_data>(() => new Daily_check_stage_data());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Daily_check_stage_data> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Position 74 in GameDataReflection's message list; reflection and ToString rely on it
      // naming this type.
      get { return global::GameProto.GameDataReflection.Descriptor.MessageTypes[74]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Daily_check_stage_data() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Daily_check_stage_data(Daily_check_stage_data other) : this() {
      // RepeatedField.Clone clones each message element, so the copy's entries are independent of
      // the source's.
      rewardList_ = other.rewardList_.Clone();
      grandTotal_ = other.grandTotal_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Daily_check_stage_data Clone() {
      return new Daily_check_stage_data(this);
    }

    /// <summary>Field number for the "reward_list" field.</summary>
    public const int RewardListFieldNumber = 1;
    /// <summary>
    /// Tag 10 = (field 1 &lt;&lt; 3) | 2, the length-delimited type. Each list element is written
    /// as its own tagged, length-prefixed record.
    /// </summary>
    private static readonly pb::FieldCodec<global::GameProto.Sign_in_common_data> _repeated_rewardList_codec
        = pb::FieldCodec.ForMessage(10, global::GameProto.Sign_in_common_data.Parser);
    private readonly pbc::RepeatedField<global::GameProto.Sign_in_common_data> rewardList_ = new pbc::RepeatedField<global::GameProto.Sign_in_common_data>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::GameProto.Sign_in_common_data> RewardList {
      get { return rewardList_; }
    }

    /// <summary>Field number for the "grand_total" field.</summary>
    public const int GrandTotalFieldNumber = 2;
    private uint grandTotal_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint GrandTotal {
      get { return grandTotal_; }
      set {
        grandTotal_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Daily_check_stage_data);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Daily_check_stage_data other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // RepeatedField equality goes element by element in order, so the same entries in a
      // different order are unequal.
      if(!rewardList_.Equals(other.rewardList_)) return false;
      if (GrandTotal != other.GrandTotal) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // The list is hashed unconditionally, while the scalar below is skipped when it is 0.
      hash ^= rewardList_.GetHashCode();
      if (GrandTotal != 0) hash ^= GrandTotal.GetHashCode();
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
      // Writes nothing for an empty list. Otherwise it writes one tag-10 record per entry, ahead
      // of field 2, which keeps field-number order.
      rewardList_.WriteTo(output, _repeated_rewardList_codec);
      if (GrandTotal != 0) {
        output.WriteRawTag(16);
        output.WriteUInt32(GrandTotal);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      size += rewardList_.CalculateSize(_repeated_rewardList_codec);
      if (GrandTotal != 0) {
        // Tag 16 = (2 << 3) | 0. A total of 300 needs two varint bytes, so the field costs 1 + 2 =
        // 3 bytes.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(GrandTotal);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Daily_check_stage_data other) {
      if (other == null) {
        return;
      }
      // Entries from other are appended, not deduplicated: merging a two-entry list into a
      // three-entry list leaves five.
      rewardList_.Add(other.rewardList_);
      // A total of 0 in other leaves this total unchanged, so a merge cannot reset the total to 0.
      if (other.GrandTotal != 0) {
        GrandTotal = other.GrandTotal;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            // Each tag-10 record adds one parsed entry, and entries are kept in stream order.
            rewardList_.AddEntriesFrom(input, _repeated_rewardList_codec);
            break;
          }
          case 16: {
            // A later occurrence of field 2 overwrites an earlier one.
            GrandTotal = input.ReadUInt32();
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
