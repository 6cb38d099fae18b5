/*
 * Carries one object action, an Object_act_type plus four lists (Coord, Add_object_info,
 * Monster_data and Map_object_data entries), and converts it to and from the protobuf wire format.
 * Parsing through Parser or MergeFrom(CodedInputStream) routes each tag to Type or to the matching
 * list and keeps unrecognized fields in _unknownFields. Writing and sizing then visit the same
 * fields in the same order, with unknown fields last. A Type of Nil counts as absent throughout:
 * it is not written, not hashed, and not copied over an existing value when merging.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Update_object_event : pb::IMessage<Update_object_event> {
    /// <summary>
    /// Shared parser; its factory hands out a new empty instance for every parse.
    /// </summary>
    private static readonly pb::MessageParser<Update_object_event> _parser = new pb::MessageParser<Update_object_event>(() => new Update_object_event());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Update_object_event> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Found by position in the descriptor's message list, so this index is tied to the schema's
      // declaration order.
      get { return global::GameProto.NetworkReflection.Descriptor.MessageTypes[48]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Update_object_event() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Update_object_event(Update_object_event other) : this() {
      type_ = other.type_;
      removeCoord_ = other.removeCoord_.Clone();
      addObject_ = other.addObject_.Clone();
      addMonster_ = other.addMonster_.Clone();
      addFloating_ = other.addFloating_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Update_object_event Clone() {
      return new Update_object_event(this);
    }

    /// <summary>Field number for the "type" field.</summary>
    public const int TypeFieldNumber = 1;
    /// <summary>
    /// Nil is the starting value; while Type holds it, nothing is written for field 1.
    /// </summary>
    private global::GameProto.Object_act_type type_ = global::GameProto.Object_act_type.Nil;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Object_act_type Type {
      get { return type_; }
      set {
        type_ = value;
      }
    }

    /// <summary>Field number for the "remove_coord" field.</summary>
    public const int RemoveCoordFieldNumber = 2;
    /// <summary>
    /// Tag 18 is field 2 with wire type 2 (2 &lt;&lt; 3 | 2); every Coord is written as a separate
    /// length-delimited record.
    /// </summary>
    private static readonly pb::FieldCodec<global::GameProto.Coord> _repeated_removeCoord_codec
        = pb::FieldCodec.ForMessage(18, global::GameProto.Coord.Parser);
    private readonly pbc::RepeatedField<global::GameProto.Coord> removeCoord_ = new pbc::RepeatedField<global::GameProto.Coord>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::GameProto.Coord> RemoveCoord {
      get { return removeCoord_; }
    }

    /// <summary>Field number for the "add_object" field.</summary>
    public const int AddObjectFieldNumber = 3;
    /// <summary>
    /// Tag 26 is field 3, length-delimited (3 &lt;&lt; 3 | 2). Update_monster_event carries the
    /// same Add_object_info list as field 5, so the tag differs between the two messages.
    /// </summary>
    private static readonly pb::FieldCodec<global::GameProto.Add_object_info> _repeated_addObject_codec
        = pb::FieldCodec.ForMessage(26, global::GameProto.Add_object_info.Parser);
    private readonly pbc::RepeatedField<global::GameProto.Add_object_info> addObject_ = new pbc::RepeatedField<global::GameProto.Add_object_info>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::GameProto.Add_object_info> AddObject {
      get { return addObject_; }
    }

    /// <summary>Field number for the "add_monster" field.</summary>
    public const int AddMonsterFieldNumber = 4;
    /// <summary>
    /// Tag 34 is field 4, length-delimited (4 &lt;&lt; 3 | 2).
    /// </summary>
    private static readonly pb::FieldCodec<global::GameProto.Monster_data> _repeated_addMonster_codec
        = pb::FieldCodec.ForMessage(34, global::GameProto.Monster_data.Parser);
    private readonly pbc::RepeatedField<global::GameProto.Monster_data> addMonster_ = new pbc::RepeatedField<global::GameProto.Monster_data>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::GameProto.Monster_data> AddMonster {
      get { return addMonster_; }
    }

    /// <summary>Field number for the "add_floating" field.</summary>
    public const int AddFloatingFieldNumber = 5;
    /// <summary>
    /// Tag 42 is field 5, length-delimited (5 &lt;&lt; 3 | 2).
    /// </summary>
    private static readonly pb::FieldCodec<global::GameProto.Map_object_data> _repeated_addFloating_codec
        = pb::FieldCodec.ForMessage(42, global::GameProto.Map_object_data.Parser);
    private readonly pbc::RepeatedField<global::GameProto.Map_object_data> addFloating_ = new pbc::RepeatedField<global::GameProto.Map_object_data>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::GameProto.Map_object_data> AddFloating {
      get { return addFloating_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Update_object_event);
    }

    /// <summary>
    /// Compares Type, then each list in order with element order significant, then unknown fields.
    /// Reference checks up front settle null and self-comparison.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Update_object_event other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Type != other.Type) return false;
      if(!removeCoord_.Equals(other.removeCoord_)) return false;
      if(!addObject_.Equals(other.addObject_)) return false;
      if(!addMonster_.Equals(other.addMonster_)) return false;
      if(!addFloating_.Equals(other.addFloating_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Type is folded in only when it is not Nil, consistent with the wire form. The lists and
      // unknown fields are XORed onto a starting value of 1.
      if (Type != global::GameProto.Object_act_type.Nil) hash ^= Type.GetHashCode();
      hash ^= removeCoord_.GetHashCode();
      hash ^= addObject_.GetHashCode();
      hash ^= addMonster_.GetHashCode();
      hash ^= addFloating_.GetHashCode();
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
      // Tag 8 is field 1 with wire type 0, a varint of the enum's integer value.
      if (Type != global::GameProto.Object_act_type.Nil) {
        output.WriteRawTag(8);
        output.WriteEnum((int) Type);
      }
      // Lists are written in field-number order, one tagged record per element. An empty list
      // writes nothing.
      removeCoord_.WriteTo(output, _repeated_removeCoord_codec);
      addObject_.WriteTo(output, _repeated_addObject_codec);
      addMonster_.WriteTo(output, _repeated_addMonster_codec);
      addFloating_.WriteTo(output, _repeated_addFloating_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Type != global::GameProto.Object_act_type.Nil) {
        // One byte for tag 8 plus the enum's varint length. For example, a value of 3 gives 1 + 1
        // = 2 bytes; Nil is skipped and adds 0.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Type);
      }
      size += removeCoord_.CalculateSize(_repeated_removeCoord_codec);
      size += addObject_.CalculateSize(_repeated_addObject_codec);
      size += addMonster_.CalculateSize(_repeated_addMonster_codec);
      size += addFloating_.CalculateSize(_repeated_addFloating_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Update_object_event other) {
      if (other == null) {
        return;
      }
      // Type moves across only when the other message's Type is not Nil, so merging cannot clear
      // it. Each list gets the other message's entries appended after its own.
      if (other.Type != global::GameProto.Object_act_type.Nil) {
        Type = other.Type;
      }
      removeCoord_.Add(other.removeCoord_);
      addObject_.Add(other.addObject_);
      addMonster_.Add(other.addMonster_);
      addFloating_.Add(other.addFloating_);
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
            // The cast accepts any int from ReadEnum, including values with no declared member. A
            // repeated tag 8 overwrites the earlier value.
            Type = (global::GameProto.Object_act_type) input.ReadEnum();
            break;
          }
          case 18: {
            // A list tag may appear many times; each occurrence appends, keeping arrival order.
            removeCoord_.AddEntriesFrom(input, _repeated_removeCoord_codec);
            break;
          }
          case 26: {
            addObject_.AddEntriesFrom(input, _repeated_addObject_codec);
            break;
          }
          case 34: {
            addMonster_.AddEntriesFrom(input, _repeated_addMonster_codec);
            break;
          }
          case 42: {
            addFloating_.AddEntriesFrom(input, _repeated_addFloating_codec);
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
