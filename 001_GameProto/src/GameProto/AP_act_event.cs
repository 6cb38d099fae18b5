/*
 * Defines the AP_act_event protobuf message, with field 1 "type" (enum AP_act_type) and field 2
 * "count" (uint32). Default values (Nil and 0) are neither written, hashed nor merged, so a field
 * set to its default looks the same as one never set. Fields with unknown tags are kept in
 * _unknownFields and written back out, which lets messages from a newer schema pass through
 * unchanged. The parser, clone, equality, sizing, writing and reading all follow the same
 * two-field layout and must be changed together.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class AP_act_event : pb::IMessage<AP_act_event> {
    /// <summary>
    /// Parser builds empty instances through this factory and then fills them with MergeFrom.
    /// </summary>
    private static readonly pb::MessageParser<AP_act_event> _parser = new pb::MessageParser<AP_act_event>(() => new AP_act_event());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<AP_act_event> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // The descriptor is entry 59 in the file's message list, so reordering messages in the
      // schema changes it.
      get { return global::GameProto.NetworkReflection.Descriptor.MessageTypes[59]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AP_act_event() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AP_act_event(AP_act_event other) : this() {
      type_ = other.type_;
      count_ = other.count_;
      // The unknown fields are cloned so that the copy and the original do not share them.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AP_act_event Clone() {
      return new AP_act_event(this);
    }

    /// <summary>Field number for the "type" field.</summary>
    public const int TypeFieldNumber = 1;
    private global::GameProto.AP_act_type type_ = global::GameProto.AP_act_type.Nil;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.AP_act_type Type {
      get { return type_; }
      set {
        type_ = value;
      }
    }

    /// <summary>Field number for the "count" field.</summary>
    public const int CountFieldNumber = 2;
    private uint count_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Count {
      get { return count_; }
      set {
        count_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as AP_act_event);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(AP_act_event other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Type != other.Type) return false;
      if (Count != other.Count) return false;
      // Equality is by value, and unknown fields count toward it.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Default-valued fields are left out of the hash, in line with their being left out of the
      // wire format.
      if (Type != global::GameProto.AP_act_type.Nil) hash ^= Type.GetHashCode();
      if (Count != 0) hash ^= Count.GetHashCode();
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
      if (Type != global::GameProto.AP_act_type.Nil) {
        // Tag 8 is (field 1 << 3) | wire type 0 (varint); tag 16 below is (2 << 3) | 0.
        output.WriteRawTag(8);
        output.WriteEnum((int) Type);
      }
      if (Count != 0) {
        output.WriteRawTag(16);
        output.WriteUInt32(Count);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Type != global::GameProto.AP_act_type.Nil) {
        // Each field costs one tag byte plus its varint: a Count of 300 takes 1 + 2 = 3 bytes, and
        // a Count of 5 takes 1 + 1 = 2.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Type);
      }
      if (Count != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Count);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(AP_act_event other) {
      if (other == null) {
        return;
      }
      // Only non-default values are copied, so a Count of 0 in other cannot clear this message's
      // Count.
      if (other.Type != global::GameProto.AP_act_type.Nil) {
        Type = other.Type;
      }
      if (other.Count != 0) {
        Count = other.Count;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unrecognised tags are kept instead of dropped, so they survive a read and a rewrite.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            // The raw number is cast even if AP_act_type defines no member for it.
            Type = (global::GameProto.AP_act_type) input.ReadEnum();
            break;
          }
          case 16: {
            Count = input.ReadUInt32();
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
