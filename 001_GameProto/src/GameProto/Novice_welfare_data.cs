/*
 * Pairs a repeated list of Sign_in_common_data rewards with one unsigned 64-bit timestamp and
 * converts both to and from protobuf format. The list uses the length-delimited tag 10 and the
 * timestamp the varint tag 16. The timestamp follows proto3 scalar rules, so the value 0 is
 * treated as absent by WriteTo, CalculateSize, GetHashCode and MergeFrom alike. Parsing goes
 * through Parser into MergeFrom(CodedInputStream), and WriteTo and CalculateSize must stay in step
 * so length prefixes in parent messages are right.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Novice_welfare_data : pb::IMessage<Novice_welfare_data> {
    private static readonly pb::MessageParser<Novice_welfare_data> _parser = new pb::MessageParser<Novice_welfare_data>(() => new Novice_welfare_data());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Novice_welfare_data> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Fixed index into the GameDataReflection descriptor's message list, which ties this class
      // to that entry.
      get { return global::GameProto.GameDataReflection.Descriptor.MessageTypes[71]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Novice_welfare_data() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Novice_welfare_data(Novice_welfare_data other) : this() {
      // The reward list is cloned, while the timestamp, a value type, is copied directly.
      rewardList_ = other.rewardList_.Clone();
      timestamp_ = other.timestamp_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Novice_welfare_data Clone() {
      return new Novice_welfare_data(this);
    }

    /// <summary>Field number for the "reward_list" field.</summary>
    public const int RewardListFieldNumber = 1;
    /// <summary>
    /// Tag 10 = (1 &lt;&lt; 3) | 2: field 1, length-delimited, written as one record per reward.
    /// </summary>
    private static readonly pb::FieldCodec<global::GameProto.Sign_in_common_data> _repeated_rewardList_codec
        = pb::FieldCodec.ForMessage(10, global::GameProto.Sign_in_common_data.Parser);
    /// <summary>
    /// Readonly and never null; an empty list simply writes nothing.
    /// </summary>
    private readonly pbc::RepeatedField<global::GameProto.Sign_in_common_data> rewardList_ = new pbc::RepeatedField<global::GameProto.Sign_in_common_data>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::GameProto.Sign_in_common_data> RewardList {
      get { return rewardList_; }
    }

    /// <summary>Field number for the "timestamp" field.</summary>
    public const int TimestampFieldNumber = 2;
    /// <summary>
    /// 0 doubles as not set: it is never written, so a reader cannot tell an explicit 0 from a
    /// missing field.
    /// </summary>
    private ulong timestamp_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ulong Timestamp {
      get { return timestamp_; }
      set {
        timestamp_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Novice_welfare_data);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Novice_welfare_data other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Rewards are compared in order before the timestamp is checked.
      if(!rewardList_.Equals(other.rewardList_)) return false;
      if (Timestamp != other.Timestamp) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      hash ^= rewardList_.GetHashCode();
      // Skipping 0 makes a default timestamp contribute nothing to the hash, the same as a message
      // that never set it.
      if (Timestamp != 0UL) hash ^= Timestamp.GetHashCode();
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
      rewardList_.WriteTo(output, _repeated_rewardList_codec);
      if (Timestamp != 0UL) {
        // Tag 16 = (2 << 3) | 0: field 2 as a varint.
        output.WriteRawTag(16);
        output.WriteUInt64(Timestamp);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      size += rewardList_.CalculateSize(_repeated_rewardList_codec);
      if (Timestamp != 0UL) {
        // One tag byte plus the varint length of the value; for example 300 needs 2 varint bytes,
        // so this adds 3, and the largest ulong needs 10.
        size += 1 + pb::CodedOutputStream.ComputeUInt64Size(Timestamp);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Novice_welfare_data other) {
      if (other == null) {
        return;
      }
      // Rewards are appended, and the timestamp only overwrites when the other side holds a
      // non-zero value, so merging never resets it to 0.
      rewardList_.Add(other.rewardList_);
      if (other.Timestamp != 0UL) {
        Timestamp = other.Timestamp;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unrecognised tags are stored in the unknown field set instead of being dropped, so
            // WriteTo can emit them again.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            // Each tag 10 appends one reward, so rewards may arrive spread across the input.
            rewardList_.AddEntriesFrom(input, _repeated_rewardList_codec);
            break;
          }
          case 16: {
            // If tag 16 appears more than once, the later value wins.
            Timestamp = input.ReadUInt64();
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
