/*
 * Represents one monster's outcome as a two-field message: a type id and a bool named sur_flag. As
 * in the other records, default values are omitted when written, equality and hashing cover both
 * fields plus unknown fields, and parsing keeps unrecognised tags. WriteTo, CalculateSize and the
 * parse loop share one fixed tag list and must change together.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Plunder_monster_result : pb::IMessage<Plunder_monster_result> {
    /// <summary>
    /// Shared parser whose factory produces an empty result, which MergeFrom then fills.
    /// </summary>
    private static readonly pb::MessageParser<Plunder_monster_result> _parser = new pb::MessageParser<Plunder_monster_result>(() => new Plunder_monster_result());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Plunder_monster_result> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Found by position in the NetworkReflection message list, so the index must match this
      // message's place in that schema.
      get { return global::GameProto.NetworkReflection.Descriptor.MessageTypes[80]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Plunder_monster_result() {
      OnConstruction();
    }

    partial void OnConstruction();

    /// <summary>
    /// Both fields are value types and are copied directly. Only the unknown fields need cloning.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Plunder_monster_result(Plunder_monster_result other) : this() {
      typeId_ = other.typeId_;
      surFlag_ = other.surFlag_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Plunder_monster_result Clone() {
      return new Plunder_monster_result(this);
    }

    /// <summary>Field number for the "type_id" field.</summary>
    public const int TypeIdFieldNumber = 1;
    /// <summary>
    /// Zero counts as unset: it is not written, not hashed and not merged.
    /// </summary>
    private uint typeId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint TypeId {
      get { return typeId_; }
      set {
        typeId_ = value;
      }
    }

    /// <summary>Field number for the "sur_flag" field.</summary>
    public const int SurFlagFieldNumber = 2;
    private bool surFlag_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool SurFlag {
      get { return surFlag_; }
      set {
        surFlag_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Plunder_monster_result);
    }

    /// <summary>
    /// Null never equals an instance. Otherwise both fields and the unknown fields must match.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Plunder_monster_result other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (TypeId != other.TypeId) return false;
      if (SurFlag != other.SurFlag) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Starts at 1 and XORs in only non-default fields. Example: TypeId 0 with SurFlag false
      // hashes to 1, unless unknown fields are present.
      if (TypeId != 0) hash ^= TypeId.GetHashCode();
      if (SurFlag != false) hash ^= SurFlag.GetHashCode();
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
      // Tag 8 is field 1 as a varint (1<<3|0). Skipped when TypeId is 0.
      if (TypeId != 0) {
        output.WriteRawTag(8);
        output.WriteUInt32(TypeId);
      }
      if (SurFlag != false) {
        // Tag 16 is field 2 as a varint (2<<3|0). Written only when SurFlag is true.
        output.WriteRawTag(16);
        output.WriteBool(SurFlag);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Mirrors WriteTo: one tag byte plus the varint size for TypeId, and two bytes for a true
      // flag. Example: TypeId 300 needs a two-byte varint, so it takes 1 + 2 = 3 bytes.
      int size = 0;
      if (TypeId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(TypeId);
      }
      if (SurFlag != false) {
        size += 1 + 1;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// A null argument is ignored. Fields are copied only when the other side holds a non-default
    /// value, so a merge cannot clear TypeId or turn SurFlag back to false.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Plunder_monster_result other) {
      if (other == null) {
        return;
      }
      if (other.TypeId != 0) {
        TypeId = other.TypeId;
      }
      if (other.SurFlag != false) {
        SurFlag = other.SurFlag;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Loops until ReadTag returns 0 at the end of input. A field that appears twice keeps its
      // last value.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // Any other tag, including field 1 or 2 with an unexpected wire type, is kept in
          // _unknownFields instead of being discarded.
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            TypeId = input.ReadUInt32();
            break;
          }
          case 16: {
            SurFlag = input.ReadBool();
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
