/*
 * Holds a sign-in reward entry as a protobuf message: a received flag, a repeated list of
 * Common_item rewards and an unsigned count. ReceiveFlag and Count follow proto3 defaults, so
 * false and 0 are never written, sized or hashed, and never merged over other values. The reward
 * list is appended to by both merge paths. As in the shop messages, CalculateSize mirrors WriteTo
 * field by field. MergeFrom(CodedInputStream) dispatches on wire tags and keeps any unrecognised
 * field for output.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Sign_in_common_data : pb::IMessage<Sign_in_common_data> {
    private static readonly pb::MessageParser<Sign_in_common_data> _parser = new pb::MessageParser<Sign_in_common_data>(() => new Sign_in_common_data());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Sign_in_common_data> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Resolved by its position in the GameData file descriptor's message list, so the index has
      // to match that list's order.
      get { return global::GameProto.GameDataReflection.Descriptor.MessageTypes[70]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Sign_in_common_data() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Sign_in_common_data(Sign_in_common_data other) : this() {
      receiveFlag_ = other.receiveFlag_;
      // The reward list is cloned, so the copy's list can change without touching the source. The
      // flag and count are value copies.
      reward_ = other.reward_.Clone();
      count_ = other.count_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Sign_in_common_data Clone() {
      return new Sign_in_common_data(this);
    }

    /// <summary>Field number for the "receive_flag" field.</summary>
    public const int ReceiveFlagFieldNumber = 1;
    /// <summary>
    /// False doubles as unset, so nothing on the wire can show that the flag was set to false
    /// explicitly.
    /// </summary>
    private bool receiveFlag_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool ReceiveFlag {
      get { return receiveFlag_; }
      set {
        receiveFlag_ = value;
      }
    }

    /// <summary>Field number for the "reward" field.</summary>
    public const int RewardFieldNumber = 2;
    /// <summary>
    /// Tag 18 is (2 &lt;&lt; 3) | 2, meaning field 2 length-delimited, with one tag per reward.
    /// </summary>
    private static readonly pb::FieldCodec<global::GameProto.Common_item> _repeated_reward_codec
        = pb::FieldCodec.ForMessage(18, global::GameProto.Common_item.Parser);
    private readonly pbc::RepeatedField<global::GameProto.Common_item> reward_ = new pbc::RepeatedField<global::GameProto.Common_item>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::GameProto.Common_item> Reward {
      get { return reward_; }
    }

    /// <summary>Field number for the "count" field.</summary>
    public const int CountFieldNumber = 3;
    private uint count_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Count {
      get { return count_; }
      set {
        count_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Sign_in_common_data);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Sign_in_common_data other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ReceiveFlag != other.ReceiveFlag) return false;
      // Rewards are compared in order, so the same items in a different order make the messages
      // unequal.
      if(!reward_.Equals(other.reward_)) return false;
      if (Count != other.Count) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (ReceiveFlag != false) hash ^= ReceiveFlag.GetHashCode();
      hash ^= reward_.GetHashCode();
      if (Count != 0) hash ^= Count.GetHashCode();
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
        // Tag 8 is (1 << 3) | 0, and the bool goes out as a one-byte varint.
        output.WriteBool(ReceiveFlag);
      }
      reward_.WriteTo(output, _repeated_reward_codec);
      if (Count != 0) {
        output.WriteRawTag(24);
        output.WriteUInt32(Count);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (ReceiveFlag != false) {
        // One byte for the tag plus one byte for the bool. The bool byte is always 1 when written,
        // since false is skipped.
        size += 1 + 1;
      }
      size += reward_.CalculateSize(_repeated_reward_codec);
      if (Count != 0) {
        // For example, Count = 7 adds 1 + 1 = 2 bytes, and Count = 200 adds 1 + 2 = 3 bytes.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Count);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Sign_in_common_data other) {
      if (other == null) {
        return;
      }
      // A merge can set the flag to true but can never clear it to false.
      if (other.ReceiveFlag != false) {
        ReceiveFlag = other.ReceiveFlag;
      }
      // Rewards from the other message are appended after this one's, so merging the same message
      // twice duplicates them.
      reward_.Add(other.reward_);
      if (other.Count != 0) {
        Count = other.Count;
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
          case 8: {
            // Reading tag 8 with value 0 does set the flag to false, unlike a merge from another
            // message.
            ReceiveFlag = input.ReadBool();
            break;
          }
          case 18: {
            reward_.AddEntriesFrom(input, _repeated_reward_codec);
            break;
          }
          case 24: {
            // Tag 24 is (3 << 3) | 0. A repeated tag overwrites the count read earlier.
            Count = input.ReadUInt32();
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
