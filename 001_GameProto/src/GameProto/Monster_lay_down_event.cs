/*
 * Bundles a Monster_identity_data with two lists, one of Add_object_info entries and one of
 * Map_object_data entries, and converts them to and from the protobuf wire format. Identity is an
 * optional nested message: null means it is absent, and it is then skipped when writing, sizing
 * and hashing. Reading and merging both create Identity on demand and merge into it, so several
 * identity records or several merges combine field by field rather than replacing each other. The
 * two lists only grow through reading or merging. WriteTo emits the identity first, then the lists
 * in field order, then any unknown fields.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Monster_lay_down_event : pb::IMessage<Monster_lay_down_event> {
    private static readonly pb::MessageParser<Monster_lay_down_event> _parser = new pb::MessageParser<Monster_lay_down_event>(() => new Monster_lay_down_event());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Monster_lay_down_event> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Takes entry 50 of the Network descriptor's message list, not the GameData one that the
      // identity type uses.
      get { return global::GameProto.NetworkReflection.Descriptor.MessageTypes[50]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Monster_lay_down_event() {
      OnConstruction();
    }

    partial void OnConstruction();

    /// <summary>
    /// A null identity stays null; otherwise the identity is cloned into a new instance, so
    /// changing the copy's ids leaves the source's untouched. Both lists are copied through their
    /// Clone methods.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Monster_lay_down_event(Monster_lay_down_event other) : this() {
      identity_ = other.identity_ != null ? other.identity_.Clone() : null;
      addObject_ = other.addObject_.Clone();
      addFloating_ = other.addFloating_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Monster_lay_down_event Clone() {
      return new Monster_lay_down_event(this);
    }

    /// <summary>Field number for the "identity" field.</summary>
    public const int IdentityFieldNumber = 1;
    /// <summary>
    /// Null means the field is absent, and the setter accepts null to clear it.
    /// </summary>
    private global::GameProto.Monster_identity_data identity_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Monster_identity_data Identity {
      get { return identity_; }
      set {
        identity_ = value;
      }
    }

    /// <summary>Field number for the "add_object" field.</summary>
    public const int AddObjectFieldNumber = 2;
    /// <summary>
    /// Tag 18 is field 2 and tag 26 in the next codec is field 3, both length-delimited, so each
    /// element is a separately tagged, length-prefixed record.
    /// </summary>
    private static readonly pb::FieldCodec<global::GameProto.Add_object_info> _repeated_addObject_codec
        = pb::FieldCodec.ForMessage(18, global::GameProto.Add_object_info.Parser);
    /// <summary>
    /// Both list fields are readonly with getters only, so contents change in place through
    /// AddObject and AddFloating.
    /// </summary>
    private readonly pbc::RepeatedField<global::GameProto.Add_object_info> addObject_ = new pbc::RepeatedField<global::GameProto.Add_object_info>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::GameProto.Add_object_info> AddObject {
      get { return addObject_; }
    }

    /// <summary>Field number for the "add_floating" field.</summary>
    public const int AddFloatingFieldNumber = 3;
    private static readonly pb::FieldCodec<global::GameProto.Map_object_data> _repeated_addFloating_codec
        = pb::FieldCodec.ForMessage(26, global::GameProto.Map_object_data.Parser);
    private readonly pbc::RepeatedField<global::GameProto.Map_object_data> addFloating_ = new pbc::RepeatedField<global::GameProto.Map_object_data>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::GameProto.Map_object_data> AddFloating {
      get { return addFloating_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Monster_lay_down_event);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Monster_lay_down_event other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals treats two null identities as equal and exactly one null as unequal, and
      // otherwise defers to Monster_identity_data's field comparison.
      if (!object.Equals(Identity, other.Identity)) return false;
      if(!addObject_.Equals(other.addObject_)) return false;
      if(!addFloating_.Equals(other.addFloating_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // identity_ is tested before calling through Identity, so a missing identity adds nothing
      // instead of throwing.
      if (identity_ != null) hash ^= Identity.GetHashCode();
      hash ^= addObject_.GetHashCode();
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
      if (identity_ != null) {
        // Tag 10 is field 1 with the length-delimited type; WriteMessage writes the nested
        // message's size before its bytes.
        output.WriteRawTag(10);
        output.WriteMessage(Identity);
      }
      addObject_.WriteTo(output, _repeated_addObject_codec);
      addFloating_.WriteTo(output, _repeated_addFloating_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (identity_ != null) {
        // One tag byte plus the nested length prefix and body. An identity with OnlyId 1 and
        // MonsterId 200 has a 5-byte body and a 1-byte length, so it adds 7.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Identity);
      }
      size += addObject_.CalculateSize(_repeated_addObject_codec);
      size += addFloating_.CalculateSize(_repeated_addFloating_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Monster_lay_down_event other) {
      if (other == null) {
        return;
      }
      // Merges into the existing identity instead of replacing it, creating an empty one first
      // when absent, so other's identity object is never shared with this instance.
      if (other.identity_ != null) {
        if (identity_ == null) {
          Identity = new global::GameProto.Monster_identity_data();
        }
        Identity.MergeFrom(other.Identity);
      }
      // Both lists are appended in order, so merging never removes or deduplicates entries.
      addObject_.Add(other.addObject_);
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
          case 10: {
            // Same create-then-merge as MergeFrom: a second identity record in the stream updates
            // only the ids it carries and keeps the rest from the first.
            if (identity_ == null) {
              Identity = new global::GameProto.Monster_identity_data();
            }
            input.ReadMessage(Identity);
            break;
          }
          case 18: {
            // Each tag 18 or 26 record appends to its list, so entries end up in the order they
            // were read.
            addObject_.AddEntriesFrom(input, _repeated_addObject_codec);
            break;
          }
          case 26: {
            addFloating_.AddEntriesFrom(input, _repeated_addFloating_codec);
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
