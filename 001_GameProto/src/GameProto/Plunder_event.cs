/*
 * Describes one plunder event as a protobuf message with three fields: a Plunder_operate value, a
 * uint enemy id and an optional Plunder_check_data payload. Operate counts as unset when it equals
 * Plunder_operate.Default, the id when it is zero, and the payload when it is null. Unset fields
 * are skipped when writing, sizing, hashing and merging, so a reader rebuilds them from defaults.
 * MergeFrom(CodedInputStream) reads fields back by wire tag and keeps unrecognised tags in
 * _unknownFields so they survive a round trip.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Plunder_event : pb::IMessage<Plunder_event> {
    private static readonly pb::MessageParser<Plunder_event> _parser = new pb::MessageParser<Plunder_event>(() => new Plunder_event());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Plunder_event> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // The descriptor is index 74 in NetworkReflection's message list, which ties this type to
      // its place in that schema.
      get { return global::GameProto.NetworkReflection.Descriptor.MessageTypes[74]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Plunder_event() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Plunder_event(Plunder_event other) : this() {
      operate_ = other.operate_;
      enemyId_ = other.enemyId_;
      // The payload is cloned so the copy does not share it with the source; a null payload stays
      // null.
      checkData_ = other.checkData_ != null ? other.checkData_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Plunder_event Clone() {
      return new Plunder_event(this);
    }

    /// <summary>Field number for the "operate" field.</summary>
    public const int OperateFieldNumber = 1;
    /// <summary>
    /// Starts at Plunder_operate.Default, the value WriteTo treats as absent.
    /// </summary>
    private global::GameProto.Plunder_operate operate_ = global::GameProto.Plunder_operate.Default;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Plunder_operate Operate {
      get { return operate_; }
      set {
        operate_ = value;
      }
    }

    /// <summary>Field number for the "enemy_id" field.</summary>
    public const int EnemyIdFieldNumber = 2;
    private uint enemyId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint EnemyId {
      get { return enemyId_; }
      set {
        enemyId_ = value;
      }
    }

    /// <summary>Field number for the "check_data" field.</summary>
    public const int CheckDataFieldNumber = 3;
    private global::GameProto.Plunder_check_data checkData_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Plunder_check_data CheckData {
      get { return checkData_; }
      set {
        checkData_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Plunder_event);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Plunder_event other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Enums compare by their numeric value, so a number read from the wire that has no named
      // member still takes part in equality.
      if (Operate != other.Operate) return false;
      if (EnemyId != other.EnemyId) return false;
      if (!object.Equals(CheckData, other.CheckData)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // A Default operate, a zero id and a null payload are left out, so an empty event hashes to
      // 1 and equal events hash alike.
      if (Operate != global::GameProto.Plunder_operate.Default) hash ^= Operate.GetHashCode();
      if (EnemyId != 0) hash ^= EnemyId.GetHashCode();
      if (checkData_ != null) hash ^= CheckData.GetHashCode();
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
      if (Operate != global::GameProto.Plunder_operate.Default) {
        output.WriteRawTag(8);
        // Tag 8 is field 1 as a varint; the enum is written as its int value.
        output.WriteEnum((int) Operate);
      }
      if (EnemyId != 0) {
        // Tag 16 is field 2 as a varint (2 << 3 | 0).
        output.WriteRawTag(16);
        output.WriteUInt32(EnemyId);
      }
      if (checkData_ != null) {
        // Tag 26 is field 3, length-delimited, so the payload's length is written before its
        // bytes.
        output.WriteRawTag(26);
        output.WriteMessage(CheckData);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Operate != global::GameProto.Plunder_operate.Default) {
        // The int is sized as a varint. An operate value below 128 takes 1 byte, or 2 bytes
        // including the tag, while a negative value would take 10.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Operate);
      }
      if (EnemyId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(EnemyId);
      }
      if (checkData_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(CheckData);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Plunder_event other) {
      if (other == null) {
        return;
      }
      // A Default operate in other never overwrites the value held here.
      if (other.Operate != global::GameProto.Plunder_operate.Default) {
        Operate = other.Operate;
      }
      if (other.EnemyId != 0) {
        EnemyId = other.EnemyId;
      }
      if (other.checkData_ != null) {
        if (checkData_ == null) {
          CheckData = new global::GameProto.Plunder_check_data();
        }
        // Merges into the existing payload, so fields set only here are kept.
        CheckData.MergeFrom(other.CheckData);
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
            // Casting an int to an enum does no range check, so a number with no named
            // Plunder_operate member is kept as that raw value.
            Operate = (global::GameProto.Plunder_operate) input.ReadEnum();
            break;
          }
          case 16: {
            EnemyId = input.ReadUInt32();
            break;
          }
          case 26: {
            // A second tag 26 merges into the payload read earlier instead of replacing it.
            if (checkData_ == null) {
              CheckData = new global::GameProto.Plunder_check_data();
            }
            input.ReadMessage(CheckData);
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
