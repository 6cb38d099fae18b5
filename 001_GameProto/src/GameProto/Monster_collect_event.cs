/*
 * Holds one monster-collect event as a protocol buffer message: an optional nested identity, two
 * unsigned numbers and two repeated lists, and converts it to and from the wire format. Reading
 * goes through the static Parser, which creates an empty instance and fills it with
 * MergeFrom(CodedInputStream). Writing uses WriteTo, and CalculateSize must return exactly as many
 * bytes as WriteTo produces, because an enclosing writer uses it for the length prefix. Fields at
 * their default (null, zero, empty list) are left off the wire, so a reader cannot tell an
 * explicit zero from an absent field. Tags this type does not recognise are kept in _unknownFields
 * and written back out unchanged.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Monster_collect_event : pb::IMessage<Monster_collect_event> {
    /// <summary>
    /// Static parser whose factory lambda gives each parse a fresh instance to merge into.
    /// </summary>
    private static readonly pb::MessageParser<Monster_collect_event> _parser = new pb::MessageParser<Monster_collect_event>(() => new Monster_collect_event());
    /// <summary>
    /// Stays null until an unrecognised tag is read or merged in, so Equals, GetHashCode, WriteTo
    /// and CalculateSize all check for null before using it.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Monster_collect_event> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Looks the type up by its position among the message types of the NetworkReflection file
      // descriptor, so the index must match the order of declarations in that descriptor.
      get { return global::GameProto.NetworkReflection.Descriptor.MessageTypes[49]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Monster_collect_event() {
      // OnConstruction is a partial hook; if no part of the class implements it, C# removes the
      // call. The copy constructor chains to this(), so both constructors pass through it.
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Monster_collect_event(Monster_collect_event other) : this() {
      // Calls Clone on the nested identity instead of sharing the reference, and keeps null as
      // null.
      identity_ = other.identity_ != null ? other.identity_.Clone() : null;
      removeAp_ = other.removeAp_;
      // RepeatedField.Clone builds a new list, so adding to or removing from either message's list
      // afterwards leaves the other list unchanged.
      targetObject_ = other.targetObject_.Clone();
      removeCoord_ = other.removeCoord_.Clone();
      mountId_ = other.mountId_;
      // UnknownFieldSet.Clone keeps null as null, which matches the lazy creation of
      // _unknownFields.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Monster_collect_event Clone() {
      return new Monster_collect_event(this);
    }

    /// <summary>Field number for the "identity" field.</summary>
    public const int IdentityFieldNumber = 1;
    /// <summary>
    /// Null means the identity field is absent; it is only written when set.
    /// </summary>
    private global::GameProto.Monster_identity_data identity_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Monster_identity_data Identity {
      get { return identity_; }
      set {
        identity_ = value;
      }
    }

    /// <summary>Field number for the "remove_ap" field.</summary>
    public const int RemoveApFieldNumber = 2;
    private uint removeAp_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint RemoveAp {
      get { return removeAp_; }
      set {
        removeAp_ = value;
      }
    }

    /// <summary>Field number for the "target_object" field.</summary>
    public const int TargetObjectFieldNumber = 3;
    /// <summary>
    /// The codec carries tag 26 and the parser used to rebuild each element. Tag 26 is field 3
    /// shifted left by three bits (24) ORed with wire type 2 (length-delimited), and it is written
    /// before every element.
    /// </summary>
    private static readonly pb::FieldCodec<global::GameProto.Add_object_info> _repeated_targetObject_codec
        = pb::FieldCodec.ForMessage(26, global::GameProto.Add_object_info.Parser);
    /// <summary>
    /// Readonly and created up front, so the list is never null and has no setter; callers change
    /// it through Add, Clear and similar methods.
    /// </summary>
    private readonly pbc::RepeatedField<global::GameProto.Add_object_info> targetObject_ = new pbc::RepeatedField<global::GameProto.Add_object_info>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::GameProto.Add_object_info> TargetObject {
      get { return targetObject_; }
    }

    /// <summary>Field number for the "remove_coord" field.</summary>
    public const int RemoveCoordFieldNumber = 4;
    /// <summary>
    /// Tag 34 = 4 &lt;&lt; 3 | 2, so each Coord is written as its own length-delimited record under
    /// field 4.
    /// </summary>
    private static readonly pb::FieldCodec<global::GameProto.Coord> _repeated_removeCoord_codec
        = pb::FieldCodec.ForMessage(34, global::GameProto.Coord.Parser);
    private readonly pbc::RepeatedField<global::GameProto.Coord> removeCoord_ = new pbc::RepeatedField<global::GameProto.Coord>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::GameProto.Coord> RemoveCoord {
      get { return removeCoord_; }
    }

    /// <summary>Field number for the "mount_id" field.</summary>
    public const int MountIdFieldNumber = 5;
    private uint mountId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint MountId {
      get { return mountId_; }
      set {
        mountId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The as cast turns an object of another type into null, which the typed overload treats as
      // not equal.
      return Equals(other as Monster_collect_event);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Monster_collect_event other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (!object.Equals(Identity, other.Identity)) return false;
      if (RemoveAp != other.RemoveAp) return false;
      // RepeatedField equality compares element by element in order, so the same items in a
      // different order make the messages unequal.
      if(!targetObject_.Equals(other.targetObject_)) return false;
      if(!removeCoord_.Equals(other.removeCoord_)) return false;
      if (MountId != other.MountId) return false;
      // Unknown fields take part too, so two messages that differ only in unrecognised data are
      // not equal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Scalars and the nested identity are folded in only when they differ from their default,
      // matching the rule WriteTo uses to skip them.
      int hash = 1;
      if (identity_ != null) hash ^= Identity.GetHashCode();
      if (RemoveAp != 0) hash ^= RemoveAp.GetHashCode();
      hash ^= targetObject_.GetHashCode();
      hash ^= removeCoord_.GetHashCode();
      if (MountId != 0) hash ^= MountId.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // JsonFormatter.ToDiagnosticString renders the message as JSON text for logs and debugging.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (identity_ != null) {
        // Tag 10 = field 1 << 3 | 2, so the identity goes out as a length-prefixed nested message.
        output.WriteRawTag(10);
        output.WriteMessage(Identity);
      }
      if (RemoveAp != 0) {
        // Tag 16 = field 2 << 3 | 0 (varint); a zero RemoveAp is skipped entirely.
        output.WriteRawTag(16);
        output.WriteUInt32(RemoveAp);
      }
      // Each list writes one tagged record per element and nothing at all when it is empty.
      targetObject_.WriteTo(output, _repeated_targetObject_codec);
      removeCoord_.WriteTo(output, _repeated_removeCoord_codec);
      if (MountId != 0) {
        // Tag 40 = field 5 << 3 | 0 (varint).
        output.WriteRawTag(40);
        output.WriteUInt32(MountId);
      }
      if (_unknownFields != null) {
        // Unknown fields go last, after the known ones, which are written in ascending
        // field-number order.
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Mirrors WriteTo step by step; every condition here must match the one there, or a length
      // prefix written from this total will not match the bytes that follow.
      int size = 0;
      if (identity_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Identity);
      }
      if (RemoveAp != 0) {
        // The 1 is the one-byte tag, which is enough for field numbers up to 15. For example,
        // RemoveAp = 300 needs a two-byte varint, so this branch adds 3.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(RemoveAp);
      }
      size += targetObject_.CalculateSize(_repeated_targetObject_codec);
      size += removeCoord_.CalculateSize(_repeated_removeCoord_codec);
      if (MountId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(MountId);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Monster_collect_event other) {
      // A null source is a no-op rather than an error.
      if (other == null) {
        return;
      }
      // A set nested identity is merged into the existing one, which is created first if absent,
      // rather than replacing it.
      if (other.identity_ != null) {
        if (identity_ == null) {
          Identity = new global::GameProto.Monster_identity_data();
        }
        Identity.MergeFrom(other.Identity);
      }
      // Zero is the unset value, so a zero in other never overwrites a non-zero value here.
      if (other.RemoveAp != 0) {
        RemoveAp = other.RemoveAp;
      }
      // Lists are appended, not replaced: merging a message with 2 target objects into one with 3
      // gives 5.
      targetObject_.Add(other.targetObject_);
      removeCoord_.Add(other.removeCoord_);
      if (other.MountId != 0) {
        MountId = other.MountId;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input or at the end of the enclosing message's length
      // limit, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Any tag not handled below, including a known field sent with an unexpected wire
            // type, is stored in _unknownFields so it survives a later WriteTo.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            // As in the object merge, a second identity record merges into the first instead of
            // replacing it.
            if (identity_ == null) {
              Identity = new global::GameProto.Monster_identity_data();
            }
            input.ReadMessage(Identity);
            break;
          }
          case 16: {
            // For scalars the last value read wins.
            RemoveAp = input.ReadUInt32();
            break;
          }
          case 26: {
            // Each tag-26 record adds one element, so repeated records accumulate in arrival
            // order.
            targetObject_.AddEntriesFrom(input, _repeated_targetObject_codec);
            break;
          }
          case 34: {
            removeCoord_.AddEntriesFrom(input, _repeated_removeCoord_codec);
            break;
          }
          case 40: {
            MountId = input.ReadUInt32();
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
