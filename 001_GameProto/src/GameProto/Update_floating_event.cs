/*
 * Describes one floating update as a protobuf message: a change type, an optional nested
 * Update_object_event, an index, an optional Map_object_data, a count and a repeated uint list,
 * RemoveIncludedObjects. Scalars and the type are skipped on the wire at their zero value, nested
 * messages when null, and the list when empty. Type Add, the zero enum value, is therefore never
 * actually sent. Copying, equality, hashing, sizing, writing and merging all visit the six fields
 * in the same order. The stream MergeFrom accepts both packed and unpacked forms of the list.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Update_floating_event : pb::IMessage<Update_floating_event> {
    private static readonly pb::MessageParser<Update_floating_event> _parser = new pb::MessageParser<Update_floating_event>(() => new Update_floating_event());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Update_floating_event> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Found at position 60 in NetworkReflection's message list, so that order must not shift.
      get { return global::GameProto.NetworkReflection.Descriptor.MessageTypes[60]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Update_floating_event() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Update_floating_event(Update_floating_event other) : this() {
      type_ = other.type_;
      // Nested messages are cloned so that the copy owns its own instances; a null one stays null.
      updateObject_ = other.updateObject_ != null ? other.updateObject_.Clone() : null;
      index_ = other.index_;
      floatingObject_ = other.floatingObject_ != null ? other.floatingObject_.Clone() : null;
      count_ = other.count_;
      // The repeated field is readonly and never null, so Clone is called without a null check,
      // giving the copy its own list.
      removeIncludedObjects_ = other.removeIncludedObjects_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Update_floating_event Clone() {
      return new Update_floating_event(this);
    }

    /// <summary>Field number for the "type" field.</summary>
    public const int TypeFieldNumber = 1;
    /// <summary>
    /// Starts at Add, the zero enum value, which every method below treats as unset.
    /// </summary>
    private global::GameProto.Update_floating_type type_ = global::GameProto.Update_floating_type.Add;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Update_floating_type Type {
      get { return type_; }
      set {
        type_ = value;
      }
    }

    /// <summary>Field number for the "update_object" field.</summary>
    public const int UpdateObjectFieldNumber = 2;
    private global::GameProto.Update_object_event updateObject_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Update_object_event UpdateObject {
      get { return updateObject_; }
      set {
        updateObject_ = value;
      }
    }

    /// <summary>Field number for the "index" field.</summary>
    public const int IndexFieldNumber = 3;
    private uint index_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Index {
      get { return index_; }
      set {
        index_ = value;
      }
    }

    /// <summary>Field number for the "floating_object" field.</summary>
    public const int FloatingObjectFieldNumber = 4;
    private global::GameProto.Map_object_data floatingObject_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Map_object_data FloatingObject {
      get { return floatingObject_; }
      set {
        floatingObject_ = value;
      }
    }

    /// <summary>Field number for the "count" field.</summary>
    public const int CountFieldNumber = 5;
    private uint count_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Count {
      get { return count_; }
      set {
        count_ = value;
      }
    }

    /// <summary>Field number for the "remove_included_objects" field.</summary>
    public const int RemoveIncludedObjectsFieldNumber = 6;
    /// <summary>
    /// Tag 50 is field 6 with wire type 2, (6 &lt;&lt; 3) | 2, so the list is written packed: one
    /// tag, one length, then all values as varints.
    /// </summary>
    private static readonly pb::FieldCodec<uint> _repeated_removeIncludedObjects_codec
        = pb::FieldCodec.ForUInt32(50);
    /// <summary>
    /// Readonly with no setter, so callers change the list in place with Add or Clear instead of
    /// replacing it.
    /// </summary>
    private readonly pbc::RepeatedField<uint> removeIncludedObjects_ = new pbc::RepeatedField<uint>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<uint> RemoveIncludedObjects {
      get { return removeIncludedObjects_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Update_floating_event);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Update_floating_event other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Type != other.Type) return false;
      if (!object.Equals(UpdateObject, other.UpdateObject)) return false;
      if (Index != other.Index) return false;
      if (!object.Equals(FloatingObject, other.FloatingObject)) return false;
      if (Count != other.Count) return false;
      // RepeatedField.Equals compares element by element, so the same ids in another order make
      // the events unequal.
      if(!removeIncludedObjects_.Equals(other.removeIncludedObjects_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Each set field is XORed in; the list is mixed in even when empty, matching Equals, which
      // always compares it.
      if (Type != global::GameProto.Update_floating_type.Add) hash ^= Type.GetHashCode();
      if (updateObject_ != null) hash ^= UpdateObject.GetHashCode();
      if (Index != 0) hash ^= Index.GetHashCode();
      if (floatingObject_ != null) hash ^= FloatingObject.GetHashCode();
      if (Count != 0) hash ^= Count.GetHashCode();
      hash ^= removeIncludedObjects_.GetHashCode();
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
      if (Type != global::GameProto.Update_floating_type.Add) {
        output.WriteRawTag(8);
        // The enum goes out as its int value in a varint; a value outside Update_floating_type is
        // still written as that number.
        output.WriteEnum((int) Type);
      }
      if (updateObject_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(UpdateObject);
      }
      if (Index != 0) {
        output.WriteRawTag(24);
        output.WriteUInt32(Index);
      }
      if (floatingObject_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(FloatingObject);
      }
      if (Count != 0) {
        output.WriteRawTag(40);
        output.WriteUInt32(Count);
      }
      // Writes nothing for an empty list; otherwise, for ids 1, 2 and 3, it writes tag 50, length
      // 3, then the bytes 1, 2, 3.
      removeIncludedObjects_.WriteTo(output, _repeated_removeIncludedObjects_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Type != global::GameProto.Update_floating_type.Add) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Type);
      }
      if (updateObject_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(UpdateObject);
      }
      if (Index != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Index);
      }
      if (floatingObject_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(FloatingObject);
      }
      if (Count != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Count);
      }
      // Includes the packed tag and length prefix when the list is nonempty: ids 1, 2, 3 give 1 +
      // 1 + 3 = 5 bytes.
      size += removeIncludedObjects_.CalculateSize(_repeated_removeIncludedObjects_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Update_floating_event other) {
      if (other == null) {
        return;
      }
      // Only a type other than Add overwrites, so merging an Add event never changes the type
      // already held.
      if (other.Type != global::GameProto.Update_floating_type.Add) {
        Type = other.Type;
      }
      if (other.updateObject_ != null) {
        if (updateObject_ == null) {
          UpdateObject = new global::GameProto.Update_object_event();
        }
        UpdateObject.MergeFrom(other.UpdateObject);
      }
      if (other.Index != 0) {
        Index = other.Index;
      }
      if (other.floatingObject_ != null) {
        if (floatingObject_ == null) {
          FloatingObject = new global::GameProto.Map_object_data();
        }
        FloatingObject.MergeFrom(other.FloatingObject);
      }
      if (other.Count != 0) {
        Count = other.Count;
      }
      // Lists are appended, not replaced: merging [4] into [1, 2] gives [1, 2, 4], and duplicates
      // are kept.
      removeIncludedObjects_.Add(other.removeIncludedObjects_);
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
            // The cast does not check the value, so an enum number unknown to Update_floating_type
            // is kept as that number.
            Type = (global::GameProto.Update_floating_type) input.ReadEnum();
            break;
          }
          case 18: {
            if (updateObject_ == null) {
              UpdateObject = new global::GameProto.Update_object_event();
            }
            // Reading into an existing UpdateObject merges a repeated occurrence into it rather
            // than replacing it.
            input.ReadMessage(UpdateObject);
            break;
          }
          case 24: {
            Index = input.ReadUInt32();
            break;
          }
          case 34: {
            if (floatingObject_ == null) {
              FloatingObject = new global::GameProto.Map_object_data();
            }
            input.ReadMessage(FloatingObject);
            break;
          }
          case 40: {
            Count = input.ReadUInt32();
            break;
          }
          // Tag 50 is the packed form and 48, (6 << 3) | 0, is a single unpacked varint. Both go
          // to AddEntriesFrom, which appends, so either encoding from a sender is accepted.
          case 50:
          case 48: {
            removeIncludedObjects_.AddEntriesFrom(input, _repeated_removeIncludedObjects_codec);
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
