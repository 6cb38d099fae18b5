/*
 * Serializes and parses a protobuf message with a single uint32 field, DstUserId, as field 1 under
 * wire tag 8. A value of 0 counts as unset: it is not written, does not change the hash and does
 * not overwrite a value during a merge. Any other tags in the input are kept in _unknownFields, so
 * they survive a round trip.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Get_more_info_event : pb::IMessage<Get_more_info_event> {
    private static readonly pb::MessageParser<Get_more_info_event> _parser = new pb::MessageParser<Get_more_info_event>(() => new Get_more_info_event());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Get_more_info_event> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // The index selects this message by its position in NetworkReflection's message list.
      get { return global::GameProto.NetworkReflection.Descriptor.MessageTypes[18]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Get_more_info_event() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Get_more_info_event(Get_more_info_event other) : this() {
      // Copies the only field and clones the unknown fields, so the copy can be changed on its
      // own.
      dstUserId_ = other.dstUserId_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Get_more_info_event Clone() {
      return new Get_more_info_event(this);
    }

    /// <summary>Field number for the "dst_user_id" field.</summary>
    public const int DstUserIdFieldNumber = 1;
    /// <summary>
    /// A value of 0 is indistinguishable from an unset field once serialized.
    /// </summary>
    private uint dstUserId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint DstUserId {
      get { return dstUserId_; }
      set {
        dstUserId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Get_more_info_event);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Get_more_info_event other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Unknown fields count toward equality, so two messages with the same DstUserId can still be
      // unequal.
      if (DstUserId != other.DstUserId) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Starting from 1 and skipping a zero id gives an empty message the hash 1 when it has no
      // unknown fields.
      if (DstUserId != 0) hash ^= DstUserId.GetHashCode();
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
      if (DstUserId != 0) {
        // Tag 8 is field 1 as a varint, computed as (1 << 3) | 0.
        output.WriteRawTag(8);
        output.WriteUInt32(DstUserId);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (DstUserId != 0) {
        // For example, an id of 100000 needs three 7-bit groups, so it costs 1 + 3 = 4 bytes.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(DstUserId);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Get_more_info_event other) {
      if (other == null) {
        return;
      }
      // Only a non-zero id replaces the current one; merging a message with id 0 leaves the
      // current id in place.
      if (other.DstUserId != 0) {
        DstUserId = other.DstUserId;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Stores tags it does not recognize instead of dropping them.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            // If tag 8 appears more than once, the last value read wins.
            DstUserId = input.ReadUInt32();
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
