/*
 * Carries a boolean receive flag (field 1) and an optional Common_item reward (field 2) through
 * the protobuf IMessage contract, so the library can parse, size, write, copy, compare and merge
 * it. Parsing runs through Parser into MergeFrom(CodedInputStream), and serializing calls
 * CalculateSize and then WriteTo, which must agree byte for byte. Default values (false, null) are
 * never written, so after a round trip an unset field and a default one look the same.
 * Unrecognized tags are kept in _unknownFields and written back after the known fields.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Daily_check_reward : pb::IMessage<Daily_check_reward> {
    private static readonly pb::MessageParser<Daily_check_reward> _parser = new pb::MessageParser<Daily_check_reward>(() => new Daily_check_reward());
    /// <summary>
    /// Stays null until an unrecognized tag is read or merged in; every use below checks for null
    /// first.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Daily_check_reward> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Position 73 in GameDataReflection's message list. Reflection and the JSON text from
      // ToString depend on this entry naming this type.
      get { return global::GameProto.GameDataReflection.Descriptor.MessageTypes[73]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Daily_check_reward() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Daily_check_reward(Daily_check_reward other) : this() {
      receiveFlag_ = other.receiveFlag_;
      // The reward is cloned rather than shared, so editing the copy leaves the source alone; a
      // null reward stays null.
      reward_ = other.reward_ != null ? other.reward_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Daily_check_reward Clone() {
      return new Daily_check_reward(this);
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

    /// <summary>Field number for the "reward" field.</summary>
    public const int RewardFieldNumber = 2;
    private global::GameProto.Common_item reward_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Common_item Reward {
      get { return reward_; }
      set {
        reward_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Daily_check_reward);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Daily_check_reward other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ReceiveFlag != other.ReceiveFlag) return false;
      // object.Equals treats two null rewards as equal and otherwise compares them through
      // Common_item's Equals.
      if (!object.Equals(Reward, other.Reward)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (ReceiveFlag != false) hash ^= ReceiveFlag.GetHashCode();
      if (reward_ != null) hash ^= Reward.GetHashCode();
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
        // Tag 8 = (field 1 << 3) | wire type 0, which is a varint.
        output.WriteRawTag(8);
        output.WriteBool(ReceiveFlag);
      }
      if (reward_ != null) {
        // Tag 18 = (2 << 3) | 2, the length-delimited type; WriteMessage puts the nested message's
        // length before its bytes.
        output.WriteRawTag(18);
        output.WriteMessage(Reward);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (ReceiveFlag != false) {
        // One tag byte plus one byte for the boolean varint, matching exactly what WriteTo emits.
        size += 1 + 1;
      }
      if (reward_ != null) {
        // ComputeMessageSize already includes the length prefix, so the 1 here is only the tag
        // byte.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Reward);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Daily_check_reward other) {
      if (other == null) {
        return;
      }
      // Only true is copied, so merging a message whose flag is false never clears a flag already
      // set here.
      if (other.ReceiveFlag != false) {
        ReceiveFlag = other.ReceiveFlag;
      }
      if (other.reward_ != null) {
        // An existing reward is merged into field by field rather than replaced.
        if (reward_ == null) {
          Reward = new global::GameProto.Common_item();
        }
        Reward.MergeFrom(other.Reward);
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input or at the end of the current length limit, and that
      // ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Any other tag is stored rather than dropped so that it survives re-serialization.
            // This includes field 1 or 2 sent with a different wire type.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            ReceiveFlag = input.ReadBool();
            break;
          }
          case 18: {
            if (reward_ == null) {
              Reward = new global::GameProto.Common_item();
            }
            input.ReadMessage(Reward);
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
