/*
 * Encodes a task-completion event: an id, a diamond count and two optional nested messages,
 * Add_object_info and Map_object_data. Scalars follow proto3 rules, where zero means unset and is
 * not written. The nested messages follow a different rule: null means absent, and any non-null
 * instance is written, even one that is empty. Copying clones the nested messages. Merging
 * combines them field by field instead of swapping references. Parsing reuses an existing nested
 * instance if one is present.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Complete_task_event : pb::IMessage<Complete_task_event> {
    private static readonly pb::MessageParser<Complete_task_event> _parser = new pb::MessageParser<Complete_task_event>(() => new Complete_task_event());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Complete_task_event> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Position of this message in the Network descriptor's message list. It has to agree with
      // the declaration order there.
      get { return global::GameProto.NetworkReflection.Descriptor.MessageTypes[72]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Complete_task_event() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Complete_task_event(Complete_task_event other) : this() {
      id_ = other.id_;
      diamondCount_ = other.diamondCount_;
      // The nested messages are deep-cloned, so later changes to the copy's RewardObject or
      // RewardFloating do not affect the original.
      rewardObject_ = other.rewardObject_ != null ? other.rewardObject_.Clone() : null;
      rewardFloating_ = other.rewardFloating_ != null ? other.rewardFloating_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Complete_task_event Clone() {
      return new Complete_task_event(this);
    }

    /// <summary>Field number for the "id" field.</summary>
    public const int IdFieldNumber = 1;
    private uint id_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Id {
      get { return id_; }
      set {
        id_ = value;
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

    /// <summary>Field number for the "reward_object" field.</summary>
    public const int RewardObjectFieldNumber = 3;
    private global::GameProto.Add_object_info rewardObject_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Add_object_info RewardObject {
      get { return rewardObject_; }
      // The setter accepts null, and null is how this message marks the field as absent. Assigning
      // an empty Add_object_info instead still causes tag 26 and a zero length to be written.
      set {
        rewardObject_ = value;
      }
    }

    /// <summary>Field number for the "reward_floating" field.</summary>
    public const int RewardFloatingFieldNumber = 4;
    private global::GameProto.Map_object_data rewardFloating_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Map_object_data RewardFloating {
      get { return rewardFloating_; }
      set {
        rewardFloating_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Complete_task_event);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Complete_task_event other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Id != other.Id) return false;
      if (DiamondCount != other.DiamondCount) return false;
      // object.Equals treats two nulls as equal and otherwise calls the nested message's own
      // Equals, so the comparison is by value and not by reference.
      if (!object.Equals(RewardObject, other.RewardObject)) return false;
      if (!object.Equals(RewardFloating, other.RewardFloating)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (Id != 0) hash ^= Id.GetHashCode();
      if (DiamondCount != 0) hash ^= DiamondCount.GetHashCode();
      // The check uses the backing field, so a null nested message adds nothing to the hash. A
      // present but empty one adds its own hash.
      if (rewardObject_ != null) hash ^= RewardObject.GetHashCode();
      if (rewardFloating_ != null) hash ^= RewardFloating.GetHashCode();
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
      if (Id != 0) {
        output.WriteRawTag(8);
        output.WriteUInt32(Id);
      }
      if (DiamondCount != 0) {
        output.WriteRawTag(16);
        output.WriteUInt32(DiamondCount);
      }
      if (rewardObject_ != null) {
        // Tag 26 is field 3 with length-delimited wire type (3 << 3 | 2), and 34 is field 4.
        // WriteMessage writes the nested message's size before its bytes.
        output.WriteRawTag(26);
        output.WriteMessage(RewardObject);
      }
      if (rewardFloating_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(RewardFloating);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Id != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Id);
      }
      if (DiamondCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(DiamondCount);
      }
      if (rewardObject_ != null) {
        // ComputeMessageSize counts the length prefix plus the body. An empty nested message costs
        // 1 tag byte + 1 length byte = 2 bytes, and it is still counted because only null is
        // skipped.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(RewardObject);
      }
      if (rewardFloating_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(RewardFloating);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Complete_task_event other) {
      if (other == null) {
        return;
      }
      if (other.Id != 0) {
        Id = other.Id;
      }
      if (other.DiamondCount != 0) {
        DiamondCount = other.DiamondCount;
      }
      // Instead of taking other's reference, this creates a local instance if needed and merges
      // into it. As a result, fields already set in this RewardObject stay unless other supplies
      // non-zero values for them, and the two messages never share an instance.
      if (other.rewardObject_ != null) {
        if (rewardObject_ == null) {
          RewardObject = new global::GameProto.Add_object_info();
        }
        RewardObject.MergeFrom(other.RewardObject);
      }
      if (other.rewardFloating_ != null) {
        if (rewardFloating_ == null) {
          RewardFloating = new global::GameProto.Map_object_data();
        }
        RewardFloating.MergeFrom(other.RewardFloating);
      }
      // Unknown fields from both sides are combined, not replaced.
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
            Id = input.ReadUInt32();
            break;
          }
          case 16: {
            DiamondCount = input.ReadUInt32();
            break;
          }
          case 26: {
            // If field 3 appears more than once in the input, every occurrence is merged into the
            // same instance, matching the protobuf rule for repeated embedded messages.
            if (rewardObject_ == null) {
              RewardObject = new global::GameProto.Add_object_info();
            }
            input.ReadMessage(RewardObject);
            break;
          }
          case 34: {
            if (rewardFloating_ == null) {
              RewardFloating = new global::GameProto.Map_object_data();
            }
            input.ReadMessage(RewardFloating);
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
