/*
 * Carries a pair of unsigned ids, OnlyId as field 1 and MonsterId as field 2, and converts them to
 * and from the protobuf wire format. MergeFrom(CodedInputStream) fills an instance from bytes, and
 * WriteTo and CalculateSize emit the same two fields in field-number order.
 * MergeFrom(Monster_identity_data) copies over only the nonzero values. Because zero is never
 * written, an instance with both ids zero looks the same on the wire as an empty one. The event
 * messages in this document nest it as their Identity field.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Monster_identity_data : pb::IMessage<Monster_identity_data> {
    private static readonly pb::MessageParser<Monster_identity_data> _parser = new pb::MessageParser<Monster_identity_data>(() => new Monster_identity_data());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Monster_identity_data> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Takes entry 11 of the GameData descriptor's message list; the index is tied to that list's
      // order.
      get { return global::GameProto.GameDataReflection.Descriptor.MessageTypes[11]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Monster_identity_data() {
      OnConstruction();
    }

    partial void OnConstruction();

    /// <summary>
    /// Both ids are plain values, so assigning them gives an independent copy; only the unknown
    /// fields go through Clone.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Monster_identity_data(Monster_identity_data other) : this() {
      onlyId_ = other.onlyId_;
      monsterId_ = other.monsterId_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Monster_identity_data Clone() {
      return new Monster_identity_data(this);
    }

    /// <summary>Field number for the "only_id" field.</summary>
    public const int OnlyIdFieldNumber = 1;
    /// <summary>
    /// Zero means unset for both ids: it is skipped in WriteTo, CalculateSize, GetHashCode and
    /// MergeFrom.
    /// </summary>
    private uint onlyId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint OnlyId {
      get { return onlyId_; }
      set {
        onlyId_ = value;
      }
    }

    /// <summary>Field number for the "monster_id" field.</summary>
    public const int MonsterIdFieldNumber = 2;
    private uint monsterId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint MonsterId {
      get { return monsterId_; }
      set {
        monsterId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Monster_identity_data);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Monster_identity_data other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares both ids and then the unknown fields; two instances that differ only in
      // undeclared data are unequal.
      if (OnlyId != other.OnlyId) return false;
      if (MonsterId != other.MonsterId) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // XORs only nonzero ids into the seed 1. With OnlyId 5 and MonsterId 5 the two hashes cancel
      // and the result is 1, the same as an empty instance; this is allowed, because equal hashes
      // do not have to mean equal values.
      if (OnlyId != 0) hash ^= OnlyId.GetHashCode();
      if (MonsterId != 0) hash ^= MonsterId.GetHashCode();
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
      if (OnlyId != 0) {
        // Tag 8 marks field 1 and tag 16 below marks field 2, both following (field number << 3) |
        // 0 for varints.
        output.WriteRawTag(8);
        output.WriteUInt32(OnlyId);
      }
      if (MonsterId != 0) {
        output.WriteRawTag(16);
        output.WriteUInt32(MonsterId);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (OnlyId != 0) {
        // Each id costs one tag byte plus 1 to 5 varint bytes: OnlyId 1 and MonsterId 200 give 2 +
        // 3 = 5 bytes.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(OnlyId);
      }
      if (MonsterId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(MonsterId);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Monster_identity_data other) {
      if (other == null) {
        return;
      }
      // Only nonzero ids override, so a merge can never reset an id back to zero.
      if (other.OnlyId != 0) {
        OnlyId = other.OnlyId;
      }
      if (other.MonsterId != 0) {
        MonsterId = other.MonsterId;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Loops until ReadTag returns 0 at end of input; a later occurrence of a field overwrites
      // the earlier value.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Any tag other than 8 or 16 is kept, and WriteTo writes it back after the declared
            // fields.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            OnlyId = input.ReadUInt32();
            break;
          }
          case 16: {
            MonsterId = input.ReadUInt32();
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
