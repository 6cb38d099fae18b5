/*
 * Pairs a boolean receive flag (field 1) with a list of Common_item rewards (field 2) as a
 * protobuf message. The list is readonly and never null. It is cloned element by element on copy,
 * compared in order, appended to on merge, and written as one tagged, length-prefixed record per
 * item. The flag is written, hashed and merged only when true, so false and unset look the same on
 * the wire. Unknown tags read from input are kept and written back after the known fields.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Daily_time_stage_reward : pb::IMessage<Daily_time_stage_reward> {
    private static readonly pb::MessageParser<Daily_time_stage_reward> _parser = new pb::MessageParser<Daily_time_stage_reward>(() => new Daily_time_stage_reward());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Daily_time_stage_reward> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Position 77 in GameDataReflection's message list; reflection and ToString rely on this
      // entry.
      get { return global::GameProto.GameDataReflection.Descriptor.MessageTypes[77]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Daily_time_stage_reward() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Daily_time_stage_reward(Daily_time_stage_reward other) : this() {
      receiveFlag_ = other.receiveFlag_;
      // Cloning the list also clones each Common_item, so the copy's rewards can change without
      // touching the source's.
      rewards_ = other.rewards_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Daily_time_stage_reward Clone() {
      return new Daily_time_stage_reward(this);
    }

    /// <summary>Field number for the "receive_flag" field.</summary>
    public const int ReceiveFlagFieldNumber = 1;
    private bool receiveFlag_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool ReceiveFlag {
      get { return receiveFlag_; }
      set {
        receiveFlag_ = value;
      }
    }

    /// <summary>Field number for the "rewards" field.</summary>
    public const int RewardsFieldNumber = 2;
    /// <summary>
    /// Tag 18 = (2 &lt;&lt; 3) | 2, so each reward is written with this tag followed by its length
    /// and bytes.
    /// </summary>
    private static readonly pb::FieldCodec<global::GameProto.Common_item> _repeated_rewards_codec
        = pb::FieldCodec.ForMessage(18, global::GameProto.Common_item.Parser);
    private readonly pbc::RepeatedField<global::GameProto.Common_item> rewards_ = new pbc::RepeatedField<global::GameProto.Common_item>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::GameProto.Common_item> Rewards {
      get { return rewards_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Daily_time_stage_reward);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Daily_time_stage_reward other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ReceiveFlag != other.ReceiveFlag) return false;
      // Two lists holding the same items in a different order are unequal.
      if(!rewards_.Equals(other.rewards_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // A false flag adds nothing to the hash, matching its omission from the output.
      if (ReceiveFlag != false) hash ^= ReceiveFlag.GetHashCode();
      hash ^= rewards_.GetHashCode();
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
      if (ReceiveFlag != false) {
        output.WriteRawTag(8);
        // Tag 8 = (1 << 3) | 0, so the field takes one byte of tag and one byte of boolean.
        output.WriteBool(ReceiveFlag);
      }
      // An empty list writes no bytes, while three rewards write three tag-18 records in list
      // order.
      rewards_.WriteTo(output, _repeated_rewards_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (ReceiveFlag != false) {
        size += 1 + 1;
      }
      // Sums the tag, length prefix and body of every item; the total is 0 for an empty list.
      size += rewards_.CalculateSize(_repeated_rewards_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Daily_time_stage_reward other) {
      if (other == null) {
        return;
      }
      // A false flag in other never clears a true flag here.
      if (other.ReceiveFlag != false) {
        ReceiveFlag = other.ReceiveFlag;
      }
      // Other's rewards are appended, so merging two rewards into a list of one gives three.
      rewards_.Add(other.rewards_);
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
          case 8: {
            ReceiveFlag = input.ReadBool();
            break;
          }
          case 18: {
            // Each tag-18 record adds one parsed Common_item to the end of the list.
            rewards_.AddEntriesFrom(input, _repeated_rewards_codec);
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
