/*
 * Carries two unsigned counts, active and send, and moves them between objects and the protobuf
 * wire format. Serialisation runs CalculateSize for the length and WriteTo for the bytes, and both
 * skip zero-valued fields. Parsing runs through the stream MergeFrom, which sets fields by tag and
 * keeps anything else in the unknown-field set. Equality, hashing, cloning and merging each walk
 * the same two fields, so they must change together.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Statistics_data : pb::IMessage<Statistics_data> {
    private static readonly pb::MessageParser<Statistics_data> _parser = new pb::MessageParser<Statistics_data>(() => new Statistics_data());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Statistics_data> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 37 is in GameDataReflection's message list, not NetworkReflection's, so this message
      // is looked up from a different descriptor set than Start_level_event.
      get { return global::GameProto.GameDataReflection.Descriptor.MessageTypes[37]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Statistics_data() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Statistics_data(Statistics_data other) : this() {
      // Both counts are value types, so plain assignment gives an independent copy.
      activeCount_ = other.activeCount_;
      sendCount_ = other.sendCount_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Statistics_data Clone() {
      return new Statistics_data(this);
    }

    /// <summary>Field number for the "active_count" field.</summary>
    public const int ActiveCountFieldNumber = 1;
    /// <summary>
    /// A count of 0 is the default and is left off the wire entirely.
    /// </summary>
    private uint activeCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ActiveCount {
      get { return activeCount_; }
      set {
        activeCount_ = value;
      }
    }

    /// <summary>Field number for the "send_count" field.</summary>
    public const int SendCountFieldNumber = 2;
    private uint sendCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint SendCount {
      get { return sendCount_; }
      set {
        sendCount_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Statistics_data);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Statistics_data other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ActiveCount != other.ActiveCount) return false;
      if (SendCount != other.SendCount) return false;
      // Resolves to the static object.Equals, which treats two null unknown-field sets as equal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // For example, ActiveCount 5 and SendCount 0 gives 1 ^ 5 = 4, since uint.GetHashCode returns
      // the value itself.
      int hash = 1;
      if (ActiveCount != 0) hash ^= ActiveCount.GetHashCode();
      if (SendCount != 0) hash ^= SendCount.GetHashCode();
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
      // Tag 8 marks field 1 and tag 16 marks field 2, both varint encoded; fields are written in
      // field-number order.
      if (ActiveCount != 0) {
        output.WriteRawTag(8);
        output.WriteUInt32(ActiveCount);
      }
      if (SendCount != 0) {
        output.WriteRawTag(16);
        output.WriteUInt32(SendCount);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must match WriteTo byte for byte: 1 tag byte plus the varint length. So SendCount 127
      // costs 2 bytes and SendCount 128 costs 3.
      int size = 0;
      if (ActiveCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ActiveCount);
      }
      if (SendCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(SendCount);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Statistics_data other) {
      if (other == null) {
        return;
      }
      // Zero in the source means unset, so a merge never clears a value already held here.
      if (other.ActiveCount != 0) {
        ActiveCount = other.ActiveCount;
      }
      if (other.SendCount != 0) {
        SendCount = other.SendCount;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Stops when ReadTag returns 0 at the end of the input.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags are kept here and later written back out by WriteTo.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            ActiveCount = input.ReadUInt32();
            break;
          }
          case 16: {
            SendCount = input.ReadUInt32();
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
