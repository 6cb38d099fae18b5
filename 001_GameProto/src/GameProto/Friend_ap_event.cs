/*
 * Holds a request about action points (AP) between friends as a Protocol Buffers message. It has
 * an Act_ap_type value and an optional User_id_list. WriteTo and CalculateSize visit the two
 * fields in the same order and skip them when they are at their defaults (Nil or null). The two
 * MergeFrom overloads fill or combine instances from bytes or from another object, and unknown
 * tags are kept for re-serialization.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Friend_ap_event : pb::IMessage<Friend_ap_event> {
    private static readonly pb::MessageParser<Friend_ap_event> _parser = new pb::MessageParser<Friend_ap_event>(() => new Friend_ap_event());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Friend_ap_event> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Position of this message in the schema descriptor's message list, which must change if the
      // schema's message order changes.
      get { return global::GameProto.NetworkReflection.Descriptor.MessageTypes[10]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Friend_ap_event() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Friend_ap_event(Friend_ap_event other) : this() {
      // The enum is copied by value and idList_ is deep-cloned when present, so the copy and the
      // source never share the list object.
      type_ = other.type_;
      idList_ = other.idList_ != null ? other.idList_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Friend_ap_event Clone() {
      return new Friend_ap_event(this);
    }

    /// <summary>Field number for the "type" field.</summary>
    public const int TypeFieldNumber = 1;
    /// <summary>
    /// Starts at Nil, which every method treats as "unset": it is not hashed or written, and
    /// MergeFrom never copies it over an existing value.
    /// </summary>
    private global::GameProto.Act_ap_type type_ = global::GameProto.Act_ap_type.Nil;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Act_ap_type Type {
      get { return type_; }
      set {
        type_ = value;
      }
    }

    /// <summary>Field number for the "id_list" field.</summary>
    public const int IdListFieldNumber = 2;
    /// <summary>
    /// Null means absent. An empty but non-null list is still written, as tag 18 with length zero.
    /// </summary>
    private global::GameProto.User_id_list idList_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.User_id_list IdList {
      get { return idList_; }
      set {
        idList_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Friend_ap_event);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Friend_ap_event other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Enum values are compared directly, and the nested lists through object.Equals, which also
      // handles one or both being null.
      if (Type != other.Type) return false;
      if (!object.Equals(IdList, other.IdList)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Unset fields are left out so that a new instance and a default-filled one hash alike.
      if (Type != global::GameProto.Act_ap_type.Nil) hash ^= Type.GetHashCode();
      if (idList_ != null) hash ^= IdList.GetHashCode();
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
      if (Type != global::GameProto.Act_ap_type.Nil) {
        // Tag 8 is field 1 as a varint, and the enum goes out as its integer value.
        output.WriteRawTag(8);
        output.WriteEnum((int) Type);
      }
      if (idList_ != null) {
        // Tag 18 is field 2, length-delimited (2 << 3 | 2).
        output.WriteRawTag(18);
        output.WriteMessage(IdList);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Type != global::GameProto.Act_ap_type.Nil) {
        // One byte for the tag plus the varint size of the enum's integer value. This must stay in
        // step with WriteTo.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Type);
      }
      if (idList_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(IdList);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Friend_ap_event other) {
      if (other == null) {
        return;
      }
      // A Nil type in the source leaves the current type unchanged, so merging cannot reset the
      // type to Nil.
      if (other.Type != global::GameProto.Act_ap_type.Nil) {
        Type = other.Type;
      }
      if (other.idList_ != null) {
        // The target list is created when missing, then merged field by field, so the source's
        // list object is never shared.
        if (idList_ == null) {
          IdList = new global::GameProto.User_id_list();
        }
        IdList.MergeFrom(other.IdList);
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
            // The integer is cast straight to the enum, so a number with no named member is still
            // stored and written back unchanged.
            Type = (global::GameProto.Act_ap_type) input.ReadEnum();
            break;
          }
          case 18: {
            // Repeated occurrences of tag 18 merge into the list already read rather than
            // replacing it.
            if (idList_ == null) {
              IdList = new global::GameProto.User_id_list();
            }
            input.ReadMessage(IdList);
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
