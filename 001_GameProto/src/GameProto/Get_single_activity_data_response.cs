/*
 * Pairs an optional nested Activity_base_data, under field 1, with a Game_common_status enum,
 * under field 2, in one protobuf message. Data is null when absent and Status defaults to Nil, and
 * in those states each is left out of the output. WriteTo and CalculateSize test the same
 * conditions, so the size they report agrees with the bytes written. Both merge paths, from
 * another instance or from a stream, merge into an existing Data instead of replacing it, creating
 * an empty one first when Data is null.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Get_single_activity_data_response : pb::IMessage<Get_single_activity_data_response> {
    private static readonly pb::MessageParser<Get_single_activity_data_response> _parser = new pb::MessageParser<Get_single_activity_data_response>(() => new Get_single_activity_data_response());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Get_single_activity_data_response> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // The descriptor is taken by position from the Network schema's message list.
      get { return global::GameProto.NetworkReflection.Descriptor.MessageTypes[113]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Get_single_activity_data_response() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Get_single_activity_data_response(Get_single_activity_data_response other) : this() {
      // The nested message is cloned, so the copy and the original never share a Data instance.
      data_ = other.data_ != null ? other.data_.Clone() : null;
      status_ = other.status_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Get_single_activity_data_response Clone() {
      return new Get_single_activity_data_response(this);
    }

    /// <summary>Field number for the "data" field.</summary>
    public const int DataFieldNumber = 1;
    private global::GameProto.Activity_base_data data_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Activity_base_data Data {
      get { return data_; }
      set {
        // No null check and no copy: null clears the field, and a non-null value is shared with
        // the caller.
        data_ = value;
      }
    }

    /// <summary>Field number for the "status" field.</summary>
    public const int StatusFieldNumber = 2;
    /// <summary>
    /// Nil is the default and is never written, so a response read from bytes without a status
    /// field reports Nil.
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
      return Equals(other as Get_single_activity_data_response);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Get_single_activity_data_response other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals treats two nulls as equal and otherwise uses Activity_base_data's own
      // equality.
      if (!object.Equals(Data, other.Data)) return false;
      if (Status != other.Status) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (data_ != null) hash ^= Data.GetHashCode();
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
      if (data_ != null) {
        // Tag 10 is field 1 with length-delimited wire type 2; WriteMessage writes the nested
        // length before the nested bytes.
        output.WriteRawTag(10);
        output.WriteMessage(Data);
      }
      if (Status != global::GameProto.Game_common_status.Nil) {
        output.WriteRawTag(16);
        // Tag 16 is field 2 with varint wire type, and the enum is written as its integer value.
        output.WriteEnum((int) Status);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (data_ != null) {
        // One tag byte is added to ComputeMessageSize, which covers the nested body and its length
        // prefix.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Data);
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
    public void MergeFrom(Get_single_activity_data_response other) {
      if (other == null) {
        return;
      }
      if (other.data_ != null) {
        if (data_ == null) {
          Data = new global::GameProto.Activity_base_data();
        }
        // Fields of other.Data are merged into the existing Data, so values set here and absent
        // there survive.
        Data.MergeFrom(other.Data);
      }
      // A Nil status in other counts as unset and leaves this Status unchanged.
      if (other.Status != global::GameProto.Game_common_status.Nil) {
        Status = other.Status;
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
          case 10: {
            // A second field-1 entry on the wire merges into the Data already read instead of
            // replacing it.
            if (data_ == null) {
              Data = new global::GameProto.Activity_base_data();
            }
            input.ReadMessage(Data);
            break;
          }
          case 16: {
            // The cast does not check the range, so an integer that matches no named member is
            // stored as it is.
            Status = (global::GameProto.Game_common_status) input.ReadEnum();
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
