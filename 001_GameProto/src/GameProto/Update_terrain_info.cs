/*
 * Describes one terrain cell update as protobuf fields 1 to 6: a uint type, an optional Coord
 * submessage, a Grid_state, and dead_level, cure_count and remove_flag values. Every path treats a
 * field equal to its default (0, false, null or Grid_state.Locked) as absent. WriteTo and
 * CalculateSize skip such a field, GetHashCode ignores it, and MergeFrom(other) does not copy it.
 * Parsing overwrites scalars with the last value read and merges repeated Coord occurrences into
 * one instance. Update_terrain_event carries lists of these.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Update_terrain_info : pb::IMessage<Update_terrain_info> {
    private static readonly pb::MessageParser<Update_terrain_info> _parser = new pb::MessageParser<Update_terrain_info>(() => new Update_terrain_info());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Update_terrain_info> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index into NetworkReflection's message list; it must match this message's position there.
      get { return global::GameProto.NetworkReflection.Descriptor.MessageTypes[68]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Update_terrain_info() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Update_terrain_info(Update_terrain_info other) : this() {
      type_ = other.type_;
      // Only Coord is a reference and is cloned; the enum, integers and bool are copied by value.
      coord_ = other.coord_ != null ? other.coord_.Clone() : null;
      state_ = other.state_;
      deadLevel_ = other.deadLevel_;
      cureCount_ = other.cureCount_;
      removeFlag_ = other.removeFlag_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Update_terrain_info Clone() {
      return new Update_terrain_info(this);
    }

    /// <summary>Field number for the "type" field.</summary>
    public const int TypeFieldNumber = 1;
    private uint type_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Type {
      get { return type_; }
      set {
        type_ = value;
      }
    }

    /// <summary>Field number for the "coord" field.</summary>
    public const int CoordFieldNumber = 2;
    private global::GameProto.Coord coord_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Coord Coord {
      get { return coord_; }
      set {
        coord_ = value;
      }
    }

    /// <summary>Field number for the "state" field.</summary>
    public const int StateFieldNumber = 3;
    /// <summary>
    /// Starts at Grid_state.Locked, the value every other method treats as unset, so a fresh
    /// message writes no state field.
    /// </summary>
    private global::GameProto.Grid_state state_ = global::GameProto.Grid_state.Locked;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Grid_state State {
      get { return state_; }
      set {
        state_ = value;
      }
    }

    /// <summary>Field number for the "dead_level" field.</summary>
    public const int DeadLevelFieldNumber = 4;
    private uint deadLevel_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint DeadLevel {
      get { return deadLevel_; }
      set {
        deadLevel_ = value;
      }
    }

    /// <summary>Field number for the "cure_count" field.</summary>
    public const int CureCountFieldNumber = 5;
    private uint cureCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint CureCount {
      get { return cureCount_; }
      set {
        cureCount_ = value;
      }
    }

    /// <summary>Field number for the "remove_flag" field.</summary>
    public const int RemoveFlagFieldNumber = 6;
    private bool removeFlag_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool RemoveFlag {
      get { return removeFlag_; }
      set {
        removeFlag_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Update_terrain_info);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Update_terrain_info other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares every field including defaults, so a message with State explicitly set to Locked
      // equals one where State was never set.
      if (Type != other.Type) return false;
      if (!object.Equals(Coord, other.Coord)) return false;
      if (State != other.State) return false;
      if (DeadLevel != other.DeadLevel) return false;
      if (CureCount != other.CureCount) return false;
      if (RemoveFlag != other.RemoveFlag) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // A field is hashed only when it differs from its default, which matches the presence rules
      // used by WriteTo.
      if (Type != 0) hash ^= Type.GetHashCode();
      if (coord_ != null) hash ^= Coord.GetHashCode();
      if (State != global::GameProto.Grid_state.Locked) hash ^= State.GetHashCode();
      if (DeadLevel != 0) hash ^= DeadLevel.GetHashCode();
      if (CureCount != 0) hash ^= CureCount.GetHashCode();
      if (RemoveFlag != false) hash ^= RemoveFlag.GetHashCode();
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
      // Tag 8 = (1 << 3) | 0: field 1 as a varint.
      if (Type != 0) {
        output.WriteRawTag(8);
        output.WriteUInt32(Type);
      }
      if (coord_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(Coord);
      }
      // Locked is never written. A reader that sees no field 3 keeps its default Locked, so the
      // value still round-trips.
      if (State != global::GameProto.Grid_state.Locked) {
        output.WriteRawTag(24);
        output.WriteEnum((int) State);
      }
      if (DeadLevel != 0) {
        output.WriteRawTag(32);
        output.WriteUInt32(DeadLevel);
      }
      if (CureCount != 0) {
        output.WriteRawTag(40);
        output.WriteUInt32(CureCount);
      }
      if (RemoveFlag != false) {
        output.WriteRawTag(48);
        output.WriteBool(RemoveFlag);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Type != 0) {
        // Tags up to field 15 fit in one byte, hence the 1 +. For example, Type = 300 needs a
        // 2-byte varint, so 3 bytes in total.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Type);
      }
      if (coord_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Coord);
      }
      if (State != global::GameProto.Grid_state.Locked) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) State);
      }
      if (DeadLevel != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(DeadLevel);
      }
      if (CureCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(CureCount);
      }
      if (RemoveFlag != false) {
        // A bool is a one-byte tag plus a one-byte varint, so it always takes 2 bytes.
        size += 1 + 1;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Update_terrain_info other) {
      if (other == null) {
        return;
      }
      // Only non-default values overwrite, so a merge can never reset Type, State, DeadLevel,
      // CureCount or RemoveFlag to their defaults; clearing one needs a direct set.
      if (other.Type != 0) {
        Type = other.Type;
      }
      if (other.coord_ != null) {
        if (coord_ == null) {
          Coord = new global::GameProto.Coord();
        }
        // Coord is merged field by field into the existing or newly created instance rather than
        // replaced.
        Coord.MergeFrom(other.Coord);
      }
      if (other.State != global::GameProto.Grid_state.Locked) {
        State = other.State;
      }
      if (other.DeadLevel != 0) {
        DeadLevel = other.DeadLevel;
      }
      if (other.CureCount != 0) {
        CureCount = other.CureCount;
      }
      if (other.RemoveFlag != false) {
        RemoveFlag = other.RemoveFlag;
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
            // If a scalar tag appears more than once, the last value read wins.
            Type = input.ReadUInt32();
            break;
          }
          case 18: {
            if (coord_ == null) {
              Coord = new global::GameProto.Coord();
            }
            input.ReadMessage(Coord);
            break;
          }
          case 24: {
            // ReadEnum returns an int and the cast accepts any value, so a number Grid_state does
            // not name is stored as is.
            State = (global::GameProto.Grid_state) input.ReadEnum();
            break;
          }
          case 32: {
            DeadLevel = input.ReadUInt32();
            break;
          }
          case 40: {
            CureCount = input.ReadUInt32();
            break;
          }
          case 48: {
            RemoveFlag = input.ReadBool();
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
