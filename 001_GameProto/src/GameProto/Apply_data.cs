/*
 * Holds one record of two unsigned numbers, an applicant user id (field 1) and an apply time
 * (field 2), and reads and writes it in the Protocol Buffers binary format through
 * Google.Protobuf. Parser builds a fresh instance and fills it through
 * MergeFrom(CodedInputStream). CalculateSize must count exactly the bytes WriteTo emits, and both
 * apply the same zero checks. Zero counts as unset: WriteTo, CalculateSize, GetHashCode and
 * MergeFrom(Apply_data) all skip a field holding 0. So a zero value is never put on the wire and
 * never overwrites a non-zero one during a merge.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Apply_data : pb::IMessage<Apply_data> {
    /// <summary>
    /// Shared parser for all reads; its factory gives each parse a new empty instance, so parses
    /// never share field state.
    /// </summary>
    private static readonly pb::MessageParser<Apply_data> _parser = new pb::MessageParser<Apply_data>(() => new Apply_data());
    /// <summary>
    /// Collects tags this class does not declare, so they survive a read-then-write round trip; it
    /// stays null until such a tag is seen.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Apply_data> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 13 is this message's position in the message list of the descriptor held by
      // GameDataReflection; reflection and JSON formatting find the type through it.
      get { return global::GameProto.GameDataReflection.Descriptor.MessageTypes[13]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Apply_data() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Apply_data(Apply_data other) : this() {
      // Both fields are value types, so plain assignment gives an independent copy; only the
      // unknown-field set needs a clone.
      applyUserId_ = other.applyUserId_;
      applyTime_ = other.applyTime_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Apply_data Clone() {
      return new Apply_data(this);
    }

    /// <summary>Field number for the "apply_user_id" field.</summary>
    public const int ApplyUserIdFieldNumber = 1;
    private uint applyUserId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ApplyUserId {
      get { return applyUserId_; }
      set {
        applyUserId_ = value;
      }
    }

    /// <summary>Field number for the "apply_time" field.</summary>
    public const int ApplyTimeFieldNumber = 2;
    private ulong applyTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ulong ApplyTime {
      get { return applyTime_; }
      set {
        applyTime_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Apply_data);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Apply_data other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Fields are compared by value, and unknown fields take part too, so two records with the
      // same id and time but different unread tags are unequal.
      if (ApplyUserId != other.ApplyUserId) return false;
      if (ApplyTime != other.ApplyTime) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (ApplyUserId != 0) hash ^= ApplyUserId.GetHashCode();
      if (ApplyTime != 0UL) hash ^= ApplyTime.GetHashCode();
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
      if (ApplyUserId != 0) {
        // Tag 8 is field 1 shifted left three bits with wire type 0 (varint): 1 << 3 | 0 = 8.
        output.WriteRawTag(8);
        output.WriteUInt32(ApplyUserId);
      }
      if (ApplyTime != 0UL) {
        // Tag 16 = field 2 << 3 | wire type 0, so the time is also a varint.
        output.WriteRawTag(16);
        output.WriteUInt64(ApplyTime);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (ApplyUserId != 0) {
        // One byte for the tag plus the varint length of the value; an id of 300 takes two varint
        // bytes, so it adds 3 in all.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ApplyUserId);
      }
      if (ApplyTime != 0UL) {
        size += 1 + pb::CodedOutputStream.ComputeUInt64Size(ApplyTime);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Apply_data other) {
      if (other == null) {
        return;
      }
      // A zero in other counts as absent, so merging {id 5, time 0} into {id 7, time 9} yields {id
      // 5, time 9}.
      if (other.ApplyUserId != 0) {
        ApplyUserId = other.ApplyUserId;
      }
      if (other.ApplyTime != 0UL) {
        ApplyTime = other.ApplyTime;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Any tag other than 8 or 16 is stored in _unknownFields rather than dropped, so
            // WriteTo can emit it again.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            ApplyUserId = input.ReadUInt32();
            break;
          }
          case 16: {
            ApplyTime = input.ReadUInt64();
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
