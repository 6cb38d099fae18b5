/*
 * Carries a level number, a data type and an unsigned amount to add, and moves them to and from
 * the protobuf wire format. The three fields use tags 8, 16 and 24 in field-number order. WriteTo,
 * CalculateSize and MergeFrom(CodedInputStream) all follow that order and skip or keep the same
 * fields, so the computed size matches what is written. Zero and Nil are treated as not set: they
 * are not written or hashed, and MergeFrom(other) never copies them over a value already set.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Level_add_data_event : pb::IMessage<Level_add_data_event> {
    /// <summary>
    /// Shared parser whose factory supplies the empty event that parsing fills.
    /// </summary>
    private static readonly pb::MessageParser<Level_add_data_event> _parser = new pb::MessageParser<Level_add_data_event>(() => new Level_add_data_event());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Level_add_data_event> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Position 66 in the network descriptor's message list must correspond to this message.
      get { return global::GameProto.NetworkReflection.Descriptor.MessageTypes[66]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Level_add_data_event() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Level_add_data_event(Level_add_data_event other) : this() {
      // All three fields are copied by value, so the copy shares nothing with other; only the
      // unknown fields need their own clone.
      level_ = other.level_;
      type_ = other.type_;
      addValue_ = other.addValue_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Level_add_data_event Clone() {
      return new Level_add_data_event(this);
    }

    /// <summary>Field number for the "level" field.</summary>
    public const int LevelFieldNumber = 1;
    private uint level_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Level {
      get { return level_; }
      set {
        level_ = value;
      }
    }

    /// <summary>Field number for the "type" field.</summary>
    public const int TypeFieldNumber = 2;
    private global::GameProto.DATA_TYPE type_ = global::GameProto.DATA_TYPE.Nil;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.DATA_TYPE Type {
      get { return type_; }
      set {
        type_ = value;
      }
    }

    /// <summary>Field number for the "add_value" field.</summary>
    public const int AddValueFieldNumber = 3;
    private uint addValue_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint AddValue {
      get { return addValue_; }
      set {
        addValue_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // An argument of another type, or null, ends up false.
      return Equals(other as Level_add_data_event);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Level_add_data_event other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Level != other.Level) return false;
      if (Type != other.Type) return false;
      if (AddValue != other.AddValue) return false;
      // Unknown fields take part in equality, so two events with equal known fields but different
      // unread extras are unequal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Starting from 1 and XOR-ing in only non-default fields leaves the hash of an empty event
      // at 1.
      if (Level != 0) hash ^= Level.GetHashCode();
      if (Type != global::GameProto.DATA_TYPE.Nil) hash ^= Type.GetHashCode();
      if (AddValue != 0) hash ^= AddValue.GetHashCode();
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
      if (Level != 0) {
        // Tag 8 is (1 << 3) | 0, field 1 as a varint.
        output.WriteRawTag(8);
        output.WriteUInt32(Level);
      }
      if (Type != global::GameProto.DATA_TYPE.Nil) {
        output.WriteRawTag(16);
        // The enum goes out as its int value; tag 16 is (2 << 3) | 0.
        output.WriteEnum((int) Type);
      }
      if (AddValue != 0) {
        // Tag 24 is (3 << 3) | 0, field 3 as a varint.
        output.WriteRawTag(24);
        output.WriteUInt32(AddValue);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Level != 0) {
        // A Level of 5 costs 1 tag byte plus 1 varint byte, 2 in all; values of 128 and up need a
        // second varint byte.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Level);
      }
      if (Type != global::GameProto.DATA_TYPE.Nil) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Type);
      }
      if (AddValue != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(AddValue);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Level_add_data_event other) {
      if (other == null) {
        return;
      }
      if (other.Level != 0) {
        Level = other.Level;
      }
      if (other.Type != global::GameProto.DATA_TYPE.Nil) {
        Type = other.Type;
      }
      // An AddValue of 0 in other cannot be merged in, so the current AddValue stays.
      if (other.AddValue != 0) {
        AddValue = other.AddValue;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Fields may arrive in any order; each tag is handled as it comes until ReadTag returns 0.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unrecognised tags are kept and written back after the known fields by WriteTo.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            Level = input.ReadUInt32();
            break;
          }
          case 16: {
            // The cast keeps enum numbers that DATA_TYPE does not declare.
            Type = (global::GameProto.DATA_TYPE) input.ReadEnum();
            break;
          }
          case 24: {
            // If tag 24 appears more than once, the last value read is the one kept.
            AddValue = input.ReadUInt32();
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
