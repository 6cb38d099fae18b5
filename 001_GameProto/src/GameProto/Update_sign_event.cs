/*
 * Carries an Act_sign_type and a uint Id, and converts the pair to and from the protobuf wire
 * format. Parser or MergeFrom(CodedInputStream) reads tag 8 into Type and tag 16 into Id, keeping
 * any other field in _unknownFields. WriteTo and CalculateSize skip a field whose value equals its
 * default (Create for Type, 0 for Id), so a default message has size 0 apart from unknown fields.
 * Merging follows the same rule, which means a default value in the source never overwrites a set
 * value in the target.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Update_sign_event : pb::IMessage<Update_sign_event> {
    /// <summary>
    /// Shared parser; every parse begins with a new instance from this factory.
    /// </summary>
    private static readonly pb::MessageParser<Update_sign_event> _parser = new pb::MessageParser<Update_sign_event>(() => new Update_sign_event());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Update_sign_event> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Selected by position in the descriptor's message list, which must follow the schema's
      // declaration order.
      get { return global::GameProto.NetworkReflection.Descriptor.MessageTypes[46]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Update_sign_event() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Update_sign_event(Update_sign_event other) : this() {
      type_ = other.type_;
      id_ = other.id_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Update_sign_event Clone() {
      return new Update_sign_event(this);
    }

    /// <summary>Field number for the "type" field.</summary>
    public const int TypeFieldNumber = 1;
    /// <summary>
    /// Unlike the other event types here, the default is Create, not a Nil member. Every presence
    /// check below compares against Create.
    /// </summary>
    private global::GameProto.Act_sign_type type_ = global::GameProto.Act_sign_type.Create;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Act_sign_type Type {
      get { return type_; }
      set {
        type_ = value;
      }
    }

    /// <summary>Field number for the "id" field.</summary>
    public const int IdFieldNumber = 2;
    /// <summary>
    /// Zero is the default for Id and is never written. A sign with Id 0 therefore looks the same
    /// on the wire as one with no Id.
    /// </summary>
    private uint id_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Id {
      get { return id_; }
      set {
        id_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Update_sign_event);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Update_sign_event other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Type != other.Type) return false;
      if (Id != other.Id) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Defaults are left out of the hash, so two messages that are Equals hash the same whether a
      // field was set to its default or never touched.
      if (Type != global::GameProto.Act_sign_type.Create) hash ^= Type.GetHashCode();
      if (Id != 0) hash ^= Id.GetHashCode();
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
      // Tag 8 is field 1 with wire type 0. Tag 16 below is field 2 with wire type 0 (2 << 3 | 0),
      // both varints.
      if (Type != global::GameProto.Act_sign_type.Create) {
        output.WriteRawTag(8);
        output.WriteEnum((int) Type);
      }
      if (Id != 0) {
        output.WriteRawTag(16);
        output.WriteUInt32(Id);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // Each present field costs one tag byte plus its varint. For example, Id = 300 needs a
      // 2-byte varint, so it adds 1 + 2 = 3 bytes.
      if (Type != global::GameProto.Act_sign_type.Create) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Type);
      }
      if (Id != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Id);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Update_sign_event other) {
      if (other == null) {
        return;
      }
      // Only non-default values move across, so merging a message with Type Create or Id 0 leaves
      // those fields in this message untouched.
      if (other.Type != global::GameProto.Act_sign_type.Create) {
        Type = other.Type;
      }
      if (other.Id != 0) {
        Id = other.Id;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        // The last occurrence of a tag wins. An enum value outside the declared members is kept
        // through the cast unchanged.
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            Type = (global::GameProto.Act_sign_type) input.ReadEnum();
            break;
          }
          case 16: {
            Id = input.ReadUInt32();
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
