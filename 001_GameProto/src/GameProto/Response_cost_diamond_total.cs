/*
 * Carries a uint Total and a Game_common_status Status, and converts them to and from the protobuf
 * wire format. Defaults are 0 for Total and Nil for Status; a field at its default is not written,
 * hashed or merged. Parser feeds MergeFrom(CodedInputStream) to read a message. CalculateSize and
 * WriteTo agree on which fields are present so the predicted length matches the bytes written.
 * Unknown fields are held in _unknownFields and written back after the known ones.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Response_cost_diamond_total : pb::IMessage<Response_cost_diamond_total> {
    private static readonly pb::MessageParser<Response_cost_diamond_total> _parser = new pb::MessageParser<Response_cost_diamond_total>(() => new Response_cost_diamond_total());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Response_cost_diamond_total> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::GameProto.NetworkReflection.Descriptor.MessageTypes[134]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Response_cost_diamond_total() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Response_cost_diamond_total(Response_cost_diamond_total other) : this() {
      // Both fields are plain values, so the copy shares nothing with the source apart from what
      // UnknownFieldSet.Clone returns.
      total_ = other.total_;
      status_ = other.status_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Response_cost_diamond_total Clone() {
      return new Response_cost_diamond_total(this);
    }

    /// <summary>Field number for the "total" field.</summary>
    public const int TotalFieldNumber = 1;
    private uint total_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Total {
      get { return total_; }
      set {
        total_ = value;
      }
    }

    /// <summary>Field number for the "status" field.</summary>
    public const int StatusFieldNumber = 2;
    /// <summary>
    /// Nil is both the starting value and the value treated as "not sent", so a reader cannot tell
    /// an explicit Nil from a missing field.
    /// </summary>
    private global::GameProto.Game_common_status status_ = global::GameProto.Game_common_status.Nil;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Game_common_status Status {
      get { return status_; }
      set {
        status_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Response_cost_diamond_total);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Response_cost_diamond_total other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Total and Status are compared before unknown fields, so messages that differ in a known
      // field return false without looking at the unknowns.
      if (Total != other.Total) return false;
      if (Status != other.Status) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (Total != 0) hash ^= Total.GetHashCode();
      // Status adds to the hash only when it is not Nil, matching the rule WriteTo uses.
      if (Status != global::GameProto.Game_common_status.Nil) hash ^= Status.GetHashCode();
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
      if (Total != 0) {
        // Tag 8 is field 1 with wire type 0: (1 << 3) | 0 = 8.
        output.WriteRawTag(8);
        output.WriteUInt32(Total);
      }
      if (Status != global::GameProto.Game_common_status.Nil) {
        // Tag 16 is field 2 with wire type 0: (2 << 3) | 0 = 16. The status travels as its int
        // value.
        output.WriteRawTag(16);
        output.WriteEnum((int) Status);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Total != 0) {
        // The varint size of Total grows with its magnitude. For example, 100 fits in 1 byte and
        // 1000 needs 2, so this adds 2 or 3 bytes with the tag.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Total);
      }
      if (Status != global::GameProto.Game_common_status.Nil) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Status);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Response_cost_diamond_total other) {
      if (other == null) {
        return;
      }
      // A source Total of 0 is indistinguishable from "not set" and so cannot clear a non-zero
      // Total here. The same applies to a Status of Nil.
      if (other.Total != 0) {
        Total = other.Total;
      }
      if (other.Status != global::GameProto.Game_common_status.Nil) {
        Status = other.Status;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // The loop ends only when ReadTag returns 0 at the end of input. Fields may arrive in any
      // order, and a later value of the same field overwrites an earlier one.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            Total = input.ReadUInt32();
            break;
          }
          case 16: {
            // The int is cast to the enum without checking it against the named members, so an
            // unlisted number is kept as is.
            Status = (global::GameProto.Game_common_status) input.ReadEnum();
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
