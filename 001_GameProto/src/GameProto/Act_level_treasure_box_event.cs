/*
 * Represents a treasure-box action with an Act_treasure_box_type, a box index, a diamond count, a
 * finish time, a Box_lay_place and an optional nested Add_object_info. It carries the protobuf
 * methods to copy, compare, size, write and parse it. Each field is unset at its default (Unlock,
 * 0, 0, 0, Camp, null), and WriteTo, CalculateSize, GetHashCode and MergeFrom all skip unset
 * fields in the same order, so the written bytes and the computed size agree. Because Unlock and
 * Camp are the defaults, a message carrying them sends nothing for those fields, and the reader
 * gets them back from the field initialisers. Unrecognised tags go into _unknownFields and are
 * written out after field 6.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Act_level_treasure_box_event : pb::IMessage<Act_level_treasure_box_event> {
    private static readonly pb::MessageParser<Act_level_treasure_box_event> _parser = new pb::MessageParser<Act_level_treasure_box_event>(() => new Act_level_treasure_box_event());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Act_level_treasure_box_event> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // The message's position in NetworkReflection's message list, which must be kept in step
      // with that list.
      get { return global::GameProto.NetworkReflection.Descriptor.MessageTypes[62]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Act_level_treasure_box_event() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Act_level_treasure_box_event(Act_level_treasure_box_event other) : this() {
      type_ = other.type_;
      index_ = other.index_;
      diamondCount_ = other.diamondCount_;
      finishTime_ = other.finishTime_;
      place_ = other.place_;
      // Only the nested Add_object_info needs Clone; the other five fields are value types and
      // copy by assignment.
      object_ = other.object_ != null ? other.object_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Act_level_treasure_box_event Clone() {
      return new Act_level_treasure_box_event(this);
    }

    /// <summary>Field number for the "type" field.</summary>
    public const int TypeFieldNumber = 1;
    /// <summary>
    /// Unlock is both the initial value and the marker for unset, so a Type of Unlock is never put
    /// on the wire.
    /// </summary>
    private global::GameProto.Act_treasure_box_type type_ = global::GameProto.Act_treasure_box_type.Unlock;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Act_treasure_box_type Type {
      get { return type_; }
      set {
        type_ = value;
      }
    }

    /// <summary>Field number for the "index" field.</summary>
    public const int IndexFieldNumber = 2;
    private uint index_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Index {
      get { return index_; }
      set {
        index_ = value;
      }
    }

    /// <summary>Field number for the "diamond_count" field.</summary>
    public const int DiamondCountFieldNumber = 3;
    private uint diamondCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint DiamondCount {
      get { return diamondCount_; }
      set {
        diamondCount_ = value;
      }
    }

    /// <summary>Field number for the "finish_time" field.</summary>
    public const int FinishTimeFieldNumber = 4;
    private ulong finishTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ulong FinishTime {
      get { return finishTime_; }
      set {
        finishTime_ = value;
      }
    }

    /// <summary>Field number for the "place" field.</summary>
    public const int PlaceFieldNumber = 5;
    /// <summary>
    /// Camp is the default place. Like Unlock for Type, it is left out when writing and restored
    /// from this initialiser when reading.
    /// </summary>
    private global::GameProto.Box_lay_place place_ = global::GameProto.Box_lay_place.Camp;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Box_lay_place Place {
      get { return place_; }
      set {
        place_ = value;
      }
    }

    /// <summary>Field number for the "object" field.</summary>
    public const int ObjectFieldNumber = 6;
    private global::GameProto.Add_object_info object_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Add_object_info Object {
      get { return object_; }
      set {
        object_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Act_level_treasure_box_event);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Act_level_treasure_box_event other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Type != other.Type) return false;
      if (Index != other.Index) return false;
      if (DiamondCount != other.DiamondCount) return false;
      if (FinishTime != other.FinishTime) return false;
      if (Place != other.Place) return false;
      // Compares the nested objects by value through their Equals, and both being null counts as
      // equal.
      if (!object.Equals(Object, other.Object)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // XORs over non-default fields only. For example, Index = 3 and DiamondCount = 5 with the
      // rest at default give 1 ^ 3 ^ 5 = 7.
      if (Type != global::GameProto.Act_treasure_box_type.Unlock) hash ^= Type.GetHashCode();
      if (Index != 0) hash ^= Index.GetHashCode();
      if (DiamondCount != 0) hash ^= DiamondCount.GetHashCode();
      if (FinishTime != 0UL) hash ^= FinishTime.GetHashCode();
      if (Place != global::GameProto.Box_lay_place.Camp) hash ^= Place.GetHashCode();
      if (object_ != null) hash ^= Object.GetHashCode();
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
      if (Type != global::GameProto.Act_treasure_box_type.Unlock) {
        output.WriteRawTag(8);
        output.WriteEnum((int) Type);
      }
      if (Index != 0) {
        output.WriteRawTag(16);
        output.WriteUInt32(Index);
      }
      if (DiamondCount != 0) {
        output.WriteRawTag(24);
        output.WriteUInt32(DiamondCount);
      }
      if (FinishTime != 0UL) {
        output.WriteRawTag(32);
        // Tag 32 is field 4 as a varint (4 << 3 | 0), and a 64-bit time can take up to ten varint
        // bytes.
        output.WriteUInt64(FinishTime);
      }
      if (Place != global::GameProto.Box_lay_place.Camp) {
        output.WriteRawTag(40);
        // Tag 40 is field 5 as a varint, and the enum is sent as its int value.
        output.WriteEnum((int) Place);
      }
      if (object_ != null) {
        // Tag 50 is field 6 as length-delimited (6 << 3 | 2), which is used for the nested
        // message.
        output.WriteRawTag(50);
        output.WriteMessage(Object);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Type != global::GameProto.Act_treasure_box_type.Unlock) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Type);
      }
      if (Index != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Index);
      }
      if (DiamondCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(DiamondCount);
      }
      if (FinishTime != 0UL) {
        // Varint size grows with the value. FinishTime = 1000 takes two bytes, so this adds 3
        // including the tag.
        size += 1 + pb::CodedOutputStream.ComputeUInt64Size(FinishTime);
      }
      if (Place != global::GameProto.Box_lay_place.Camp) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Place);
      }
      if (object_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Object);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Act_level_treasure_box_event other) {
      if (other == null) {
        return;
      }
      // Copying only non-default values means a merge cannot set Type back to Unlock, Place back
      // to Camp, or any number back to 0.
      if (other.Type != global::GameProto.Act_treasure_box_type.Unlock) {
        Type = other.Type;
      }
      if (other.Index != 0) {
        Index = other.Index;
      }
      if (other.DiamondCount != 0) {
        DiamondCount = other.DiamondCount;
      }
      if (other.FinishTime != 0UL) {
        FinishTime = other.FinishTime;
      }
      if (other.Place != global::GameProto.Box_lay_place.Camp) {
        Place = other.Place;
      }
      if (other.object_ != null) {
        // Creates an empty nested object first so the fields of other.Object are merged into it,
        // instead of taking other's reference.
        if (object_ == null) {
          Object = new global::GameProto.Add_object_info();
        }
        Object.MergeFrom(other.Object);
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Runs until ReadTag returns 0 at the end of input, and scalar fields that appear twice keep
      // the later value.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            Type = (global::GameProto.Act_treasure_box_type) input.ReadEnum();
            break;
          }
          case 16: {
            Index = input.ReadUInt32();
            break;
          }
          case 24: {
            DiamondCount = input.ReadUInt32();
            break;
          }
          case 32: {
            FinishTime = input.ReadUInt64();
            break;
          }
          case 40: {
            // The cast keeps any integer, even one with no named Box_lay_place member.
            Place = (global::GameProto.Box_lay_place) input.ReadEnum();
            break;
          }
          case 50: {
            // A repeated tag 50 merges into the Add_object_info already read instead of replacing
            // it.
            if (object_ == null) {
              Object = new global::GameProto.Add_object_info();
            }
            input.ReadMessage(Object);
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
