/*
 * Bundles a Coord, a DiamondCount, a NewBuilding of type Map_object_data and a list of
 * Change_monster_ap entries as one protobuf message. It also supplies the copy, equality, hashing
 * and wire members that Google.Protobuf calls through IMessage. The two nested messages use null
 * to mean absent, so every member tests them for null instead of comparing them against a default.
 * The list is always present and may be empty. Merging, whether from another instance or from the
 * wire, combines nested messages field by field instead of replacing them, and appends to the
 * list.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Monster_built_event : pb::IMessage<Monster_built_event> {
    private static readonly pb::MessageParser<Monster_built_event> _parser = new pb::MessageParser<Monster_built_event>(() => new Monster_built_event());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Monster_built_event> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::GameProto.NetworkReflection.Descriptor.MessageTypes[51]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Monster_built_event() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Monster_built_event(Monster_built_event other) : this() {
      // Each nested message is copied through its own Clone, so edits to the copy's Coord or
      // NewBuilding don't reach the source. Null stays null.
      coord_ = other.coord_ != null ? other.coord_.Clone() : null;
      diamondCount_ = other.diamondCount_;
      newBuilding_ = other.newBuilding_ != null ? other.newBuilding_.Clone() : null;
      monsterList_ = other.monsterList_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Monster_built_event Clone() {
      return new Monster_built_event(this);
    }

    /// <summary>Field number for the "coord" field.</summary>
    public const int CoordFieldNumber = 1;
    private global::GameProto.Coord coord_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Coord Coord {
      get { return coord_; }
      set {
        // There is no null check here, unlike the string fields: assigning null marks the
        // coordinate absent. The object is stored by reference.
        coord_ = value;
      }
    }

    /// <summary>Field number for the "diamond_count" field.</summary>
    public const int DiamondCountFieldNumber = 2;
    private uint diamondCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint DiamondCount {
      get { return diamondCount_; }
      set {
        diamondCount_ = value;
      }
    }

    /// <summary>Field number for the "new_building" field.</summary>
    public const int NewBuildingFieldNumber = 3;
    private global::GameProto.Map_object_data newBuilding_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Map_object_data NewBuilding {
      get { return newBuilding_; }
      set {
        newBuilding_ = value;
      }
    }

    /// <summary>Field number for the "monster_list" field.</summary>
    public const int MonsterListFieldNumber = 4;
    private static readonly pb::FieldCodec<global::GameProto.Change_monster_ap> _repeated_monsterList_codec
        = pb::FieldCodec.ForMessage(34, global::GameProto.Change_monster_ap.Parser);
    /// <summary>
    /// Readonly with no setter, so the list changes only through MonsterList's own methods.
    /// </summary>
    private readonly pbc::RepeatedField<global::GameProto.Change_monster_ap> monsterList_ = new pbc::RepeatedField<global::GameProto.Change_monster_ap>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::GameProto.Change_monster_ap> MonsterList {
      get { return monsterList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Monster_built_event);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Monster_built_event other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals returns true when both are null and false when only one is; otherwise it
      // calls the nested Equals.
      if (!object.Equals(Coord, other.Coord)) return false;
      if (DiamondCount != other.DiamondCount) return false;
      if (!object.Equals(NewBuilding, other.NewBuilding)) return false;
      if(!monsterList_.Equals(other.monsterList_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // An absent nested message adds nothing. A present one adds its own hash, even when all its
      // fields are at their defaults.
      if (coord_ != null) hash ^= Coord.GetHashCode();
      if (DiamondCount != 0) hash ^= DiamondCount.GetHashCode();
      if (newBuilding_ != null) hash ^= NewBuilding.GetHashCode();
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
      if (coord_ != null) {
        // Tag 10 is field 1, length-delimited. WriteMessage writes the Coord's CalculateSize as a
        // varint before its bytes, so an empty but non-null Coord is still sent as 2 bytes.
        output.WriteRawTag(10);
        output.WriteMessage(Coord);
      }
      if (DiamondCount != 0) {
        output.WriteRawTag(16);
        output.WriteUInt32(DiamondCount);
      }
      if (newBuilding_ != null) {
        // Tag 26 is (3 << 3) | 2, which writes NewBuilding as length-delimited.
        output.WriteRawTag(26);
        output.WriteMessage(NewBuilding);
      }
      // Each Change_monster_ap is written as its own tag-34 record, (4 << 3) | 2, after the
      // singular fields.
      monsterList_.WriteTo(output, _repeated_monsterList_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (coord_ != null) {
        // The size is a tag byte, a length prefix and the nested size: a Coord reporting 4 bytes
        // costs 1 + 1 + 4 = 6.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Coord);
      }
      if (DiamondCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(DiamondCount);
      }
      if (newBuilding_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(NewBuilding);
      }
      size += monsterList_.CalculateSize(_repeated_monsterList_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Monster_built_event other) {
      if (other == null) {
        return;
      }
      if (other.coord_ != null) {
        // The target is created first when absent. When one already exists, other's Coord is
        // merged into it rather than replacing it.
        if (coord_ == null) {
          Coord = new global::GameProto.Coord();
        }
        Coord.MergeFrom(other.Coord);
      }
      if (other.DiamondCount != 0) {
        DiamondCount = other.DiamondCount;
      }
      if (other.newBuilding_ != null) {
        if (newBuilding_ == null) {
          NewBuilding = new global::GameProto.Map_object_data();
        }
        NewBuilding.MergeFrom(other.NewBuilding);
      }
      // Appends: 2 entries merged into 3 give 5, duplicates included.
      monsterList_.Add(other.monsterList_);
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
            // A second Coord record in the stream merges into the first instead of starting fresh,
            // which matches the message-to-message merge.
            if (coord_ == null) {
              Coord = new global::GameProto.Coord();
            }
            input.ReadMessage(Coord);
            break;
          }
          case 16: {
            DiamondCount = input.ReadUInt32();
            break;
          }
          case 26: {
            if (newBuilding_ == null) {
              NewBuilding = new global::GameProto.Map_object_data();
            }
            // ReadMessage reads the length prefix and limits NewBuilding's own MergeFrom to that
            // many bytes.
            input.ReadMessage(NewBuilding);
            break;
          }
          case 34: {
            // Reads one list entry per tag-34 record, in the order the records appear.
            monsterList_.AddEntriesFrom(input, _repeated_monsterList_codec);
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
