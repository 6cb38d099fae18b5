/*
 * Holds one unsigned alliance id (field 1) as a protobuf message and supplies the Google.Protobuf
 * plumbing to parse, clone, compare, size and write it. Input enters through the static parser,
 * which makes an empty instance and fills it with MergeFrom(CodedInputStream). Output goes through
 * CalculateSize and WriteTo, which must count and emit exactly the same bytes because nested
 * writers size a message before writing it. Tags this class does not recognize are kept in
 * _unknownFields, so they survive copying, equality checks and re-serialization.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Alliance_data_event : pb::IMessage<Alliance_data_event> {
    /// <summary>
    /// Shared by all callers; its factory gives each parse a fresh empty instance to merge input
    /// into.
    /// </summary>
    private static readonly pb::MessageParser<Alliance_data_event> _parser = new pb::MessageParser<Alliance_data_event>(() => new Alliance_data_event());
    /// <summary>
    /// Stays null until an unrecognized tag is read or merged in, so every method that touches it
    /// checks for null first.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Alliance_data_event> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Entry 27 of NetworkReflection's message types; the index must match this message's
      // position in that descriptor.
      get { return global::GameProto.NetworkReflection.Descriptor.MessageTypes[27]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Alliance_data_event() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Alliance_data_event(Alliance_data_event other) : this() {
      allianceId_ = other.allianceId_;
      // The unknown set is cloned, so the copy and the source do not share it.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Alliance_data_event Clone() {
      return new Alliance_data_event(this);
    }

    /// <summary>Field number for the "alliance_id" field.</summary>
    public const int AllianceIdFieldNumber = 1;
    private uint allianceId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint AllianceId {
      get { return allianceId_; }
      set {
        allianceId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Alliance_data_event);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Alliance_data_event other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (AllianceId != other.AllianceId) return false;
      // Unknown fields count too: two messages with the same id but different unrecognized data
      // are unequal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // A zero id adds nothing, matching the fact that zero is never put on the wire.
      if (AllianceId != 0) hash ^= AllianceId.GetHashCode();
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
      // Zero is the proto3 default and is left off the wire; a reader gets 0 back anyway, so 0 and
      // "not set" cannot be told apart.
      if (AllianceId != 0) {
        // Tag 8 is field 1 with wire type 0 (varint), computed as (1 << 3) | 0.
        output.WriteRawTag(8);
        output.WriteUInt32(AllianceId);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (AllianceId != 0) {
        // One tag byte plus the varint length. For example, AllianceId 300 needs 2 varint bytes,
        // so the size is 3.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(AllianceId);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Alliance_data_event other) {
      if (other == null) {
        return;
      }
      // Since zero means unset, merging a message whose id is 0 leaves this id unchanged; a merge
      // can never clear it.
      if (other.AllianceId != 0) {
        AllianceId = other.AllianceId;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at end of input, which ends the loop. A repeated tag 8 simply
      // overwrites, so the last value read wins.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unrecognized tags are stored rather than dropped, so WriteTo emits them again.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            AllianceId = input.ReadUInt32();
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
