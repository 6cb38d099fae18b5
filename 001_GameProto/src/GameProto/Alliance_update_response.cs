/*
 * Pairs a Game_common_status result with an optional Alliance_base_data submessage and converts
 * both to and from the protobuf wire format. Status defaults to Game_common_status.Nil, which
 * counts as unset and is left out of writing, sizing, hashing and merging; BaseData uses null for
 * unset. WriteTo emits fields in number order: status, then base data, then any unknown fields.
 * CalculateSize counts exactly those bytes. Reading accepts fields in any order, and unrecognised
 * tags go to _unknownFields so they are written back unchanged.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Alliance_update_response : pb::IMessage<Alliance_update_response> {
    private static readonly pb::MessageParser<Alliance_update_response> _parser = new pb::MessageParser<Alliance_update_response>(() => new Alliance_update_response());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Alliance_update_response> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // The descriptor is found by its position in the Network reflection's message type list.
      get { return global::GameProto.NetworkReflection.Descriptor.MessageTypes[32]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Alliance_update_response() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Alliance_update_response(Alliance_update_response other) : this() {
      // The status is copied as a value. The submessage below is deep-cloned, so the two responses
      // never share it.
      status_ = other.status_;
      baseData_ = other.baseData_ != null ? other.baseData_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Alliance_update_response Clone() {
      return new Alliance_update_response(this);
    }

    /// <summary>Field number for the "status" field.</summary>
    public const int StatusFieldNumber = 1;
    /// <summary>
    /// The field starts at Nil, the same value the encoding code treats as absent, so a new
    /// response writes no status bytes.
    /// </summary>
    private global::GameProto.Game_common_status status_ = global::GameProto.Game_common_status.Nil;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Game_common_status Status {
      get { return status_; }
      set {
        status_ = value;
      }
    }

    /// <summary>Field number for the "base_data" field.</summary>
    public const int BaseDataFieldNumber = 2;
    private global::GameProto.Alliance_base_data baseData_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Alliance_base_data BaseData {
      get { return baseData_; }
      set {
        baseData_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Alliance_update_response);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Alliance_update_response other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // A response whose status was never set and one explicitly set to Nil compare equal, because
      // the stored value is the same.
      if (Status != other.Status) return false;
      if (!object.Equals(BaseData, other.BaseData)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // The hash skips Nil, matching how the encoding skips it.
      if (Status != global::GameProto.Game_common_status.Nil) hash ^= Status.GetHashCode();
      if (baseData_ != null) hash ^= BaseData.GetHashCode();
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
      if (Status != global::GameProto.Game_common_status.Nil) {
        // Tag 8 is field 1 as a varint, and the enum is written as its int value.
        output.WriteRawTag(8);
        output.WriteEnum((int) Status);
      }
      if (baseData_ != null) {
        // Tag 18 is field 2 with wire type 2 (length-delimited): 2 << 3 | 2 = 18.
        output.WriteRawTag(18);
        output.WriteMessage(BaseData);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Status != global::GameProto.Game_common_status.Nil) {
        // ComputeEnumSize sizes the int value as a varint, so a small non-negative status takes
        // one byte, while a negative value would take ten.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Status);
      }
      if (baseData_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(BaseData);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Alliance_update_response other) {
      if (other == null) {
        return;
      }
      // Only a non-Nil status overwrites, so merging a response that carries no status keeps the
      // current one.
      if (other.Status != global::GameProto.Game_common_status.Nil) {
        Status = other.Status;
      }
      // A present submessage is merged into this one's, which is first created empty if missing;
      // an absent one leaves this side untouched.
      if (other.baseData_ != null) {
        if (baseData_ == null) {
          BaseData = new global::GameProto.Alliance_base_data();
        }
        BaseData.MergeFrom(other.BaseData);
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
            // The int read from the stream is cast straight to the enum, so a number with no named
            // member is kept as that raw value.
            Status = (global::GameProto.Game_common_status) input.ReadEnum();
            break;
          }
          case 18: {
            // The submessage is created on its first occurrence, and later tag-18 records merge
            // into the same instance.
            if (baseData_ == null) {
              BaseData = new global::GameProto.Alliance_base_data();
            }
            input.ReadMessage(BaseData);
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
