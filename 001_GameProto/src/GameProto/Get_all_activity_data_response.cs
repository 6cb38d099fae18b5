/*
 * Serializes and parses a protobuf message that carries a list of Activity_base_data entries as
 * field 1 and a Game_common_status as field 2. WriteTo, CalculateSize and the stream MergeFrom all
 * use the same wire tags: 10 for the list and 16 for the status. A change to one of those tags has
 * to be made in all three places. A status of Nil counts as unset, so it is never written, hashed
 * or merged over another value. Fields the parser does not recognize are kept in _unknownFields
 * and written back out unchanged.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Get_all_activity_data_response : pb::IMessage<Get_all_activity_data_response> {
    /// <summary>
    /// Shared parser whose factory builds an empty message; parsing then fills it through
    /// MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<Get_all_activity_data_response> _parser = new pb::MessageParser<Get_all_activity_data_response>(() => new Get_all_activity_data_response());
    /// <summary>
    /// Stays null until a field with an unrecognized tag is read or merged in, and every method
    /// checks for null before using it.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Get_all_activity_data_response> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Looks up the descriptor by its position in the NetworkReflection message list, so the
      // index has to match that list's order.
      get { return global::GameProto.NetworkReflection.Descriptor.MessageTypes[115]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Get_all_activity_data_response() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Get_all_activity_data_response(Get_all_activity_data_response other) : this() {
      // The list is cloned rather than shared, so later edits to the copy do not reach the
      // original.
      data_ = other.data_.Clone();
      status_ = other.status_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Get_all_activity_data_response Clone() {
      return new Get_all_activity_data_response(this);
    }

    /// <summary>Field number for the "data" field.</summary>
    public const int DataFieldNumber = 1;
    /// <summary>
    /// Tag 10 is field 1 with wire type 2 (length-delimited), computed as (1 &lt;&lt; 3) | 2; every
    /// list element is written and read under this tag.
    /// </summary>
    private static readonly pb::FieldCodec<global::GameProto.Activity_base_data> _repeated_data_codec
        = pb::FieldCodec.ForMessage(10, global::GameProto.Activity_base_data.Parser);
    private readonly pbc::RepeatedField<global::GameProto.Activity_base_data> data_ = new pbc::RepeatedField<global::GameProto.Activity_base_data>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::GameProto.Activity_base_data> Data {
      get { return data_; }
    }

    /// <summary>Field number for the "status" field.</summary>
    public const int StatusFieldNumber = 2;
    /// <summary>
    /// Nil is the proto3 default, so it has to be the value that WriteTo and CalculateSize skip.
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
      return Equals(other as Get_all_activity_data_response);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Get_all_activity_data_response other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Lists compare by count and by each element in order, so the same entries in a different
      // order are not equal.
      if(!data_.Equals(other.data_)) return false;
      if (Status != other.Status) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      hash ^= data_.GetHashCode();
      // Skipping Nil keeps the hash consistent with a message whose status was never set.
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
      // The list is written first to follow field-number order; an empty list writes no bytes at
      // all.
      data_.WriteTo(output, _repeated_data_codec);
      if (Status != global::GameProto.Game_common_status.Nil) {
        // Tag 16 is field 2 as a varint, computed as (2 << 3) | 0.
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
      size += data_.CalculateSize(_repeated_data_codec);
      if (Status != global::GameProto.Game_common_status.Nil) {
        // The 1 is the single tag byte, which is enough because field numbers up to 15 fit in one
        // byte. For example, a status of 3 takes 1 + 1 = 2 bytes.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Status);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Get_all_activity_data_response other) {
      if (other == null) {
        return;
      }
      // Appends rather than replaces, so merging the same message twice leaves every entry in the
      // list twice.
      data_.Add(other.data_);
      if (other.Status != global::GameProto.Game_common_status.Nil) {
        Status = other.Status;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or of the current length limit, and that ends
      // the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unrecognized tags are stored instead of dropped, so re-serializing keeps them.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            // Each occurrence of tag 10 adds one element, so repeated tags keep building up the
            // list.
            data_.AddEntriesFrom(input, _repeated_data_codec);
            break;
          }
          case 16: {
            Status = (global::GameProto.Game_common_status) input.ReadEnum();
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
