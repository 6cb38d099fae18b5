/*
 * Holds five fields, an id, a config index, a status enum, a 64-bit finish time and an emptiness
 * flag, and converts them to and from the protobuf wire format. Every field has a default that
 * counts as unset (0, 0, Treasure_box_status.Nil, 0UL, false). GetHashCode, WriteTo, CalculateSize
 * and the message MergeFrom all skip that default in the same way. Writing and size calculation
 * follow field order 1 to 5, while the stream MergeFrom accepts tags in any order and keeps the
 * last value when a tag repeats. Any change to the field set must be mirrored in the copy
 * constructor, Equals, GetHashCode, both writers and both MergeFrom methods.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Treasure_box_info : pb::IMessage<Treasure_box_info> {
    private static readonly pb::MessageParser<Treasure_box_info> _parser = new pb::MessageParser<Treasure_box_info>(() => new Treasure_box_info());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Treasure_box_info> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Position 40 in GameDataReflection's message list, the same descriptor set that
      // Statistics_data uses.
      get { return global::GameProto.GameDataReflection.Descriptor.MessageTypes[40]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Treasure_box_info() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Treasure_box_info(Treasure_box_info other) : this() {
      // All five fields are value types, so assignment copies them outright; only the
      // unknown-field set needs its own Clone call.
      boxId_ = other.boxId_;
      configIndex_ = other.configIndex_;
      status_ = other.status_;
      finishTime_ = other.finishTime_;
      isEmpty_ = other.isEmpty_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Treasure_box_info Clone() {
      return new Treasure_box_info(this);
    }

    /// <summary>Field number for the "box_id" field.</summary>
    public const int BoxIdFieldNumber = 1;
    private uint boxId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint BoxId {
      get { return boxId_; }
      set {
        boxId_ = value;
      }
    }

    /// <summary>Field number for the "config_index" field.</summary>
    public const int ConfigIndexFieldNumber = 2;
    private uint configIndex_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ConfigIndex {
      get { return configIndex_; }
      set {
        configIndex_ = value;
      }
    }

    /// <summary>Field number for the "status" field.</summary>
    public const int StatusFieldNumber = 3;
    /// <summary>
    /// Defaults to Nil, the value that WriteTo and MergeFrom treat as not set.
    /// </summary>
    private global::GameProto.Treasure_box_status status_ = global::GameProto.Treasure_box_status.Nil;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Treasure_box_status Status {
      get { return status_; }
      set {
        status_ = value;
      }
    }

    /// <summary>Field number for the "finish_time" field.</summary>
    public const int FinishTimeFieldNumber = 4;
    /// <summary>
    /// Unsigned 64-bit value, encoded as a varint of up to 10 bytes, whereas the uint fields take
    /// at most 5.
    /// </summary>
    private ulong finishTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ulong FinishTime {
      get { return finishTime_; }
      set {
        finishTime_ = value;
      }
    }

    /// <summary>Field number for the "is_empty" field.</summary>
    public const int IsEmptyFieldNumber = 5;
    /// <summary>
    /// False is the default, so only true is ever written.
    /// </summary>
    private bool isEmpty_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsEmpty {
      get { return isEmpty_; }
      set {
        isEmpty_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Treasure_box_info);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Treasure_box_info other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (BoxId != other.BoxId) return false;
      if (ConfigIndex != other.ConfigIndex) return false;
      if (Status != other.Status) return false;
      if (FinishTime != other.FinishTime) return false;
      if (IsEmpty != other.IsEmpty) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (BoxId != 0) hash ^= BoxId.GetHashCode();
      if (ConfigIndex != 0) hash ^= ConfigIndex.GetHashCode();
      if (Status != global::GameProto.Treasure_box_status.Nil) hash ^= Status.GetHashCode();
      if (FinishTime != 0UL) hash ^= FinishTime.GetHashCode();
      // Only a true flag changes the hash, because false is the unset default.
      if (IsEmpty != false) hash ^= IsEmpty.GetHashCode();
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
      if (BoxId != 0) {
        // Tags are (field number << 3) | wire type, so 8, 16, 24, 32 and 40 are fields 1 to 5. All
        // use wire type 0, so the bool, the enum and both integer sizes share varint encoding.
        output.WriteRawTag(8);
        output.WriteUInt32(BoxId);
      }
      if (ConfigIndex != 0) {
        output.WriteRawTag(16);
        output.WriteUInt32(ConfigIndex);
      }
      if (Status != global::GameProto.Treasure_box_status.Nil) {
        output.WriteRawTag(24);
        output.WriteEnum((int) Status);
      }
      if (FinishTime != 0UL) {
        output.WriteRawTag(32);
        output.WriteUInt64(FinishTime);
      }
      if (IsEmpty != false) {
        output.WriteRawTag(40);
        // A true bool is encoded as the single byte 1.
        output.WriteBool(IsEmpty);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Trace: BoxId 3, IsEmpty true and every other field at its default gives (1 + 1) + (1 + 1)
      // = 4 bytes.
      int size = 0;
      if (BoxId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(BoxId);
      }
      if (ConfigIndex != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ConfigIndex);
      }
      if (Status != global::GameProto.Treasure_box_status.Nil) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Status);
      }
      if (FinishTime != 0UL) {
        size += 1 + pb::CodedOutputStream.ComputeUInt64Size(FinishTime);
      }
      if (IsEmpty != false) {
        // A bool always takes one tag byte plus one value byte, so no size helper is needed.
        size += 1 + 1;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Treasure_box_info other) {
      if (other == null) {
        return;
      }
      // Each field is overwritten only when the source holds a non-default value.
      if (other.BoxId != 0) {
        BoxId = other.BoxId;
      }
      if (other.ConfigIndex != 0) {
        ConfigIndex = other.ConfigIndex;
      }
      if (other.Status != global::GameProto.Treasure_box_status.Nil) {
        Status = other.Status;
      }
      if (other.FinishTime != 0UL) {
        FinishTime = other.FinishTime;
      }
      // Because only true is copied, a merge can set IsEmpty but never clear it back to false.
      if (other.IsEmpty != false) {
        IsEmpty = other.IsEmpty;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Fields may arrive in any order, and a repeated tag replaces the earlier value. ReadTag
      // returns 0 at the end of the input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags, and known fields with a different wire type, go to the unknown-field
            // set and are emitted again by WriteTo after field 5.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            BoxId = input.ReadUInt32();
            break;
          }
          case 16: {
            ConfigIndex = input.ReadUInt32();
            break;
          }
          case 24: {
            // An enum number outside Treasure_box_status's named members is cast and stored
            // without a check.
            Status = (global::GameProto.Treasure_box_status) input.ReadEnum();
            break;
          }
          case 32: {
            // Reads the full 64-bit varint, so finish times above the uint range survive the round
            // trip.
            FinishTime = input.ReadUInt64();
            break;
          }
          case 40: {
            IsEmpty = input.ReadBool();
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
