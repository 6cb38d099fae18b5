/*
 * Rank_event is a protobuf message with one enum field, Type, of type RANK_TYPE. RANK_TYPE.Null is
 * its default and is treated as unset. Parser builds instances through
 * MergeFrom(CodedInputStream). WriteTo, CalculateSize, Equals, GetHashCode and
 * MergeFrom(Rank_event) all test against that same Null value, so it is what decides whether Type
 * appears on the wire at all.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Rank_event : pb::IMessage<Rank_event> {
    /// <summary>
    /// Each parse gets a fresh Rank_event from this factory, with Type at Null and no unknown
    /// fields.
    /// </summary>
    private static readonly pb::MessageParser<Rank_event> _parser = new pb::MessageParser<Rank_event>(() => new Rank_event());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Rank_event> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Looks the descriptor up by its position in the shared NetworkReflection list, which ties
      // this class to that list's order.
      get { return global::GameProto.NetworkReflection.Descriptor.MessageTypes[94]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Rank_event() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Rank_event(Rank_event other) : this() {
      type_ = other.type_;
      // An enum is a value type, so copying type_ is a full copy. Only the unknown-field set needs
      // its own clone.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Rank_event Clone() {
      return new Rank_event(this);
    }

    /// <summary>Field number for the "type" field.</summary>
    public const int TypeFieldNumber = 1;
    /// <summary>
    /// Null is the starting value, and every method below treats it as "not set".
    /// </summary>
    private global::GameProto.RANK_TYPE type_ = global::GameProto.RANK_TYPE.Null;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.RANK_TYPE Type {
      get { return type_; }
      set {
        type_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Rank_event);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Rank_event other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Enum values are compared as numbers, so two events are equal exactly when their Type
      // values and their unknown fields match.
      if (Type != other.Type) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // A Null Type adds nothing, so a default event hashes to 1, or to 1 XOR the hash of its
      // unknown fields.
      if (Type != global::GameProto.RANK_TYPE.Null) hash ^= Type.GetHashCode();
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
      // Tag 8 is field 1 as a varint (1<<3|0). The enum goes out as its int value, and Null is
      // never written.
      if (Type != global::GameProto.RANK_TYPE.Null) {
        output.WriteRawTag(8);
        output.WriteEnum((int) Type);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Type != global::GameProto.RANK_TYPE.Null) {
        // One tag byte plus the varint length of the enum's int value. A value from 0 to 127 costs
        // 2 bytes in total.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Type);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Rank_event other) {
      if (other == null) {
        return;
      }
      // Merging a source whose Type is Null keeps this Type, so a merge cannot reset the field to
      // Null.
      if (other.Type != global::GameProto.RANK_TYPE.Null) {
        Type = other.Type;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reads tag by tag until ReadTag gives 0 at the end of the input. If tag 8 appears more than
      // once, the last one wins.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Tags other than 8 are kept in _unknownFields and are written out again, unchanged,
            // by WriteTo.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            // ReadEnum yields a plain int and the cast does not check it, so a number with no
            // RANK_TYPE name is kept as is and written back unchanged.
            Type = (global::GameProto.RANK_TYPE) input.ReadEnum();
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
