/*
 * Carries a monster enter-home event as a protocol buffer message: a signed 64-bit timestamp, an
 * optional Coord and a list of monster identities. Parser builds an instance from a stream through
 * MergeFrom(CodedInputStream). WriteTo emits fields in field-number order, and CalculateSize
 * predicts that output exactly. A zero timestamp, a null coord and an empty list are all omitted
 * from the wire, and unrecognised tags are held in _unknownFields so they round-trip.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Monster_enter_home_event : pb::IMessage<Monster_enter_home_event> {
    private static readonly pb::MessageParser<Monster_enter_home_event> _parser = new pb::MessageParser<Monster_enter_home_event>(() => new Monster_enter_home_event());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Monster_enter_home_event> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Position 52 among the NetworkReflection message types; the index must follow that
      // descriptor's declaration order, or Descriptor describes a different type.
      get { return global::GameProto.NetworkReflection.Descriptor.MessageTypes[52]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Monster_enter_home_event() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Monster_enter_home_event(Monster_enter_home_event other) : this() {
      timestamp_ = other.timestamp_;
      // Coord is cloned, not shared, and a null coord stays null.
      coord_ = other.coord_ != null ? other.coord_.Clone() : null;
      // The list is cloned, so the two messages do not share one list.
      monsterList_ = other.monsterList_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Monster_enter_home_event Clone() {
      return new Monster_enter_home_event(this);
    }

    /// <summary>Field number for the "timestamp" field.</summary>
    public const int TimestampFieldNumber = 1;
    /// <summary>
    /// A signed 64-bit value in which zero counts as unset.
    /// </summary>
    private long timestamp_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long Timestamp {
      get { return timestamp_; }
      set {
        timestamp_ = value;
      }
    }

    /// <summary>Field number for the "coord" field.</summary>
    public const int CoordFieldNumber = 2;
    /// <summary>
    /// Null means absent; assigning null removes the field from the output.
    /// </summary>
    private global::GameProto.Coord coord_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Coord Coord {
      get { return coord_; }
      set {
        coord_ = value;
      }
    }

    /// <summary>Field number for the "monster_list" field.</summary>
    public const int MonsterListFieldNumber = 3;
    /// <summary>
    /// Tag 26 = field 3 &lt;&lt; 3 | 2, so every identity in the list is written under this tag as
    /// its own length-prefixed record.
    /// </summary>
    private static readonly pb::FieldCodec<global::GameProto.Monster_identity_data> _repeated_monsterList_codec
        = pb::FieldCodec.ForMessage(26, global::GameProto.Monster_identity_data.Parser);
    /// <summary>
    /// Readonly and never null; change its contents through the RepeatedField methods.
    /// </summary>
    private readonly pbc::RepeatedField<global::GameProto.Monster_identity_data> monsterList_ = new pbc::RepeatedField<global::GameProto.Monster_identity_data>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::GameProto.Monster_identity_data> MonsterList {
      get { return monsterList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Monster_enter_home_event);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Monster_enter_home_event other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Timestamp != other.Timestamp) return false;
      // object.Equals handles the case where one or both coords are null.
      if (!object.Equals(Coord, other.Coord)) return false;
      if(!monsterList_.Equals(other.monsterList_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // 0L is the unset timestamp, so it is left out of the hash, as it is left off the wire.
      if (Timestamp != 0L) hash ^= Timestamp.GetHashCode();
      if (coord_ != null) hash ^= Coord.GetHashCode();
      hash ^= monsterList_.GetHashCode();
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
      if (Timestamp != 0L) {
        // Tag 8 = field 1 << 3 | 0 (varint).
        output.WriteRawTag(8);
        // WriteInt64 encodes negative values as ten-byte varints, so a negative Timestamp costs 11
        // bytes including its tag.
        output.WriteInt64(Timestamp);
      }
      if (coord_ != null) {
        // Tag 18 = field 2 << 3 | 2, so the coord is written as a length-prefixed nested message.
        output.WriteRawTag(18);
        output.WriteMessage(Coord);
      }
      // Writes nothing when the list is empty.
      monsterList_.WriteTo(output, _repeated_monsterList_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must follow WriteTo's conditions exactly. For example, Timestamp = 1 adds 2 bytes: one for
      // the tag and one for the varint.
      int size = 0;
      if (Timestamp != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(Timestamp);
      }
      if (coord_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Coord);
      }
      size += monsterList_.CalculateSize(_repeated_monsterList_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Monster_enter_home_event other) {
      // A null source leaves this message unchanged.
      if (other == null) {
        return;
      }
      if (other.Timestamp != 0L) {
        Timestamp = other.Timestamp;
      }
      // A set coord in other is merged into this coord, which is created first if missing.
      if (other.coord_ != null) {
        if (coord_ == null) {
          Coord = new global::GameProto.Coord();
        }
        Coord.MergeFrom(other.Coord);
      }
      // Identities from other are appended after those already here.
      monsterList_.Add(other.monsterList_);
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Stops when ReadTag returns 0, at the end of input or at the limit of an enclosing message.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unrecognised tags are kept so that WriteTo can emit them again.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            Timestamp = input.ReadInt64();
            break;
          }
          case 18: {
            if (coord_ == null) {
              // A second tag-18 record merges into the coord already read rather than replacing
              // it.
              Coord = new global::GameProto.Coord();
            }
            input.ReadMessage(Coord);
            break;
          }
          case 26: {
            // Each tag-26 record appends one identity.
            monsterList_.AddEntriesFrom(input, _repeated_monsterList_codec);
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
