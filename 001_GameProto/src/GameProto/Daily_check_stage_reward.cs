/*
 * Represents one day's reward slot as a protobuf message with an unsigned day (field 1), a boolean
 * receive flag (field 2) and an optional Common_item reward (field 3). The three fields are
 * written in field-number order, each only when it differs from its default of 0, false or null.
 * CalculateSize adds up the same pieces, so the two methods stay in step. MergeFrom copies only
 * non-default scalars and merges the nested reward. Parsing by tag fills the same fields and keeps
 * unknown tags for later output.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Daily_check_stage_reward : pb::IMessage<Daily_check_stage_reward> {
    private static readonly pb::MessageParser<Daily_check_stage_reward> _parser = new pb::MessageParser<Daily_check_stage_reward>(() => new Daily_check_stage_reward());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Daily_check_stage_reward> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Position 75 in GameDataReflection's message list; it must name this type for reflection
      // and ToString to work.
      get { return global::GameProto.GameDataReflection.Descriptor.MessageTypes[75]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Daily_check_stage_reward() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Daily_check_stage_reward(Daily_check_stage_reward other) : this() {
      day_ = other.day_;
      receiveFlag_ = other.receiveFlag_;
      // The reward is cloned so the copy owns its own Common_item; a null reward stays null.
      reward_ = other.reward_ != null ? other.reward_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Daily_check_stage_reward Clone() {
      return new Daily_check_stage_reward(this);
    }

    /// <summary>Field number for the "day" field.</summary>
    public const int DayFieldNumber = 1;
    private uint day_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Day {
      get { return day_; }
      set {
        day_ = value;
      }
    }

    /// <summary>Field number for the "receive_flag" field.</summary>
    public const int ReceiveFlagFieldNumber = 2;
    private bool receiveFlag_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool ReceiveFlag {
      get { return receiveFlag_; }
      set {
        receiveFlag_ = value;
      }
    }

    /// <summary>Field number for the "reward" field.</summary>
    public const int RewardFieldNumber = 3;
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
      return Equals(other as Daily_check_stage_reward);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Daily_check_stage_reward other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Fields are compared in field order. The nested reward is compared by value through
      // object.Equals, which also treats two nulls as equal.
      if (Day != other.Day) return false;
      if (ReceiveFlag != other.ReceiveFlag) return false;
      if (!object.Equals(Reward, other.Reward)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Defaults are left out of the hash, matching how Equals treats an unset field and its
      // default as the same.
      if (Day != 0) hash ^= Day.GetHashCode();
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
      if (Day != 0) {
        // Tag 8 = (1 << 3) | 0, so the day is written as a varint.
        output.WriteRawTag(8);
        output.WriteUInt32(Day);
      }
      if (ReceiveFlag != false) {
        // Tag 16 = (2 << 3) | 0, so the boolean is written as a varint.
        output.WriteRawTag(16);
        output.WriteBool(ReceiveFlag);
      }
      if (reward_ != null) {
        // Tag 26 = (3 << 3) | 2, which marks a length-delimited nested message.
        output.WriteRawTag(26);
        output.WriteMessage(Reward);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Day != 0) {
        // Day 5 takes one varint byte, so the field costs 1 + 1 = 2 bytes; day 200 takes two
        // varint bytes and costs 3.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Day);
      }
      if (ReceiveFlag != false) {
        size += 1 + 1;
      }
      if (reward_ != null) {
        // ComputeMessageSize counts the nested reward's length prefix and body, and the 1 is the
        // tag byte.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Reward);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Daily_check_stage_reward other) {
      if (other == null) {
        return;
      }
      // A day of 0 in other never overwrites this day, and a false flag there never clears this
      // flag.
      if (other.Day != 0) {
        Day = other.Day;
      }
      if (other.ReceiveFlag != false) {
        ReceiveFlag = other.ReceiveFlag;
      }
      if (other.reward_ != null) {
        // The nested reward is created on demand and then merged into, so fields set here survive
        // unless other sets them.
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
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Tags other than 8, 16 and 26 are kept instead of dropped. This includes a known
            // field number sent with another wire type.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            Day = input.ReadUInt32();
            break;
          }
          case 16: {
            ReceiveFlag = input.ReadBool();
            break;
          }
          case 26: {
            // Repeated occurrences of field 3 merge into the same reward instead of replacing it.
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
