/*
 * Pairs a signed count with a MATERIAL_TYPE and an AFFECT_MATERIAL_TYPE in one protobuf message.
 * Each field is left off the wire when it holds its default (Count 0, MaterialDefault or Null), so
 * after a round trip those defaults cannot be told apart from absence. Because Count is a signed
 * int32, negative amounts are allowed, and they are encoded as ten-byte varints. Unrecognised
 * fields read by the stream MergeFrom are kept and written after the three known ones.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Update_material : pb::IMessage<Update_material> {
    private static readonly pb::MessageParser<Update_material> _parser = new pb::MessageParser<Update_material>(() => new Update_material());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Update_material> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Position 91 in NetworkReflection's message list, which must match this message's place in
      // that descriptor.
      get { return global::GameProto.NetworkReflection.Descriptor.MessageTypes[91]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Update_material() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Update_material(Update_material other) : this() {
      // All three fields are value types and copy directly; only the unknown-field set is cloned.
      count_ = other.count_;
      dataType_ = other.dataType_;
      actType_ = other.actType_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Update_material Clone() {
      return new Update_material(this);
    }

    /// <summary>Field number for the "count" field.</summary>
    public const int CountFieldNumber = 1;
    private int count_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Count {
      get { return count_; }
      set {
        count_ = value;
      }
    }

    /// <summary>Field number for the "data_type" field.</summary>
    public const int DataTypeFieldNumber = 2;
    /// <summary>
    /// Starts at MaterialDefault, which the methods below treat as the unset value of DataType.
    /// </summary>
    private global::GameProto.MATERIAL_TYPE dataType_ = global::GameProto.MATERIAL_TYPE.MaterialDefault;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.MATERIAL_TYPE DataType {
      get { return dataType_; }
      set {
        dataType_ = value;
      }
    }

    /// <summary>Field number for the "act_type" field.</summary>
    public const int ActTypeFieldNumber = 3;
    /// <summary>
    /// Starts at Null, the value ActType is compared against to decide whether it is set.
    /// </summary>
    private global::GameProto.AFFECT_MATERIAL_TYPE actType_ = global::GameProto.AFFECT_MATERIAL_TYPE.Null;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.AFFECT_MATERIAL_TYPE ActType {
      get { return actType_; }
      set {
        actType_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Update_material);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Update_material other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Count != other.Count) return false;
      if (DataType != other.DataType) return false;
      if (ActType != other.ActType) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Fields at their defaults are left out, so an all-default message hashes to 1, just like an
      // empty one.
      if (Count != 0) hash ^= Count.GetHashCode();
      if (DataType != global::GameProto.MATERIAL_TYPE.MaterialDefault) hash ^= DataType.GetHashCode();
      if (ActType != global::GameProto.AFFECT_MATERIAL_TYPE.Null) hash ^= ActType.GetHashCode();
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
      if (Count != 0) {
        output.WriteRawTag(8);
        // WriteInt32 sign-extends negatives to 64 bits, so Count -1 takes ten bytes while Count 5
        // takes one.
        output.WriteInt32(Count);
      }
      if (DataType != global::GameProto.MATERIAL_TYPE.MaterialDefault) {
        // Tag 16 is field 2 as a varint, (2 << 3) | 0; tag 24 below is field 3 in the same way.
        output.WriteRawTag(16);
        output.WriteEnum((int) DataType);
      }
      if (ActType != global::GameProto.AFFECT_MATERIAL_TYPE.Null) {
        output.WriteRawTag(24);
        output.WriteEnum((int) ActType);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Count != 0) {
        // Matches WriteTo: Count 5 adds 1 + 1 = 2 bytes, and Count -1 adds 1 + 10 = 11.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Count);
      }
      if (DataType != global::GameProto.MATERIAL_TYPE.MaterialDefault) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) DataType);
      }
      if (ActType != global::GameProto.AFFECT_MATERIAL_TYPE.Null) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ActType);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Update_material other) {
      if (other == null) {
        return;
      }
      // Only a nonzero count overwrites, so merging a message whose Count is 0 keeps the current
      // Count; counts are never summed.
      if (other.Count != 0) {
        Count = other.Count;
      }
      if (other.DataType != global::GameProto.MATERIAL_TYPE.MaterialDefault) {
        DataType = other.DataType;
      }
      if (other.ActType != global::GameProto.AFFECT_MATERIAL_TYPE.Null) {
        ActType = other.ActType;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Tags not handled below are stored in _unknownFields instead of failing the parse. An
            // example is field 1 arriving with a length-prefixed wire type.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            // A repeated tag 8 overwrites, so the last Count in the input is the one kept.
            Count = input.ReadInt32();
            break;
          }
          case 16: {
            // Enum values are cast without checking, so numbers not declared in MATERIAL_TYPE pass
            // through unchanged.
            DataType = (global::GameProto.MATERIAL_TYPE) input.ReadEnum();
            break;
          }
          case 24: {
            ActType = (global::GameProto.AFFECT_MATERIAL_TYPE) input.ReadEnum();
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
