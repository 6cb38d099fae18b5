/*
 * Serializes and parses a protobuf message with five fields: two uint32 values (NextBoxId and
 * NextConfigIndex), a uint64 FinishTime, a Box_lay_place enum and an optional nested
 * Add_object_info. Each field has one wire tag (8, 16, 24, 32 and 42), and WriteTo, CalculateSize
 * and MergeFrom(CodedInputStream) all have to agree on it. Zero numbers, a Place of Camp and a
 * null Object all count as unset. Unset fields are left out of the output and out of the hash, and
 * they never overwrite anything during a merge. Unknown fields are kept and written back out.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Get_daily_box_event : pb::IMessage<Get_daily_box_event> {
    private static readonly pb::MessageParser<Get_daily_box_event> _parser = new pb::MessageParser<Get_daily_box_event>(() => new Get_daily_box_event());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Get_daily_box_event> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // The index selects this message by its position in NetworkReflection's message list and has
      // to match that order.
      get { return global::GameProto.NetworkReflection.Descriptor.MessageTypes[61]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Get_daily_box_event() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Get_daily_box_event(Get_daily_box_event other) : this() {
      nextBoxId_ = other.nextBoxId_;
      nextConfigIndex_ = other.nextConfigIndex_;
      finishTime_ = other.finishTime_;
      place_ = other.place_;
      // The nested message is deep-cloned and not shared; null stays null, which means the field
      // is absent.
      object_ = other.object_ != null ? other.object_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Get_daily_box_event Clone() {
      return new Get_daily_box_event(this);
    }

    /// <summary>Field number for the "next_box_id" field.</summary>
    public const int NextBoxIdFieldNumber = 1;
    /// <summary>
    /// Holds the value of field 1; a value of 0 cannot be told apart from an unset field on the
    /// wire.
    /// </summary>
    private uint nextBoxId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint NextBoxId {
      get { return nextBoxId_; }
      set {
        nextBoxId_ = value;
      }
    }

    /// <summary>Field number for the "next_config_index" field.</summary>
    public const int NextConfigIndexFieldNumber = 2;
    private uint nextConfigIndex_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint NextConfigIndex {
      get { return nextConfigIndex_; }
      set {
        nextConfigIndex_ = value;
      }
    }

    /// <summary>Field number for the "finish_time" field.</summary>
    public const int FinishTimeFieldNumber = 3;
    /// <summary>
    /// FinishTime is a ulong, so its varint can take up to 10 bytes.
    /// </summary>
    private ulong finishTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ulong FinishTime {
      get { return finishTime_; }
      set {
        finishTime_ = value;
      }
    }

    /// <summary>Field number for the "place" field.</summary>
    public const int PlaceFieldNumber = 4;
    /// <summary>
    /// Camp is the default value here, so WriteTo, GetHashCode and MergeFrom treat it as unset.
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
    public const int ObjectFieldNumber = 5;
    /// <summary>
    /// A null value means the field is absent; the setter stores whatever reference it is given,
    /// including null.
    /// </summary>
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
      return Equals(other as Get_daily_box_event);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Get_daily_box_event other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (NextBoxId != other.NextBoxId) return false;
      if (NextConfigIndex != other.NextConfigIndex) return false;
      if (FinishTime != other.FinishTime) return false;
      if (Place != other.Place) return false;
      // object.Equals treats two nulls as equal and otherwise uses the nested message's own
      // Equals.
      if (!object.Equals(Object, other.Object)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (NextBoxId != 0) hash ^= NextBoxId.GetHashCode();
      if (NextConfigIndex != 0) hash ^= NextConfigIndex.GetHashCode();
      // Zero values are skipped so that a default message hashes the same whether its fields were
      // set to 0 or never touched.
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
      if (NextBoxId != 0) {
        // Tag 8 is field 1 as a varint, computed as (1 << 3) | 0; tags 16, 24 and 32 below follow
        // the same rule for fields 2 to 4.
        output.WriteRawTag(8);
        output.WriteUInt32(NextBoxId);
      }
      if (NextConfigIndex != 0) {
        output.WriteRawTag(16);
        output.WriteUInt32(NextConfigIndex);
      }
      if (FinishTime != 0UL) {
        output.WriteRawTag(24);
        output.WriteUInt64(FinishTime);
      }
      if (Place != global::GameProto.Box_lay_place.Camp) {
        output.WriteRawTag(32);
        output.WriteEnum((int) Place);
      }
      if (object_ != null) {
        // Tag 42 is field 5 as length-delimited, computed as (5 << 3) | 2; WriteMessage writes the
        // length and then the nested bytes.
        output.WriteRawTag(42);
        output.WriteMessage(Object);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (NextBoxId != 0) {
        // Each field costs one tag byte plus its varint. For example, a NextBoxId of 300 needs two
        // 7-bit groups, so it adds 1 + 2 = 3 bytes.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(NextBoxId);
      }
      if (NextConfigIndex != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(NextConfigIndex);
      }
      if (FinishTime != 0UL) {
        size += 1 + pb::CodedOutputStream.ComputeUInt64Size(FinishTime);
      }
      if (Place != global::GameProto.Box_lay_place.Camp) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Place);
      }
      if (object_ != null) {
        // ComputeMessageSize includes the length prefix. A nested message of 200 bytes therefore
        // adds 1 + 2 + 200 = 203 bytes.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Object);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Get_daily_box_event other) {
      if (other == null) {
        return;
      }
      // Scalars overwrite the current value only when the other message has a non-default value,
      // so merging a zero never clears a value that is already set.
      if (other.NextBoxId != 0) {
        NextBoxId = other.NextBoxId;
      }
      if (other.NextConfigIndex != 0) {
        NextConfigIndex = other.NextConfigIndex;
      }
      if (other.FinishTime != 0UL) {
        FinishTime = other.FinishTime;
      }
      if (other.Place != global::GameProto.Box_lay_place.Camp) {
        Place = other.Place;
      }
      if (other.object_ != null) {
        // The nested message is created empty before merging, so the result is built by merging
        // and is not the other message's own reference.
        if (object_ == null) {
          Object = new global::GameProto.Add_object_info();
        }
        Object.MergeFrom(other.Object);
      }
      // Unknown fields from both messages are combined.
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
            NextBoxId = input.ReadUInt32();
            break;
          }
          case 16: {
            NextConfigIndex = input.ReadUInt32();
            break;
          }
          case 24: {
            FinishTime = input.ReadUInt64();
            break;
          }
          case 32: {
            // ReadEnum returns an int, and the cast keeps even values with no named Box_lay_place
            // member, because C# enums accept any int.
            Place = (global::GameProto.Box_lay_place) input.ReadEnum();
            break;
          }
          case 42: {
            // If Object already exists, the incoming bytes are merged into it rather than
            // replacing it, so a repeated tag 42 builds up the nested fields.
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
