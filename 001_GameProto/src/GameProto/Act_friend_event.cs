/*
 * Represents a friend-related request with an Act_friend_type action, a target user id and a
 * delete_all_apply flag, plus the protobuf methods to copy, compare, size, serialise and parse it.
 * Each field is treated as unset at its default: Type at Nil, DstUserId at 0 and DeleteAllApply at
 * false. Unset fields are left out of the output, the hash and MergeFrom. Parsing reads tags 8, 16
 * and 24 for fields 1 to 3, and anything else goes into _unknownFields so it survives
 * re-serialising.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Act_friend_event : pb::IMessage<Act_friend_event> {
    private static readonly pb::MessageParser<Act_friend_event> _parser = new pb::MessageParser<Act_friend_event>(() => new Act_friend_event());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Act_friend_event> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // An index into NetworkReflection's message list, which must track this message's position
      // there.
      get { return global::GameProto.NetworkReflection.Descriptor.MessageTypes[6]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Act_friend_event() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Act_friend_event(Act_friend_event other) : this() {
      // Every known field is an enum, uint or bool, so plain assignment copies the value and the
      // new message shares no field state with other.
      type_ = other.type_;
      dstUserId_ = other.dstUserId_;
      deleteAllApply_ = other.deleteAllApply_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Act_friend_event Clone() {
      return new Act_friend_event(this);
    }

    /// <summary>Field number for the "type" field.</summary>
    public const int TypeFieldNumber = 1;
    private global::GameProto.Act_friend_type type_ = global::GameProto.Act_friend_type.Nil;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Act_friend_type Type {
      get { return type_; }
      set {
        type_ = value;
      }
    }

    /// <summary>Field number for the "dst_user_id" field.</summary>
    public const int DstUserIdFieldNumber = 2;
    private uint dstUserId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint DstUserId {
      get { return dstUserId_; }
      set {
        dstUserId_ = value;
      }
    }

    /// <summary>Field number for the "delete_all_apply" field.</summary>
    public const int DeleteAllApplyFieldNumber = 3;
    private bool deleteAllApply_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool DeleteAllApply {
      get { return deleteAllApply_; }
      set {
        deleteAllApply_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Act_friend_event);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Act_friend_event other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Type != other.Type) return false;
      if (DstUserId != other.DstUserId) return false;
      if (DeleteAllApply != other.DeleteAllApply) return false;
      // Unknown fields count toward equality, so two messages with the same known fields but
      // different unrecognised data are not equal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (Type != global::GameProto.Act_friend_type.Nil) hash ^= Type.GetHashCode();
      if (DstUserId != 0) hash ^= DstUserId.GetHashCode();
      // Only a true flag contributes, and bool's hash for true is 1. With every other field at its
      // default, the result is 1 ^ 1 = 0.
      if (DeleteAllApply != false) hash ^= DeleteAllApply.GetHashCode();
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
      if (Type != global::GameProto.Act_friend_type.Nil) {
        output.WriteRawTag(8);
        output.WriteEnum((int) Type);
      }
      if (DstUserId != 0) {
        output.WriteRawTag(16);
        output.WriteUInt32(DstUserId);
      }
      if (DeleteAllApply != false) {
        // Tag 24 is field 3 as a varint (3 << 3 | 0), and true goes out as the single byte 1.
        output.WriteRawTag(24);
        output.WriteBool(DeleteAllApply);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Type != global::GameProto.Act_friend_type.Nil) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Type);
      }
      if (DstUserId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(DstUserId);
      }
      if (DeleteAllApply != false) {
        // A bool always takes one varint byte, so the size is fixed: one tag byte plus one value
        // byte.
        size += 1 + 1;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Act_friend_event other) {
      if (other == null) {
        return;
      }
      // A merge copies only non-default values, so it can turn DeleteAllApply on but never turn it
      // off.
      if (other.Type != global::GameProto.Act_friend_type.Nil) {
        Type = other.Type;
      }
      if (other.DstUserId != 0) {
        DstUserId = other.DstUserId;
      }
      if (other.DeleteAllApply != false) {
        DeleteAllApply = other.DeleteAllApply;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Repeated tags overwrite, so the last value read for a field is the one kept.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            // The cast accepts any integer, including ones with no named Act_friend_type member.
            Type = (global::GameProto.Act_friend_type) input.ReadEnum();
            break;
          }
          case 16: {
            DstUserId = input.ReadUInt32();
            break;
          }
          case 24: {
            DeleteAllApply = input.ReadBool();
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
