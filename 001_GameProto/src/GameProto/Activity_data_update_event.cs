/*
 * Carries two unsigned counters, OnlyId and Count, as a protobuf message and converts them to and
 * from the wire format. Reading goes through Parser or MergeFrom(CodedInputStream): tags 8 and 16
 * go into the two fields, and anything else is kept in _unknownFields. Writing goes through
 * CalculateSize and WriteTo, which skip zero fields and then append the kept unknown bytes, so
 * those bytes survive a read-then-write round trip. Equals, GetHashCode and Clone treat the two
 * fields plus _unknownFields as the whole state.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Activity_data_update_event : pb::IMessage<Activity_data_update_event> {
    /// <summary>
    /// One stateless parser is shared by all callers. Its factory builds an empty instance, which
    /// parsing then fills through MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<Activity_data_update_event> _parser = new pb::MessageParser<Activity_data_update_event>(() => new Activity_data_update_event());
    /// <summary>
    /// Stays null until an unrecognised field is read or merged in, so every method below tests it
    /// for null before use.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Activity_data_update_event> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Looks the message up by the fixed position 116 in the NetworkReflection file descriptor,
      // not by name.
      get { return global::GameProto.NetworkReflection.Descriptor.MessageTypes[116]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Activity_data_update_event() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Activity_data_update_event(Activity_data_update_event other) : this() {
      onlyId_ = other.onlyId_;
      count_ = other.count_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Activity_data_update_event Clone() {
      return new Activity_data_update_event(this);
    }

    /// <summary>Field number for the "only_id" field.</summary>
    public const int OnlyIdFieldNumber = 1;
    private uint onlyId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint OnlyId {
      get { return onlyId_; }
      set {
        onlyId_ = value;
      }
    }

    /// <summary>Field number for the "count" field.</summary>
    public const int CountFieldNumber = 2;
    private uint count_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Count {
      get { return count_; }
      set {
        count_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Activity_data_update_event);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Activity_data_update_event other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (OnlyId != other.OnlyId) return false;
      if (Count != other.Count) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Zero fields are skipped and the rest are XORed onto 1, with a uint hashing to its own
      // bits. OnlyId 3 with Count 6 gives 1 ^ 3 ^ 6 = 4, the same as OnlyId 6 with Count 3; Equals
      // still tells the two apart.
      if (OnlyId != 0) hash ^= OnlyId.GetHashCode();
      if (Count != 0) hash ^= Count.GetHashCode();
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
      // Tag 8 is field 1 shifted left three bits with varint wire type 0. OnlyId 5 with Count 300
      // writes 08 05 10 AC 02. A zero field writes nothing, so on reading it cannot be told apart
      // from an absent field.
      if (OnlyId != 0) {
        output.WriteRawTag(8);
        output.WriteUInt32(OnlyId);
      }
      if (Count != 0) {
        output.WriteRawTag(16);
        output.WriteUInt32(Count);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // Each present field costs one tag byte, since tags 8 and 16 are below 128, plus its varint
      // length. OnlyId 5 with Count 300 gives (1+1) + (1+2) = 5, the same five bytes that WriteTo
      // emits.
      if (OnlyId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(OnlyId);
      }
      if (Count != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Count);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Activity_data_update_event other) {
      if (other == null) {
        return;
      }
      // Only non-zero source fields overwrite, so a merge can never reset a field to zero.
      if (other.OnlyId != 0) {
        OnlyId = other.OnlyId;
      }
      if (other.Count != 0) {
        Count = other.Count;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop. If a tag repeats, the last
      // value wins. A known field number with another wire type, such as field 1 sent as tag 10,
      // matches no case and goes to _unknownFields.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            OnlyId = input.ReadUInt32();
            break;
          }
          case 16: {
            Count = input.ReadUInt32();
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
