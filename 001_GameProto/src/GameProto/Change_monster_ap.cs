/*
 * Carries a change to a monster's ap value as a protobuf message: an optional
 * Monster_identity_data, a signed Ap and a boolean Flag. WriteTo skips a null Identity, an Ap of
 * zero and a false Flag, and CalculateSize counts exactly the bytes WriteTo emits. Both MergeFrom
 * overloads merge Identity into any existing instance and copy Ap and Flag only when they are
 * non-default. Unknown wire fields are preserved.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Change_monster_ap : pb::IMessage<Change_monster_ap> {
    private static readonly pb::MessageParser<Change_monster_ap> _parser = new pb::MessageParser<Change_monster_ap>(() => new Change_monster_ap());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Change_monster_ap> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // The descriptor is looked up by its position in the network reflection descriptor's message
      // list.
      get { return global::GameProto.NetworkReflection.Descriptor.MessageTypes[54]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Change_monster_ap() {
      OnConstruction();
    }

    partial void OnConstruction();

    /// <summary>
    /// Identity is copied through its own Clone when present and stays null otherwise. Ap and Flag
    /// are value types and are assigned directly.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Change_monster_ap(Change_monster_ap other) : this() {
      identity_ = other.identity_ != null ? other.identity_.Clone() : null;
      ap_ = other.ap_;
      flag_ = other.flag_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Change_monster_ap Clone() {
      return new Change_monster_ap(this);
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

    /// <summary>Field number for the "ap" field.</summary>
    public const int ApFieldNumber = 2;
    /// <summary>
    /// Ap is signed and written as a plain int32 varint rather than a zigzag one. A negative value
    /// is sign-extended to 64 bits, so it always takes 10 bytes on the wire.
    /// </summary>
    private int ap_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Ap {
      get { return ap_; }
      set {
        ap_ = value;
      }
    }

    /// <summary>Field number for the "flag" field.</summary>
    public const int FlagFieldNumber = 3;
    /// <summary>
    /// A false value is the default and is never written, so a receiver cannot tell an explicit
    /// false from an absent flag.
    /// </summary>
    private bool flag_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Flag {
      get { return flag_; }
      set {
        flag_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Change_monster_ap);
    }

    /// <summary>
    /// Identity is compared with object.Equals, so two null identities are equal and null against a
    /// present identity is not.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Change_monster_ap other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (!object.Equals(Identity, other.Identity)) return false;
      if (Ap != other.Ap) return false;
      if (Flag != other.Flag) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (identity_ != null) hash ^= Identity.GetHashCode();
      if (Ap != 0) hash ^= Ap.GetHashCode();
      if (Flag != false) hash ^= Flag.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Tags are 10 for Identity ((1 &lt;&lt; 3) | 2, length-prefixed), 16 for Ap ((2 &lt;&lt; 3) |
    /// 0) and 24 for Flag ((3 &lt;&lt; 3) | 0). They are written in that order, followed by the
    /// unknown fields.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (identity_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(Identity);
      }
      if (Ap != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Ap);
      }
      if (Flag != false) {
        output.WriteRawTag(24);
        output.WriteBool(Flag);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    /// <summary>
    /// An Ap of 5 costs 1 + 1 = 2 bytes, while an Ap of -1 costs 1 + 10 = 11 bytes because of sign
    /// extension.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (identity_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Identity);
      }
      if (Ap != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Ap);
      }
      // A true bool is always one varint byte, so the size is a fixed tag byte plus that byte.
      if (Flag != false) {
        size += 1 + 1;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// A source with Ap 0 or Flag false leaves the current values as they are, so a merge can set
    /// Flag to true but never back to false.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Change_monster_ap other) {
      if (other == null) {
        return;
      }
      if (other.identity_ != null) {
        // An empty identity is created first so the source's values merge into it rather than
        // replacing the reference.
        if (identity_ == null) {
          Identity = new global::GameProto.Monster_identity_data();
        }
        Identity.MergeFrom(other.Identity);
      }
      if (other.Ap != 0) {
        Ap = other.Ap;
      }
      if (other.Flag != false) {
        Flag = other.Flag;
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
          case 10: {
            if (identity_ == null) {
              Identity = new global::GameProto.Monster_identity_data();
            }
            input.ReadMessage(Identity);
            break;
          }
          // ReadInt32 reads the varint and keeps its low 32 bits, which restores a negative Ap
          // written as 10 bytes.
          case 16: {
            Ap = input.ReadInt32();
            break;
          }
          case 24: {
            Flag = input.ReadBool();
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
