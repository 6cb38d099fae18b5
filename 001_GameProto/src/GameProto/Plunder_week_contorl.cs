/*
 * Carries four signed 64-bit values (field numbers 1 to 4: a start, a stop, a next start and a
 * next stop) as a Google.Protobuf proto3 message, and converts them to and from the wire format.
 * Parsing goes through Parser, which builds an empty instance and hands it to
 * MergeFrom(CodedInputStream). Writing goes through CalculateSize for the length and WriteTo for
 * the bytes. Both skip any field equal to zero, so their conditions must stay in step when fields
 * are changed. Wire fields that match no case are kept in _unknownFields and written back out, so
 * a parse-then-write round trip keeps them.
 */
using proto = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

namespace GameProto {
  public sealed class Plunder_week_contorl : proto::IMessage<Plunder_week_contorl> {
    /// <summary>
    /// Holds wire fields whose tags match no case in MergeFrom(CodedInputStream). It stays null
    /// until one appears, which is why every user checks it for null first.
    /// </summary>
    private proto::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Plunder_week_contorl() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Plunder_week_contorl(Plunder_week_contorl other) : this() {
      // The four longs are plain values and are copied directly. Only the unknown fields need a
      // clone, so the copy shares no mutable state with the original.
      startTime_ = other.startTime_;
      stopTime_ = other.stopTime_;
      nextStartTime_ = other.nextStartTime_;
      nextStopTime_ = other.nextStopTime_;
      _unknownFields = proto::UnknownFieldSet.Clone(other._unknownFields);
    }

    /// <summary>
    /// A single parser is shared, but its factory gives each parse a fresh empty message, so parses
    /// never share state.
    /// </summary>
    private static readonly proto::MessageParser<Plunder_week_contorl> _parser = new proto::MessageParser<Plunder_week_contorl>(() => new Plunder_week_contorl());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static proto::MessageParser<Plunder_week_contorl> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index into the message list of NetworkReflection's file descriptor. It must match this
      // message's position in that list, or reflection and JSON formatting will describe the wrong
      // type.
      get { return global::GameProto.NetworkReflection.Descriptor.MessageTypes[119]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor proto::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Plunder_week_contorl Clone() {
      return new Plunder_week_contorl(this);
    }

    /// <summary>Field number for the "startTime" field.</summary>
    public const int StartTimeFieldNumber = 1;
    /// <summary>
    /// Proto3 scalars have no presence flag: 0 is both the default and "not set", and a 0 value is
    /// never written to the wire.
    /// </summary>
    private long startTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long StartTime {
      get { return startTime_; }
      set {
        startTime_ = value;
      }
    }

    /// <summary>Field number for the "stopTime" field.</summary>
    public const int StopTimeFieldNumber = 2;
    private long stopTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long StopTime {
      get { return stopTime_; }
      set {
        stopTime_ = value;
      }
    }

    /// <summary>Field number for the "nextStartTime" field.</summary>
    public const int NextStartTimeFieldNumber = 3;
    private long nextStartTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long NextStartTime {
      get { return nextStartTime_; }
      set {
        nextStartTime_ = value;
      }
    }

    /// <summary>Field number for the "nextStopTime" field.</summary>
    public const int NextStopTimeFieldNumber = 4;
    private long nextStopTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long NextStopTime {
      get { return nextStopTime_; }
      set {
        nextStopTime_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Plunder_week_contorl);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Plunder_week_contorl other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (StartTime != other.StartTime) return false;
      if (StopTime != other.StopTime) return false;
      if (NextStartTime != other.NextStartTime) return false;
      if (NextStopTime != other.NextStopTime) return false;
      // Unknown fields count too, so two messages with equal known values but different unread
      // extra fields compare unequal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // The hash starts at 1 and XORs in each non-zero field. Skipping a zero field gives the same
      // result as XOR with 0L's hash of 0, so equal messages always hash equally.
      int hash = 1;
      if (StartTime != 0L) hash ^= StartTime.GetHashCode();
      if (StopTime != 0L) hash ^= StopTime.GetHashCode();
      if (NextStartTime != 0L) hash ^= NextStartTime.GetHashCode();
      if (NextStopTime != 0L) hash ^= NextStopTime.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return proto::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(proto::CodedOutputStream output) {
      // Each field is written as a one-byte tag followed by a varint. The tag is the field number
      // times 8 plus wire type 0, giving 8, 16, 24 and 32 for fields 1 to 4. Example: StartTime =
      // 300 writes 08 AC 02.
      if (StartTime != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(StartTime);
      }
      if (StopTime != 0L) {
        output.WriteRawTag(16);
        output.WriteInt64(StopTime);
      }
      if (NextStartTime != 0L) {
        output.WriteRawTag(24);
        output.WriteInt64(NextStartTime);
      }
      if (NextStopTime != 0L) {
        output.WriteRawTag(32);
        output.WriteInt64(NextStopTime);
      }
      // Unknown fields are appended after the known ones, so they survive re-serialization.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (StartTime != 0L) {
        // Adds one tag byte plus the varint length. StartTime = 300 adds 1 + 2 = 3, while any
        // negative long is encoded as a 10-byte varint, so -1 adds 11.
        size += 1 + proto::CodedOutputStream.ComputeInt64Size(StartTime);
      }
      if (StopTime != 0L) {
        size += 1 + proto::CodedOutputStream.ComputeInt64Size(StopTime);
      }
      if (NextStartTime != 0L) {
        size += 1 + proto::CodedOutputStream.ComputeInt64Size(NextStartTime);
      }
      if (NextStopTime != 0L) {
        size += 1 + proto::CodedOutputStream.ComputeInt64Size(NextStopTime);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Plunder_week_contorl other) {
      // Merging null changes nothing.
      if (other == null) {
        return;
      }
      // Only non-zero values overwrite, so a merge can never reset a field back to 0. To clear a
      // field, assign the property directly.
      if (other.StartTime != 0L) {
        StartTime = other.StartTime;
      }
      if (other.StopTime != 0L) {
        StopTime = other.StopTime;
      }
      if (other.NextStartTime != 0L) {
        NextStartTime = other.NextStartTime;
      }
      if (other.NextStopTime != 0L) {
        NextStopTime = other.NextStopTime;
      }
      // Unknown fields from both messages are combined rather than replaced.
      _unknownFields = proto::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(proto::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop. A repeated tag overwrites
      // the earlier value, so the last value on the wire wins.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any other tag is stored rather than rejected, including a known field number that
            // arrives with an unexpected wire type.
            _unknownFields = proto::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            StartTime = input.ReadInt64();
            break;
          }
          case 16: {
            StopTime = input.ReadInt64();
            break;
          }
          case 24: {
            NextStartTime = input.ReadInt64();
            break;
          }
          case 32: {
            NextStopTime = input.ReadInt64();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
