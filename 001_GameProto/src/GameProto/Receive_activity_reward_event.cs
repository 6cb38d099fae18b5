/*
 * Receive_activity_reward_event is a protobuf message holding a uint OnlyId as field 1 and an
 * optional Map_object_data AddFloating as field 3. OnlyId follows the proto3 zero-means-unset
 * rule, and AddFloating is null until it is set, merged or parsed. Parser drives
 * MergeFrom(CodedInputStream), WriteTo and CalculateSize must agree on the same two fields, and
 * Equals, GetHashCode and MergeFrom(Receive_activity_reward_event) apply the same default checks.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Receive_activity_reward_event : pb::IMessage<Receive_activity_reward_event> {
    /// <summary>
    /// Gives each parse a fresh instance with OnlyId 0 and no AddFloating.
    /// </summary>
    private static readonly pb::MessageParser<Receive_activity_reward_event> _parser = new pb::MessageParser<Receive_activity_reward_event>(() => new Receive_activity_reward_event());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Receive_activity_reward_event> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Taken by position from the shared NetworkReflection descriptor list, so this index links
      // the class to that list's order.
      get { return global::GameProto.NetworkReflection.Descriptor.MessageTypes[117]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Receive_activity_reward_event() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Receive_activity_reward_event(Receive_activity_reward_event other) : this() {
      onlyId_ = other.onlyId_;
      // AddFloating is deep-cloned when present, so changing the copy's sub-message leaves the
      // source untouched.
      addFloating_ = other.addFloating_ != null ? other.addFloating_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Receive_activity_reward_event Clone() {
      return new Receive_activity_reward_event(this);
    }

    /// <summary>Field number for the "only_id" field.</summary>
    public const int OnlyIdFieldNumber = 1;
    private uint onlyId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint OnlyId {
      get { return onlyId_; }
      set {
        onlyId_ = value;
      }
    }

    /// <summary>Field number for the "add_floating" field.</summary>
    public const int AddFloatingFieldNumber = 3;
    private global::GameProto.Map_object_data addFloating_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Map_object_data AddFloating {
      get { return addFloating_; }
      set {
        addFloating_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Receive_activity_reward_event);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Receive_activity_reward_event other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Two events are equal only when OnlyId, a deep comparison of AddFloating (two nulls match)
      // and the unknown fields all agree.
      if (OnlyId != other.OnlyId) return false;
      if (!object.Equals(AddFloating, other.AddFloating)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Fields left at their defaults add nothing to the seed of 1, so an empty event hashes to 1.
      if (OnlyId != 0) hash ^= OnlyId.GetHashCode();
      if (addFloating_ != null) hash ^= AddFloating.GetHashCode();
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
      if (OnlyId != 0) {
        // Tag 8 is field 1, varint. An OnlyId of 0 is skipped, so it cannot be told apart from an
        // unset id on the receiving side.
        output.WriteRawTag(8);
        output.WriteUInt32(OnlyId);
      }
      if (addFloating_ != null) {
        // 26 is the length-delimited tag for field 3. WriteMessage puts the sub-message's byte
        // length before its content.
        output.WriteRawTag(26);
        output.WriteMessage(AddFloating);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (OnlyId != 0) {
        // One byte for the tag plus the varint size, so OnlyId 127 costs 2 bytes and OnlyId 128
        // costs 3.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(OnlyId);
      }
      if (addFloating_ != null) {
        // One tag byte plus the length prefix plus the sub-message's own CalculateSize, which
        // keeps this in step with WriteTo.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(AddFloating);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Receive_activity_reward_event other) {
      if (other == null) {
        return;
      }
      // A source OnlyId of 0 is treated as unset and does not clear this one.
      if (other.OnlyId != 0) {
        OnlyId = other.OnlyId;
      }
      if (other.addFloating_ != null) {
        // AddFloating is created when absent and then merged into, so fields set on this side and
        // not on the source are kept.
        if (addFloating_ == null) {
          AddFloating = new global::GameProto.Map_object_data();
        }
        AddFloating.MergeFrom(other.AddFloating);
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reads until ReadTag returns 0. A later tag 8 overwrites an earlier one, while a later tag
      // 26 merges into the existing AddFloating.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Any tag other than 8 or 26, including field 2, is read and kept so that WriteTo can
            // send it on.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            OnlyId = input.ReadUInt32();
            break;
          }
          case 26: {
            if (addFloating_ == null) {
              AddFloating = new global::GameProto.Map_object_data();
            }
            input.ReadMessage(AddFloating);
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
