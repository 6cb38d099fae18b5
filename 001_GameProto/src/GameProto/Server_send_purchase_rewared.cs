/*
 * Holds a status and two unsigned ids, ActivityId and PrudoctId, and reads and writes them in the
 * protobuf wire format. Every field has a default (Nil or 0) that counts as absent: WriteTo and
 * CalculateSize skip it, GetHashCode leaves it out, and MergeFrom(other) will not let it overwrite
 * a set value. Parsing reads tags until the end of input, so a message holding only defaults
 * encodes to zero bytes and parses back equal.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Server_send_purchase_rewared : pb::IMessage<Server_send_purchase_rewared> {
    /// <summary>
    /// The factory gives each parse a fresh default instance to fill.
    /// </summary>
    private static readonly pb::MessageParser<Server_send_purchase_rewared> _parser = new pb::MessageParser<Server_send_purchase_rewared>(() => new Server_send_purchase_rewared());
    /// <summary>
    /// Tags not listed in the parse switch are kept here and written back after the known fields.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Server_send_purchase_rewared> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // The descriptor is found by position in NetworkReflection's message list.
      get { return global::GameProto.NetworkReflection.Descriptor.MessageTypes[124]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Server_send_purchase_rewared() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Server_send_purchase_rewared(Server_send_purchase_rewared other) : this() {
      // All three fields are values, so only the unknown-field set needs a separate clone.
      status_ = other.status_;
      activityId_ = other.activityId_;
      prudoctId_ = other.prudoctId_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Server_send_purchase_rewared Clone() {
      return new Server_send_purchase_rewared(this);
    }

    /// <summary>Field number for the "status" field.</summary>
    public const int StatusFieldNumber = 1;
    /// <summary>
    /// Nil is the default, and a message whose status is Nil carries no status bytes.
    /// </summary>
    private global::GameProto.Game_common_status status_ = global::GameProto.Game_common_status.Nil;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Game_common_status Status {
      get { return status_; }
      set {
        status_ = value;
      }
    }

    /// <summary>Field number for the "activity_id" field.</summary>
    public const int ActivityIdFieldNumber = 2;
    private uint activityId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ActivityId {
      get { return activityId_; }
      set {
        activityId_ = value;
      }
    }

    /// <summary>Field number for the "prudoct_id" field.</summary>
    public const int PrudoctIdFieldNumber = 3;
    private uint prudoctId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint PrudoctId {
      get { return prudoctId_; }
      set {
        prudoctId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Server_send_purchase_rewared);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Server_send_purchase_rewared other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Fields are compared by value, and the unknown fields must also match.
      if (Status != other.Status) return false;
      if (ActivityId != other.ActivityId) return false;
      if (PrudoctId != other.PrudoctId) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Starting from 1, each non-default field XORs in its hash. With only ActivityId 5 set, the
      // result is 1 ^ 5 = 4, since a uint hashes to its own value.
      if (Status != global::GameProto.Game_common_status.Nil) hash ^= Status.GetHashCode();
      if (ActivityId != 0) hash ^= ActivityId.GetHashCode();
      if (PrudoctId != 0) hash ^= PrudoctId.GetHashCode();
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
      // Fields go out in field-number order: tag 8 (field 1, varint), then tag 16 (field 2), then
      // tag 24 (field 3).
      if (Status != global::GameProto.Game_common_status.Nil) {
        output.WriteRawTag(8);
        output.WriteEnum((int) Status);
      }
      if (ActivityId != 0) {
        output.WriteRawTag(16);
        output.WriteUInt32(ActivityId);
      }
      if (PrudoctId != 0) {
        output.WriteRawTag(24);
        output.WriteUInt32(PrudoctId);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Status != global::GameProto.Game_common_status.Nil) {
        // The tag of any field number below 16 fits in one byte, hence the fixed 1 added for each
        // field.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Status);
      }
      if (ActivityId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ActivityId);
      }
      if (PrudoctId != 0) {
        // Example: PrudoctId 127 fits in a 1-byte varint, giving 2, while 128 needs 2 bytes,
        // giving 3.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(PrudoctId);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Server_send_purchase_rewared other) {
      if (other == null) {
        return;
      }
      // Only non-default values in other are copied, so merging a fresh default instance changes
      // nothing.
      if (other.Status != global::GameProto.Game_common_status.Nil) {
        Status = other.Status;
      }
      if (other.ActivityId != 0) {
        ActivityId = other.ActivityId;
      }
      if (other.PrudoctId != 0) {
        PrudoctId = other.PrudoctId;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Stops when ReadTag returns 0 at the end of input.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            // Enum numbers without a name are cast and kept, not rejected.
            Status = (global::GameProto.Game_common_status) input.ReadEnum();
            break;
          }
          case 16: {
            // If a tag appears twice, the last value read is the one kept.
            ActivityId = input.ReadUInt32();
            break;
          }
          case 24: {
            PrudoctId = input.ReadUInt32();
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
