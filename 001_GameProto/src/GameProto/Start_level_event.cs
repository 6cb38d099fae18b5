/*
 * Holds three unsigned counters for a start-level message and converts them to and from the
 * protobuf wire format. Values go out through CalculateSize and WriteTo, which both skip any field
 * equal to zero. Values come in through the stream MergeFrom, which matches each tag and hands any
 * unrecognised tag to an unknown-field set, so that field is written back out unchanged. Equals,
 * GetHashCode and the copy constructor all cover the same three fields plus that unknown-field
 * set, so a field added later must be added to each of them.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Start_level_event : pb::IMessage<Start_level_event> {
    /// <summary>
    /// One parser shared by every caller; its factory builds an empty instance, which MergeFrom
    /// then fills from a stream.
    /// </summary>
    private static readonly pb::MessageParser<Start_level_event> _parser = new pb::MessageParser<Start_level_event>(() => new Start_level_event());
    /// <summary>
    /// Keeps fields whose tags the stream MergeFrom did not match. It stays null until one arrives,
    /// and WriteTo and CalculateSize emit it after the known fields.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Start_level_event> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Looks up this message by its position in the NetworkReflection descriptor's message list,
      // so the index must stay in step with the order of that list.
      get { return global::GameProto.NetworkReflection.Descriptor.MessageTypes[63]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Start_level_event() {
      // Partial hook; if no part of the class implements OnConstruction, the call compiles to
      // nothing.
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Start_level_event(Start_level_event other) : this() {
      level_ = other.level_;
      exitHalfwayCount_ = other.exitHalfwayCount_;
      needApCount_ = other.needApCount_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Start_level_event Clone() {
      // Goes through the copy constructor, so Clone and new Start_level_event(other) always give
      // the same result.
      return new Start_level_event(this);
    }

    /// <summary>Field number for the "level" field.</summary>
    public const int LevelFieldNumber = 1;
    /// <summary>
    /// Zero is the proto3 default, so a level of 0 is never written and reads back as unset.
    /// </summary>
    private uint level_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Level {
      get { return level_; }
      set {
        level_ = value;
      }
    }

    /// <summary>Field number for the "exit_halfway_count" field.</summary>
    public const int ExitHalfwayCountFieldNumber = 2;
    private uint exitHalfwayCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ExitHalfwayCount {
      get { return exitHalfwayCount_; }
      set {
        exitHalfwayCount_ = value;
      }
    }

    /// <summary>Field number for the "need_ap_count" field.</summary>
    public const int NeedApCountFieldNumber = 3;
    private uint needApCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint NeedApCount {
      get { return needApCount_; }
      set {
        needApCount_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The 'as' cast gives null for any other type, and the typed overload then returns false.
      return Equals(other as Start_level_event);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Start_level_event other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Level != other.Level) return false;
      if (ExitHalfwayCount != other.ExitHalfwayCount) return false;
      if (NeedApCount != other.NeedApCount) return false;
      // Unknown fields count toward equality, so two messages with the same known values can still
      // differ.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in only non-zero fields, so a message with every field at zero and no
      // unknown fields hashes to 1.
      int hash = 1;
      if (Level != 0) hash ^= Level.GetHashCode();
      if (ExitHalfwayCount != 0) hash ^= ExitHalfwayCount.GetHashCode();
      if (NeedApCount != 0) hash ^= NeedApCount.GetHashCode();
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
      // Each field goes out as a one-byte tag followed by a varint. Tag 8 is field 1 with wire
      // type 0 (1 << 3 | 0), and tags 16 and 24 follow the same rule for fields 2 and 3.
      if (Level != 0) {
        output.WriteRawTag(8);
        output.WriteUInt32(Level);
      }
      if (ExitHalfwayCount != 0) {
        output.WriteRawTag(16);
        output.WriteUInt32(ExitHalfwayCount);
      }
      if (NeedApCount != 0) {
        output.WriteRawTag(24);
        output.WriteUInt32(NeedApCount);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must count exactly the bytes WriteTo emits: 1 for each tag plus the varint length. For
      // example, Level = 300 takes 1 + 2 = 3 bytes.
      int size = 0;
      if (Level != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Level);
      }
      if (ExitHalfwayCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ExitHalfwayCount);
      }
      if (NeedApCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(NeedApCount);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Start_level_event other) {
      // A null source leaves this message untouched.
      if (other == null) {
        return;
      }
      // Only non-zero values overwrite, so a merge can never reset a field to 0.
      if (other.Level != 0) {
        Level = other.Level;
      }
      if (other.ExitHalfwayCount != 0) {
        ExitHalfwayCount = other.ExitHalfwayCount;
      }
      if (other.NeedApCount != 0) {
        NeedApCount = other.NeedApCount;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop. A repeated tag simply
      // overwrites the earlier value.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unmatched tags are stored rather than dropped. This includes a known field sent with
            // a different wire type, such as field 1 arriving under tag 10.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            Level = input.ReadUInt32();
            break;
          }
          case 16: {
            ExitHalfwayCount = input.ReadUInt32();
            break;
          }
          case 24: {
            NeedApCount = input.ReadUInt32();
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
