/*
 * Holds three scalar values and converts them to and from the Protocol Buffers binary format: a
 * Black_tech_type enum (field 1), an unsigned 64-bit count (field 2) and an unsigned 32-bit level
 * (field 3). Each field counts as unset at its default, Black_tech_type.Nil or 0. Every method
 * that writes, sizes, hashes or merges skips unset fields through the same checks. Fields are
 * emitted in field-number order. Reading accepts them in any order and stores any tag it does not
 * recognise in _unknownFields.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Black_tech_data : pb::IMessage<Black_tech_data> {
    private static readonly pb::MessageParser<Black_tech_data> _parser = new pb::MessageParser<Black_tech_data>(() => new Black_tech_data());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Black_tech_data> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 21 in GameDataReflection's message list.
      get { return global::GameProto.GameDataReflection.Descriptor.MessageTypes[21]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Black_tech_data() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Black_tech_data(Black_tech_data other) : this() {
      // All three fields are value types, so the copy is independent after plain assignment.
      type_ = other.type_;
      count_ = other.count_;
      level_ = other.level_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Black_tech_data Clone() {
      return new Black_tech_data(this);
    }

    /// <summary>Field number for the "type" field.</summary>
    public const int TypeFieldNumber = 1;
    /// <summary>
    /// Defaults to Nil, the value treated as absent throughout.
    /// </summary>
    private global::GameProto.Black_tech_type type_ = global::GameProto.Black_tech_type.Nil;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Black_tech_type Type {
      get { return type_; }
      set {
        type_ = value;
      }
    }

    /// <summary>Field number for the "count" field.</summary>
    public const int CountFieldNumber = 2;
    /// <summary>
    /// Unlike Level, this is 64-bit, so counts above uint.MaxValue can be held; such values take
    /// more varint bytes on the wire.
    /// </summary>
    private ulong count_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ulong Count {
      get { return count_; }
      set {
        count_ = value;
      }
    }

    /// <summary>Field number for the "level" field.</summary>
    public const int LevelFieldNumber = 3;
    private uint level_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Level {
      get { return level_; }
      set {
        level_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Black_tech_data);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Black_tech_data other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares every field, including zero ones, so the result does not depend on which fields
      // were actually present in the input.
      if (Type != other.Type) return false;
      if (Count != other.Count) return false;
      if (Level != other.Level) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Default fields are left out of the hash, so an all-default instance with no unknown fields
      // hashes to 1.
      if (Type != global::GameProto.Black_tech_type.Nil) hash ^= Type.GetHashCode();
      if (Count != 0UL) hash ^= Count.GetHashCode();
      if (Level != 0) hash ^= Level.GetHashCode();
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
      if (Type != global::GameProto.Black_tech_type.Nil) {
        output.WriteRawTag(8);
        // Tag 8 = field 1 << 3 | 0; the enum is written as its integer in varint form.
        output.WriteEnum((int) Type);
      }
      if (Count != 0UL) {
        output.WriteRawTag(16);
        // Tag 16 = field 2 << 3 | 0.
        output.WriteUInt64(Count);
      }
      if (Level != 0) {
        output.WriteRawTag(24);
        // Tag 24 = field 3 << 3 | 0.
        output.WriteUInt32(Level);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Type != global::GameProto.Black_tech_type.Nil) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Type);
      }
      if (Count != 0UL) {
        // A count of 1000 needs two varint bytes, so with its tag byte it adds 3 to the size.
        size += 1 + pb::CodedOutputStream.ComputeUInt64Size(Count);
      }
      if (Level != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Level);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Black_tech_data other) {
      if (other == null) {
        return;
      }
      if (other.Type != global::GameProto.Black_tech_type.Nil) {
        Type = other.Type;
      }
      // Only non-default values copy over: merging {Nil, 0, 4} into {type t, 10, 2} gives {type t,
      // 10, 4}.
      if (other.Count != 0UL) {
        Count = other.Count;
      }
      if (other.Level != 0) {
        Level = other.Level;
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
            // An enum number with no Black_tech_type name is still cast and stored as that number.
            Type = (global::GameProto.Black_tech_type) input.ReadEnum();
            break;
          }
          case 16: {
            Count = input.ReadUInt64();
            break;
          }
          case 24: {
            // If the same tag appears twice in the input, the later value overwrites the earlier
            // one.
            Level = input.ReadUInt32();
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
