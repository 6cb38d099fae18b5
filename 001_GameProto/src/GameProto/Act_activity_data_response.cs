/*
 * Represents a response carrying an ACTIVITY_RESPONSE_TYPE code and an optional nested
 * Activity_base_data message, with the protobuf logic to copy, compare, size, write and parse it.
 * The type field counts as unset when it equals ReceiveActivityResponseNull, and the data field
 * counts as unset when it is null. WriteTo, CalculateSize, GetHashCode and MergeFrom all skip
 * unset fields. The nested message is merged into rather than replaced, both when merging from
 * another instance and when reading a stream, so an existing Data object is updated in place.
 * Unrecognised tags are kept in _unknownFields and written after the known fields.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Act_activity_data_response : pb::IMessage<Act_activity_data_response> {
    private static readonly pb::MessageParser<Act_activity_data_response> _parser = new pb::MessageParser<Act_activity_data_response>(() => new Act_activity_data_response());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Act_activity_data_response> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Looked up by position in NetworkReflection's message list, so the index must match this
      // message's place there.
      get { return global::GameProto.NetworkReflection.Descriptor.MessageTypes[118]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Act_activity_data_response() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Act_activity_data_response(Act_activity_data_response other) : this() {
      type_ = other.type_;
      // Calls Clone on the nested message instead of sharing the reference, so the copy and other
      // do not hold the same Data object.
      data_ = other.data_ != null ? other.data_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Act_activity_data_response Clone() {
      return new Act_activity_data_response(this);
    }

    /// <summary>Field number for the "type" field.</summary>
    public const int TypeFieldNumber = 1;
    private global::GameProto.ACTIVITY_RESPONSE_TYPE type_ = global::GameProto.ACTIVITY_RESPONSE_TYPE.ReceiveActivityResponseNull;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.ACTIVITY_RESPONSE_TYPE Type {
      get { return type_; }
      set {
        type_ = value;
      }
    }

    /// <summary>Field number for the "data" field.</summary>
    public const int DataFieldNumber = 2;
    private global::GameProto.Activity_base_data data_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Activity_base_data Data {
      get { return data_; }
      set {
        // Assigning null makes the field absent: it will not be written, hashed or merged.
        data_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Act_activity_data_response);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Act_activity_data_response other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Type != other.Type) return false;
      // object.Equals returns true when both Data values are null and otherwise defers to the
      // nested message's Equals.
      if (!object.Equals(Data, other.Data)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (Type != global::GameProto.ACTIVITY_RESPONSE_TYPE.ReceiveActivityResponseNull) hash ^= Type.GetHashCode();
      if (data_ != null) hash ^= Data.GetHashCode();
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
      if (Type != global::GameProto.ACTIVITY_RESPONSE_TYPE.ReceiveActivityResponseNull) {
        output.WriteRawTag(8);
        // Enums go on the wire as their int value; tag 8 is field 1 as a varint.
        output.WriteEnum((int) Type);
      }
      if (data_ != null) {
        // Tag 18 is field 2 with the length-delimited wire type (2 << 3 | 2), and WriteMessage
        // puts the nested message's length before its bytes.
        output.WriteRawTag(18);
        output.WriteMessage(Data);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Type != global::GameProto.ACTIVITY_RESPONSE_TYPE.ReceiveActivityResponseNull) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Type);
      }
      if (data_ != null) {
        // ComputeMessageSize counts the nested message's length prefix and body, and the extra 1
        // is the tag byte.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Data);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Act_activity_data_response other) {
      if (other == null) {
        return;
      }
      if (other.Type != global::GameProto.ACTIVITY_RESPONSE_TYPE.ReceiveActivityResponseNull) {
        Type = other.Type;
      }
      // When both sides hold Data, the fields of other.Data are merged into this Data instead of
      // replacing it. This instance's nested values survive unless other sets them to something
      // non-default.
      if (other.data_ != null) {
        if (data_ == null) {
          Data = new global::GameProto.Activity_base_data();
        }
        Data.MergeFrom(other.Data);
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
            // The cast keeps any integer read, so a number with no named ACTIVITY_RESPONSE_TYPE
            // member is still stored and written back as the same number.
            Type = (global::GameProto.ACTIVITY_RESPONSE_TYPE) input.ReadEnum();
            break;
          }
          case 18: {
            // A second tag 18 in the stream merges into the Data already read rather than starting
            // a fresh one.
            if (data_ == null) {
              Data = new global::GameProto.Activity_base_data();
            }
            input.ReadMessage(Data);
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
