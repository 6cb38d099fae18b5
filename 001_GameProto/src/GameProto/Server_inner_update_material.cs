/*
 * Carries a list of Update_material entries together with an AFFECT_MATERIAL_TYPE, an optional
 * Map_object_data named Floating, and three unsigned ids, and moves them to and from the protobuf
 * wire format. Scalar and enum fields follow proto3 rules: a zero or Null value counts as absent,
 * so it is not written, not hashed, and cannot overwrite a value in MergeFrom. Floating is the
 * only field that can be null; every method checks it before use and creates it when needed while
 * merging or parsing. WriteTo and CalculateSize visit the fields in the same order under the same
 * conditions, so the computed size matches the output.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Server_inner_update_material : pb::IMessage<Server_inner_update_material> {
    /// <summary>
    /// Each parse starts from a new empty instance built by this factory.
    /// </summary>
    private static readonly pb::MessageParser<Server_inner_update_material> _parser = new pb::MessageParser<Server_inner_update_material>(() => new Server_inner_update_material());
    /// <summary>
    /// Holds tags not handled in the parse switch. It stays null until one is read.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Server_inner_update_material> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::GameProto.NetworkReflection.Descriptor.MessageTypes[123]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Server_inner_update_material() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Server_inner_update_material(Server_inner_update_material other) : this() {
      // The list is cloned, and Floating is cloned when present, so the copy shares no mutable
      // part with other. The uint and enum fields are plain value copies.
      list_ = other.list_.Clone();
      actType_ = other.actType_;
      floating_ = other.floating_ != null ? other.floating_.Clone() : null;
      activityId_ = other.activityId_;
      vipExp_ = other.vipExp_;
      unlockId_ = other.unlockId_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Server_inner_update_material Clone() {
      return new Server_inner_update_material(this);
    }

    /// <summary>Field number for the "list" field.</summary>
    public const int ListFieldNumber = 1;
    /// <summary>
    /// Tag 10 = (1 &lt;&lt; 3) | 2: field 1, length-delimited, with one tag per entry.
    /// </summary>
    private static readonly pb::FieldCodec<global::GameProto.Update_material> _repeated_list_codec
        = pb::FieldCodec.ForMessage(10, global::GameProto.Update_material.Parser);
    private readonly pbc::RepeatedField<global::GameProto.Update_material> list_ = new pbc::RepeatedField<global::GameProto.Update_material>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::GameProto.Update_material> List {
      get { return list_; }
    }

    /// <summary>Field number for the "act_type" field.</summary>
    public const int ActTypeFieldNumber = 2;
    /// <summary>
    /// Defaults to Null, which WriteTo treats as not set.
    /// </summary>
    private global::GameProto.AFFECT_MATERIAL_TYPE actType_ = global::GameProto.AFFECT_MATERIAL_TYPE.Null;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.AFFECT_MATERIAL_TYPE ActType {
      get { return actType_; }
      set {
        actType_ = value;
      }
    }

    /// <summary>Field number for the "floating" field.</summary>
    public const int FloatingFieldNumber = 3;
    /// <summary>
    /// Null means absent. The setter accepts null, which drops the field from the output.
    /// </summary>
    private global::GameProto.Map_object_data floating_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Map_object_data Floating {
      get { return floating_; }
      set {
        floating_ = value;
      }
    }

    /// <summary>Field number for the "activity_id" field.</summary>
    public const int ActivityIdFieldNumber = 4;
    /// <summary>
    /// Zero is the unset value for this field and the next two uint fields. None of them is written
    /// while it is zero.
    /// </summary>
    private uint activityId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ActivityId {
      get { return activityId_; }
      set {
        activityId_ = value;
      }
    }

    /// <summary>Field number for the "vip_exp" field.</summary>
    public const int VipExpFieldNumber = 5;
    private uint vipExp_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint VipExp {
      get { return vipExp_; }
      set {
        vipExp_ = value;
      }
    }

    /// <summary>Field number for the "unlock_id" field.</summary>
    public const int UnlockIdFieldNumber = 6;
    private uint unlockId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint UnlockId {
      get { return unlockId_; }
      set {
        unlockId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Server_inner_update_material);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Server_inner_update_material other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if(!list_.Equals(other.list_)) return false;
      if (ActType != other.ActType) return false;
      // object.Equals handles a null on either side: two nulls are equal, and one null against a
      // set value is not.
      if (!object.Equals(Floating, other.Floating)) return false;
      if (ActivityId != other.ActivityId) return false;
      if (VipExp != other.VipExp) return false;
      if (UnlockId != other.UnlockId) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Only fields that differ from their defaults are XORed into the hash, which is the same set
      // of fields WriteTo would emit.
      int hash = 1;
      hash ^= list_.GetHashCode();
      if (ActType != global::GameProto.AFFECT_MATERIAL_TYPE.Null) hash ^= ActType.GetHashCode();
      if (floating_ != null) hash ^= Floating.GetHashCode();
      if (ActivityId != 0) hash ^= ActivityId.GetHashCode();
      if (VipExp != 0) hash ^= VipExp.GetHashCode();
      if (UnlockId != 0) hash ^= UnlockId.GetHashCode();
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
      // The list goes first because it is field 1. Each entry is written as tag 10, then a length,
      // then the entry's bytes.
      list_.WriteTo(output, _repeated_list_codec);
      if (ActType != global::GameProto.AFFECT_MATERIAL_TYPE.Null) {
        output.WriteRawTag(16);
        output.WriteEnum((int) ActType);
      }
      if (floating_ != null) {
        // Tag 26 = (3 << 3) | 2. WriteMessage writes the nested message's size before its body.
        output.WriteRawTag(26);
        output.WriteMessage(Floating);
      }
      if (ActivityId != 0) {
        // Tags 32, 40 and 48 are fields 4, 5 and 6 as varints; for example, (4 << 3) | 0 = 32.
        output.WriteRawTag(32);
        output.WriteUInt32(ActivityId);
      }
      if (VipExp != 0) {
        output.WriteRawTag(40);
        output.WriteUInt32(VipExp);
      }
      if (UnlockId != 0) {
        output.WriteRawTag(48);
        output.WriteUInt32(UnlockId);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      size += list_.CalculateSize(_repeated_list_codec);
      if (ActType != global::GameProto.AFFECT_MATERIAL_TYPE.Null) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ActType);
      }
      if (floating_ != null) {
        // ComputeMessageSize counts the length prefix as well as the body, so only the one tag
        // byte is added here.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Floating);
      }
      if (ActivityId != 0) {
        // Example: ActivityId 300 needs a 2-byte varint, so this adds 1 + 2 = 3.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ActivityId);
      }
      if (VipExp != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(VipExp);
      }
      if (UnlockId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(UnlockId);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Server_inner_update_material other) {
      if (other == null) {
        return;
      }
      // Entries from other are appended after the existing ones, and nothing is deduplicated.
      list_.Add(other.list_);
      if (other.ActType != global::GameProto.AFFECT_MATERIAL_TYPE.Null) {
        ActType = other.ActType;
      }
      // When both sides have Floating, other's values are merged into the existing object field by
      // field rather than replacing it. When only other has one, a new object is made first, so
      // this instance never holds other's own Floating.
      if (other.floating_ != null) {
        if (floating_ == null) {
          Floating = new global::GameProto.Map_object_data();
        }
        Floating.MergeFrom(other.Floating);
      }
      // A zero in other never clears a nonzero value here.
      if (other.ActivityId != 0) {
        ActivityId = other.ActivityId;
      }
      if (other.VipExp != 0) {
        VipExp = other.VipExp;
      }
      if (other.UnlockId != 0) {
        UnlockId = other.UnlockId;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unrecognised tags are stored rather than rejected, including a known field number
            // sent with a different wire type.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            list_.AddEntriesFrom(input, _repeated_list_codec);
            break;
          }
          case 16: {
            ActType = (global::GameProto.AFFECT_MATERIAL_TYPE) input.ReadEnum();
            break;
          }
          case 26: {
            // Floating is created only when missing, so a second occurrence of tag 26 merges into
            // the Floating already read.
            if (floating_ == null) {
              Floating = new global::GameProto.Map_object_data();
            }
            input.ReadMessage(Floating);
            break;
          }
          case 32: {
            // Later occurrences of the same tag overwrite earlier ones, so the last value read
            // wins.
            ActivityId = input.ReadUInt32();
            break;
          }
          case 40: {
            VipExp = input.ReadUInt32();
            break;
          }
          case 48: {
            UnlockId = input.ReadUInt32();
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
