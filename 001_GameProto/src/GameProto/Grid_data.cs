/*
 * Holds the state of one map grid cell as a protobuf message and converts it to and from the
 * protobuf wire format. Callers read and set the seven fields through properties. WriteTo and
 * CalculateSize emit and measure only fields that differ from their defaults, meaning non-null
 * sub-messages and non-zero numbers, in field-number order. MergeFrom(CodedInputStream) reads tags
 * until the input ends, and MergeFrom(Grid_data) overlays another cell onto this one. Tags the
 * type does not recognise are kept in _unknownFields, so they survive a read-then-write round trip
 * and count towards equality and hashing.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  /// <summary>
  /// 格子
  /// </summary>
  public sealed class Grid_data : pb::IMessage<Grid_data> {
    /// <summary>
    /// One shared parser for all instances. Its factory starts every parse from an empty Grid_data,
    /// and MergeFrom(CodedInputStream) then fills it in.
    /// </summary>
    private static readonly pb::MessageParser<Grid_data> _parser = new pb::MessageParser<Grid_data>(() => new Grid_data());
    /// <summary>
    /// Stays null until MergeFrom(CodedInputStream) meets an unrecognised tag. WriteTo,
    /// CalculateSize, Equals and GetHashCode all check for null before using it.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Grid_data> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Looks up this message by its position (46) in the GameData file descriptor's message list.
      // If messages are reordered in that schema, the index must move with them.
      get { return global::GameProto.GameDataReflection.Descriptor.MessageTypes[46]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Grid_data() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Grid_data(Grid_data other) : this() {
      // Sub-messages get their own Clone() instead of sharing the source's instance, so editing
      // the copy's Coord, Terrain or Entity leaves the source untouched. A null sub-message stays
      // null.
      Coord = other.coord_ != null ? other.Coord.Clone() : null;
      state_ = other.state_;
      deadLevel_ = other.deadLevel_;
      cureCount_ = other.cureCount_;
      Terrain = other.terrain_ != null ? other.Terrain.Clone() : null;
      Entity = other.entity_ != null ? other.Entity.Clone() : null;
      seallockId_ = other.seallockId_;
      // Copies the unknown fields too, so a clone serialises to the same bytes as its source.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Grid_data Clone() {
      return new Grid_data(this);
    }

    /// <summary>Field number for the "coord" field.</summary>
    public const int CoordFieldNumber = 1;
    /// <summary>
    /// Null means the coordinate is absent. WriteTo then writes nothing for field 1, and the setter
    /// accepts null to clear it.
    /// </summary>
    private global::GameProto.Coord coord_;
    /// <summary>
    ///坐标
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Coord Coord {
      get { return coord_; }
      set {
        coord_ = value;
      }
    }

    /// <summary>Field number for the "state" field.</summary>
    public const int StateFieldNumber = 2;
    /// <summary>
    /// Enum value 0 is the default. It is never written to the wire, so after a round trip it reads
    /// back the same as an unset field.
    /// </summary>
    private global::GameProto.Grid_state state_ = 0;
    /// <summary>
    ///颜色状态
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Grid_state State {
      get { return state_; }
      set {
        state_ = value;
      }
    }

    /// <summary>Field number for the "dead_level" field.</summary>
    public const int DeadLevelFieldNumber = 3;
    /// <summary>
    /// Zero is not serialised, so a cell with level 0 and a cell that never had the field set are
    /// indistinguishable after parsing.
    /// </summary>
    private uint deadLevel_;
    /// <summary>
    ///瘟疫等级（如果大于0，表示是瘟疫区)
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint DeadLevel {
      get { return deadLevel_; }
      set {
        deadLevel_ = value;
      }
    }

    /// <summary>Field number for the "cure_count" field.</summary>
    public const int CureCountFieldNumber = 4;
    private uint cureCount_;
    /// <summary>
    ///净化回合（回合清零时再感染）
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint CureCount {
      get { return cureCount_; }
      set {
        cureCount_ = value;
      }
    }

    /// <summary>Field number for the "terrain" field.</summary>
    public const int TerrainFieldNumber = 5;
    /// <summary>
    /// Terrain and Entity share the Map_object_data message type but sit under different field
    /// numbers (5 and 6), so each keeps its own instance.
    /// </summary>
    private global::GameProto.Map_object_data terrain_;
    /// <summary>
    ///地块类型id
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Map_object_data Terrain {
      get { return terrain_; }
      set {
        terrain_ = value;
      }
    }

    /// <summary>Field number for the "entity" field.</summary>
    public const int EntityFieldNumber = 6;
    private global::GameProto.Map_object_data entity_;
    /// <summary>
    ///格子上存在对象
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Map_object_data Entity {
      get { return entity_; }
      set {
        entity_ = value;
      }
    }

    /// <summary>Field number for the "seallock_id" field.</summary>
    public const int SeallockIdFieldNumber = 7;
    private uint seallockId_;
    /// <summary>
    ///封印关ID，怪物id
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint SeallockId {
      get { return seallockId_; }
      set {
        seallockId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The `as` cast yields null for any other type, and the typed overload then returns false.
      return Equals(other as Grid_data);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Grid_data other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals treats two nulls as equal and a single null as unequal before it compares
      // the Coord contents.
      if (!object.Equals(Coord, other.Coord)) return false;
      if (State != other.State) return false;
      if (DeadLevel != other.DeadLevel) return false;
      if (CureCount != other.CureCount) return false;
      if (!object.Equals(Terrain, other.Terrain)) return false;
      if (!object.Equals(Entity, other.Entity)) return false;
      if (SeallockId != other.SeallockId) return false;
      // Two cells with identical known fields still differ if they carry different unrecognised
      // fields.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Fields at their default are skipped, so a zero field hashes the same as an absent one.
      // This matches Equals, which also cannot tell them apart.
      int hash = 1;
      if (coord_ != null) hash ^= Coord.GetHashCode();
      if (State != 0) hash ^= State.GetHashCode();
      if (DeadLevel != 0) hash ^= DeadLevel.GetHashCode();
      if (CureCount != 0) hash ^= CureCount.GetHashCode();
      if (terrain_ != null) hash ^= Terrain.GetHashCode();
      if (entity_ != null) hash ^= Entity.GetHashCode();
      if (SeallockId != 0) hash ^= SeallockId.GetHashCode();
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
      if (coord_ != null) {
        // Raw tag 10 is field 1 shifted left by 3, combined with wire type 2 (length-delimited):
        // (1<<3)|2 = 10.
        output.WriteRawTag(10);
        output.WriteMessage(Coord);
      }
      if (State != 0) {
        // Tag 16 = (2<<3)|0, a varint. The enum is written as its int value.
        output.WriteRawTag(16);
        output.WriteEnum((int) State);
      }
      if (DeadLevel != 0) {
        output.WriteRawTag(24);
        output.WriteUInt32(DeadLevel);
      }
      if (CureCount != 0) {
        output.WriteRawTag(32);
        output.WriteUInt32(CureCount);
      }
      if (terrain_ != null) {
        // Tag 42 = (5<<3)|2. Entity below uses 50 = (6<<3)|2.
        output.WriteRawTag(42);
        output.WriteMessage(Terrain);
      }
      if (entity_ != null) {
        output.WriteRawTag(50);
        output.WriteMessage(Entity);
      }
      if (SeallockId != 0) {
        output.WriteRawTag(56);
        output.WriteUInt32(SeallockId);
      }
      // Unknown fields are appended after the known ones, keeping the bytes that were read in
      // without interpreting them.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (coord_ != null) {
        // Every tag here is below 128, so each costs one byte. ComputeMessageSize also counts the
        // sub-message's own length prefix. This must stay in step with WriteTo, or the length
        // prefix written by an enclosing message will be wrong.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Coord);
      }
      if (State != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) State);
      }
      if (DeadLevel != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(DeadLevel);
      }
      if (CureCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(CureCount);
      }
      if (terrain_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Terrain);
      }
      if (entity_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Entity);
      }
      if (SeallockId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(SeallockId);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Grid_data other) {
      // A null source is a no-op rather than an error.
      if (other == null) {
        return;
      }
      // A missing Coord is first replaced by an empty one and then merged into. Fields already set
      // here survive unless the source has non-default values for them.
      if (other.coord_ != null) {
        if (coord_ == null) {
          Coord = new global::GameProto.Coord();
        }
        Coord.MergeFrom(other.Coord);
      }
      // Only non-zero scalars overwrite. For example, merging a source with DeadLevel 0 into a
      // cell with DeadLevel 3 keeps 3, so this path cannot reset a value to zero.
      if (other.State != 0) {
        State = other.State;
      }
      if (other.DeadLevel != 0) {
        DeadLevel = other.DeadLevel;
      }
      if (other.CureCount != 0) {
        CureCount = other.CureCount;
      }
      if (other.terrain_ != null) {
        if (terrain_ == null) {
          Terrain = new global::GameProto.Map_object_data();
        }
        Terrain.MergeFrom(other.Terrain);
      }
      if (other.entity_ != null) {
        if (entity_ == null) {
          Entity = new global::GameProto.Map_object_data();
        }
        Entity.MergeFrom(other.Entity);
      }
      if (other.SeallockId != 0) {
        SeallockId = other.SeallockId;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unrecognised tags are skipped into _unknownFields instead of failing the parse.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            // When field 1 appears more than once, each occurrence merges into the same Coord
            // instance instead of replacing it.
            if (coord_ == null) {
              Coord = new global::GameProto.Coord();
            }
            input.ReadMessage(Coord);
            break;
          }
          case 16: {
            // Writes the field directly. The cast keeps any int read from the wire, even one with
            // no named Grid_state member.
            state_ = (global::GameProto.Grid_state) input.ReadEnum();
            break;
          }
          case 24: {
            DeadLevel = input.ReadUInt32();
            break;
          }
          case 32: {
            CureCount = input.ReadUInt32();
            break;
          }
          case 42: {
            if (terrain_ == null) {
              Terrain = new global::GameProto.Map_object_data();
            }
            input.ReadMessage(Terrain);
            break;
          }
          case 50: {
            if (entity_ == null) {
              Entity = new global::GameProto.Map_object_data();
            }
            input.ReadMessage(Entity);
            break;
          }
          // Tag 56 = (7<<3)|0. A repeated occurrence simply overwrites the earlier value.
          case 56: {
            SeallockId = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
