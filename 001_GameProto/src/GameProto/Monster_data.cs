/*
 * Holds one monster's record as a protocol buffer message: an optional nested identity, a name
 * string and two unsigned numbers. It is read with Parser and written with WriteTo. Each field is
 * sent only when it differs from its default (null, empty, zero), and CalculateSize must give
 * exactly the byte count that WriteTo produces. Both MergeFrom overloads overwrite scalars and
 * merge the nested identity, and tags this type does not recognise are kept in _unknownFields and
 * written back out.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Monster_data : pb::IMessage<Monster_data> {
    private static readonly pb::MessageParser<Monster_data> _parser = new pb::MessageParser<Monster_data>(() => new Monster_data());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Monster_data> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Uses the type's position in the GameDataReflection descriptor, not NetworkReflection, so
      // the index must match that descriptor's declaration order.
      get { return global::GameProto.GameDataReflection.Descriptor.MessageTypes[10]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Monster_data() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Monster_data(Monster_data other) : this() {
      // Clones the nested identity rather than sharing it; strings are immutable in C#, so copying
      // the name_ reference is enough.
      identity_ = other.identity_ != null ? other.identity_.Clone() : null;
      name_ = other.name_;
      ap_ = other.ap_;
      mountId_ = other.mountId_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Monster_data Clone() {
      return new Monster_data(this);
    }

    /// <summary>Field number for the "identity" field.</summary>
    public const int IdentityFieldNumber = 1;
    private global::GameProto.Monster_identity_data identity_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Monster_identity_data Identity {
      get { return identity_; }
      set {
        identity_ = value;
      }
    }

    /// <summary>Field number for the "name" field.</summary>
    public const int NameFieldNumber = 2;
    /// <summary>
    /// Starts empty, and the setter rejects null, so Name is never null and the code below reads
    /// Name.Length without a null check.
    /// </summary>
    private string name_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Name {
      get { return name_; }
      set {
        // CheckNotNull throws ArgumentNullException when given null.
        name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "ap" field.</summary>
    public const int ApFieldNumber = 3;
    private uint ap_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Ap {
      get { return ap_; }
      set {
        ap_ = value;
      }
    }

    /// <summary>Field number for the "mount_id" field.</summary>
    public const int MountIdFieldNumber = 4;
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
      return Equals(other as Monster_data);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Monster_data other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (!object.Equals(Identity, other.Identity)) return false;
      // Strings compare by value with != in C#.
      if (Name != other.Name) return false;
      if (Ap != other.Ap) return false;
      if (MountId != other.MountId) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (identity_ != null) hash ^= Identity.GetHashCode();
      // An empty name is left out of the hash, just as it is left off the wire.
      if (Name.Length != 0) hash ^= Name.GetHashCode();
      if (Ap != 0) hash ^= Ap.GetHashCode();
      if (MountId != 0) hash ^= MountId.GetHashCode();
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
        output.WriteRawTag(10);
        output.WriteMessage(Identity);
      }
      if (Name.Length != 0) {
        // Tag 18 = field 2 << 3 | 2, so the name is written as a length-prefixed UTF-8 string.
        output.WriteRawTag(18);
        output.WriteString(Name);
      }
      if (Ap != 0) {
        // Tag 24 = field 3 << 3 | 0 (varint).
        output.WriteRawTag(24);
        output.WriteUInt32(Ap);
      }
      if (MountId != 0) {
        // Tag 32 = field 4 << 3 | 0 (varint).
        output.WriteRawTag(32);
        output.WriteUInt32(MountId);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // Each branch mirrors a WriteTo branch; a mismatch corrupts the length prefix that an
      // enclosing message writes from this total.
      if (identity_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Identity);
      }
      if (Name.Length != 0) {
        // ComputeStringSize counts the UTF-8 bytes plus their length prefix. For example, a
        // five-letter ASCII name costs 1 tag + 1 length + 5 = 7 bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
      }
      if (Ap != 0) {
        // A zero Ap adds nothing; Ap = 100 fits in one varint byte, so it adds 2.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Ap);
      }
      if (MountId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(MountId);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Monster_data other) {
      // A null source is ignored rather than rejected.
      if (other == null) {
        return;
      }
      if (other.identity_ != null) {
        if (identity_ == null) {
          Identity = new global::GameProto.Monster_identity_data();
        }
        Identity.MergeFrom(other.Identity);
      }
      // Only non-default values overwrite: an empty name, zero Ap or zero MountId in other never
      // clears a value here.
      if (other.Name.Length != 0) {
        Name = other.Name;
      }
      if (other.Ap != 0) {
        Ap = other.Ap;
      }
      if (other.MountId != 0) {
        MountId = other.MountId;
      }
      // Unknown fields from both messages are combined.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // The loop ends when ReadTag returns 0, at the end of input or at the end of this message's
      // length-limited region.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unrecognised tags, and known fields with an unexpected wire type, land in
            // _unknownFields.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            // A repeated identity record merges into the one already read.
            if (identity_ == null) {
              Identity = new global::GameProto.Monster_identity_data();
            }
            input.ReadMessage(Identity);
            break;
          }
          case 18: {
            // ReadString decodes UTF-8; a later tag-18 record replaces an earlier name.
            Name = input.ReadString();
            break;
          }
          case 24: {
            Ap = input.ReadUInt32();
            break;
          }
          case 32: {
            MountId = input.ReadUInt32();
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
