/*
 * Holds a packed list of unsigned 32-bit ids, an optional nested Map_object_data message and a
 * CHECK_REWARD_TYPE enum, and encodes them as a Google.Protobuf proto3 message. Reading goes
 * through Parser and MergeFrom(CodedInputStream); writing uses CalculateSize and then WriteTo,
 * whose per-field conditions mirror each other. Both merge paths accumulate: ids are appended and
 * the nested message is merged into rather than replaced. Because of this, parsing twice into the
 * same instance keeps the first parse's data. Unmatched wire fields are kept in _unknownFields and
 * written back out.
 */
using proto = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

namespace GameProto {
  public sealed class Recive_check_reward_event : proto::IMessage<Recive_check_reward_event> {
    private proto::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Recive_check_reward_event() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Recive_check_reward_event(Recive_check_reward_event other) : this() {
      // Makes a deep copy: the id list is cloned, and the nested message is cloned when present.
      // Editing the copy therefore never changes the original.
      idList_ = other.idList_.Clone();
      AddFloating = other.addFloating_ != null ? other.AddFloating.Clone() : null;
      type_ = other.type_;
      _unknownFields = proto::UnknownFieldSet.Clone(other._unknownFields);
    }

    private static readonly proto::MessageParser<Recive_check_reward_event> _parser = new proto::MessageParser<Recive_check_reward_event>(() => new Recive_check_reward_event());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static proto::MessageParser<Recive_check_reward_event> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Position of this message in NetworkReflection's descriptor list. It must match that list's
      // order.
      get { return global::GameProto.NetworkReflection.Descriptor.MessageTypes[121]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor proto::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Recive_check_reward_event Clone() {
      return new Recive_check_reward_event(this);
    }

    /// <summary>Field number for the "id_list" field.</summary>
    public const int IdListFieldNumber = 1;
    /// <summary>
    /// The codec's tag 10 is field 1 with wire type 2, so WriteTo emits the ids packed: one tag, a
    /// byte-length prefix, then the varints. Example: ids [1, 300] are written as 0A 03 01 AC 02.
    /// </summary>
    private static readonly proto::FieldCodec<uint> _repeated_idList_codec
        = proto::FieldCodec.ForUInt32(10);
    /// <summary>
    /// Readonly and never null. Callers change the contents through IdList instead of assigning a
    /// new list.
    /// </summary>
    private readonly pbc::RepeatedField<uint> idList_ = new pbc::RepeatedField<uint>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<uint> IdList {
      get { return idList_; }
    }

    /// <summary>Field number for the "addFloating" field.</summary>
    public const int AddFloatingFieldNumber = 2;
    private global::GameProto.Map_object_data addFloating_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Map_object_data AddFloating {
      get { return addFloating_; }
      set {
        addFloating_ = value;
      }
    }

    /// <summary>Field number for the "type" field.</summary>
    public const int TypeFieldNumber = 3;
    /// <summary>
    /// The enum value 0 is both the initial value and the value that is never written.
    /// </summary>
    private global::GameProto.CHECK_REWARD_TYPE type_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.CHECK_REWARD_TYPE Type {
      get { return type_; }
      set {
        type_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Recive_check_reward_event);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Recive_check_reward_event other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // RepeatedField equality compares elements in order, so [1, 2] and [2, 1] are not equal.
      if(!idList_.Equals(other.idList_)) return false;
      if (!object.Equals(AddFloating, other.AddFloating)) return false;
      if (Type != other.Type) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      hash ^= idList_.GetHashCode();
      // A null nested message and an empty one are different values here, in Equals as well as in
      // the hash.
      if (addFloating_ != null) hash ^= AddFloating.GetHashCode();
      if (Type != 0) hash ^= Type.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return proto::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(proto::CodedOutputStream output) {
      // An empty list writes nothing, not even a tag.
      idList_.WriteTo(output, _repeated_idList_codec);
      if (addFloating_ != null) {
        // Tag 18 is field 2, length-delimited. WriteMessage writes the nested message's size first
        // and then its bytes.
        output.WriteRawTag(18);
        output.WriteMessage(AddFloating);
      }
      if (Type != 0) {
        output.WriteRawTag(24);
        output.WriteEnum((int) Type);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      size += idList_.CalculateSize(_repeated_idList_codec);
      if (addFloating_ != null) {
        // ComputeMessageSize already includes the length prefix, so only the one tag byte is added
        // here.
        size += 1 + proto::CodedOutputStream.ComputeMessageSize(AddFloating);
      }
      if (Type != 0) {
        size += 1 + proto::CodedOutputStream.ComputeEnumSize((int) Type);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Recive_check_reward_event other) {
      if (other == null) {
        return;
      }
      // Appends other's ids after the existing ones and keeps duplicates.
      idList_.Add(other.idList_);
      if (other.addFloating_ != null) {
        // Creates an empty target before merging, so other's nested message is copied field by
        // field and never shared by reference.
        if (addFloating_ == null) {
          addFloating_ = new global::GameProto.Map_object_data();
        }
        AddFloating.MergeFrom(other.AddFloating);
      }
      if (other.Type != 0) {
        Type = other.Type;
      }
      _unknownFields = proto::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(proto::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            _unknownFields = proto::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          // Both encodings of field 1 are accepted: 10 for a packed block and 8 for a single
          // unpacked id. AddEntriesFrom handles either one and appends the ids.
          case 10:
          case 8: {
            idList_.AddEntriesFrom(input, _repeated_idList_codec);
            break;
          }
          case 18: {
            // An existing nested message is reused, so a second field-2 record merges into the
            // first instead of replacing it.
            if (addFloating_ == null) {
              addFloating_ = new global::GameProto.Map_object_data();
            }
            input.ReadMessage(addFloating_);
            break;
          }
          case 24: {
            // The int is cast without a range check, so a number not defined in CHECK_REWARD_TYPE
            // is kept as is.
            type_ = (global::GameProto.CHECK_REWARD_TYPE) input.ReadEnum();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
