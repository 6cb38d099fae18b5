/*
 * Pairs an unsigned OldId with a nested Task_data, NextData, as a two-field protobuf message.
 * OldId treats 0 as unset, so an OldId of 0 is never written and reads back as 0 either way.
 * NextData treats null as unset. The write, size, equality, hash and merge methods all apply these
 * two presence rules, and the copy constructor deep-copies NextData so that clones share no
 * mutable nested state.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Create_task_event : pb::IMessage<Create_task_event> {
    private static readonly pb::MessageParser<Create_task_event> _parser = new pb::MessageParser<Create_task_event>(() => new Create_task_event());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Create_task_event> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 70 in the Network descriptor's message list, which has to follow declaration order
      // in that schema.
      get { return global::GameProto.NetworkReflection.Descriptor.MessageTypes[70]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Create_task_event() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Create_task_event(Create_task_event other) : this() {
      oldId_ = other.oldId_;
      // Clone gives the copy its own Task_data, and the conditional keeps a null NextData null.
      nextData_ = other.nextData_ != null ? other.nextData_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Create_task_event Clone() {
      return new Create_task_event(this);
    }

    /// <summary>Field number for the "old_id" field.</summary>
    public const int OldIdFieldNumber = 1;
    private uint oldId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint OldId {
      get { return oldId_; }
      set {
        oldId_ = value;
      }
    }

    /// <summary>Field number for the "next_data" field.</summary>
    public const int NextDataFieldNumber = 2;
    private global::GameProto.Task_data nextData_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Task_data NextData {
      get { return nextData_; }
      set {
        // Stores the given reference as it is; setting null makes the field absent for writing,
        // sizing and hashing.
        nextData_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Create_task_event);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Create_task_event other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compared by value, so OldId 0 on both sides matches even though neither side would write
      // it.
      if (OldId != other.OldId) return false;
      if (!object.Equals(NextData, other.NextData)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Skipped at 0, so the hash matches that of an instance whose OldId was never set.
      if (OldId != 0) hash ^= OldId.GetHashCode();
      if (nextData_ != null) hash ^= NextData.GetHashCode();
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
      if (OldId != 0) {
        // Tag 8 is field 1 as a varint; a uint takes 1 to 5 bytes on the wire, and 200, for
        // example, takes 2.
        output.WriteRawTag(8);
        output.WriteUInt32(OldId);
      }
      if (nextData_ != null) {
        output.WriteRawTag(18);
        // Tag 18 is field 2 with the length-delimited wire type, (2 << 3) | 2, and the nested
        // bytes are preceded by their length.
        output.WriteMessage(NextData);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (OldId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(OldId);
      }
      if (nextData_ != null) {
        // A present NextData costs at least 2 bytes, for the tag and a length prefix, even if
        // every field inside it is unset.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(NextData);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Create_task_event other) {
      if (other == null) {
        return;
      }
      // A source OldId of 0 leaves this instance's value alone, so a merge cannot clear it.
      if (other.OldId != 0) {
        OldId = other.OldId;
      }
      if (other.nextData_ != null) {
        if (nextData_ == null) {
          NextData = new global::GameProto.Task_data();
        }
        // A recursive merge: fields set in the source Task_data override or extend the ones
        // already here, rather than replacing the whole object.
        NextData.MergeFrom(other.NextData);
      }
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
            // If field 1 appears more than once, the last value read wins.
            OldId = input.ReadUInt32();
            break;
          }
          case 18: {
            // Reuses an existing NextData, so parsing into an instance that already holds data
            // merges the two instead of starting fresh.
            if (nextData_ == null) {
              NextData = new global::GameProto.Task_data();
            }
            input.ReadMessage(NextData);
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
