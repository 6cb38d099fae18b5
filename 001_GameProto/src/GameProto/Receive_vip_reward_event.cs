/*
 * Receive_vip_reward_event is a protobuf message holding a repeated list of Add_object_info
 * entries as field 1 and an optional Map_object_data AddFloating as field 2. The list is created
 * with the message, is never null and can only be changed in place, since the property has no
 * setter. One static codec carries the list's tag and element parser and is shared by WriteTo,
 * CalculateSize and the parse path. Merging appends to the list, while AddFloating merges field by
 * field.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Receive_vip_reward_event : pb::IMessage<Receive_vip_reward_event> {
    /// <summary>
    /// Each parse starts from a fresh instance with an empty AddObject list and a null AddFloating.
    /// </summary>
    private static readonly pb::MessageParser<Receive_vip_reward_event> _parser = new pb::MessageParser<Receive_vip_reward_event>(() => new Receive_vip_reward_event());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Receive_vip_reward_event> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // The descriptor is fetched by position from the shared NetworkReflection list, and this
      // index must match that list's order.
      get { return global::GameProto.NetworkReflection.Descriptor.MessageTypes[111]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Receive_vip_reward_event() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Receive_vip_reward_event(Receive_vip_reward_event other) : this() {
      // RepeatedField.Clone deep-clones message elements, so the copy's list and its entries are
      // independent of the source. No null check is needed because addObject_ is readonly and set
      // when the field is declared.
      addObject_ = other.addObject_.Clone();
      addFloating_ = other.addFloating_ != null ? other.addFloating_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Receive_vip_reward_event Clone() {
      return new Receive_vip_reward_event(this);
    }

    /// <summary>Field number for the "add_object" field.</summary>
    public const int AddObjectFieldNumber = 1;
    /// <summary>
    /// Tag 10 is field 1, length-delimited (1&lt;&lt;3|2). Each element is written with its own tag
    /// 10 and length, and Add_object_info.Parser rebuilds each one on read.
    /// </summary>
    private static readonly pb::FieldCodec<global::GameProto.Add_object_info> _repeated_addObject_codec
        = pb::FieldCodec.ForMessage(10, global::GameProto.Add_object_info.Parser);
    /// <summary>
    /// Readonly and created up front, so AddObject is never null. Callers fill or clear it in place
    /// rather than assigning a new list.
    /// </summary>
    private readonly pbc::RepeatedField<global::GameProto.Add_object_info> addObject_ = new pbc::RepeatedField<global::GameProto.Add_object_info>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::GameProto.Add_object_info> AddObject {
      get { return addObject_; }
    }

    /// <summary>Field number for the "add_floating" field.</summary>
    public const int AddFloatingFieldNumber = 2;
    private global::GameProto.Map_object_data addFloating_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Map_object_data AddFloating {
      get { return addFloating_; }
      set {
        addFloating_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Receive_vip_reward_event);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Receive_vip_reward_event other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // RepeatedField.Equals compares the lists element by element in order, so the same entries
      // in a different order do not count as equal.
      if(!addObject_.Equals(other.addObject_)) return false;
      if (!object.Equals(AddFloating, other.AddFloating)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // The list hash is always mixed in. It is computed from the elements, so two lists with
      // equal contents give the same hash.
      hash ^= addObject_.GetHashCode();
      if (addFloating_ != null) hash ^= AddFloating.GetHashCode();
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
      // An empty list writes nothing. A list of three entries writes three separate tag-10 records
      // before the AddFloating field.
      addObject_.WriteTo(output, _repeated_addObject_codec);
      if (addFloating_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(AddFloating);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // The codec adds, for each element, one tag byte plus a length prefix plus the element's
      // size, matching what WriteTo writes.
      size += addObject_.CalculateSize(_repeated_addObject_codec);
      if (addFloating_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(AddFloating);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Receive_vip_reward_event other) {
      if (other == null) {
        return;
      }
      // Appends the source's entries after this message's own rather than replacing them. Merging
      // a message with itself would therefore double the list.
      addObject_.Add(other.addObject_);
      if (other.addFloating_ != null) {
        // AddFloating is created when absent and then merged into, so its nested fields combine
        // instead of being overwritten as a whole.
        if (addFloating_ == null) {
          AddFloating = new global::GameProto.Map_object_data();
        }
        AddFloating.MergeFrom(other.AddFloating);
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // The loop stops when ReadTag returns 0. Tags with no case are kept in _unknownFields and
      // written out again later.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            // Each tag-10 record read here adds one element to the list, so entries build up
            // across the stream in wire order.
            addObject_.AddEntriesFrom(input, _repeated_addObject_codec);
            break;
          }
          case 18: {
            // A repeated tag 18 merges into the AddFloating that is already there, the same as
            // MergeFrom(Receive_vip_reward_event).
            if (addFloating_ == null) {
              AddFloating = new global::GameProto.Map_object_data();
            }
            input.ReadMessage(AddFloating);
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
