/*
 * Pairs two Plunder_rank messages, Week as field 1 and Day as field 2, each serialised as a nested
 * length-delimited message. Either one may be null, which means absent, so hashing, writing and
 * sizing all check for null first. Merging from an object or a stream creates a missing
 * sub-message when needed and merges into it. Existing Week or Day contents are therefore combined
 * with incoming data rather than replaced. Unrecognised fields are kept and written back after the
 * known ones.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Plunder_rank_response : pb::IMessage<Plunder_rank_response> {
    private static readonly pb::MessageParser<Plunder_rank_response> _parser = new pb::MessageParser<Plunder_rank_response>(() => new Plunder_rank_response());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Plunder_rank_response> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Schema found by position 98 in NetworkReflection's message list; it must match this
      // message's position there.
      get { return global::GameProto.NetworkReflection.Descriptor.MessageTypes[98]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Plunder_rank_response() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Plunder_rank_response(Plunder_rank_response other) : this() {
      // Sub-messages are cloned, so editing the copy's Week or Day leaves the source alone; a null
      // stays null.
      week_ = other.week_ != null ? other.week_.Clone() : null;
      day_ = other.day_ != null ? other.day_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Plunder_rank_response Clone() {
      return new Plunder_rank_response(this);
    }

    /// <summary>Field number for the "week" field.</summary>
    public const int WeekFieldNumber = 1;
    /// <summary>
    /// Null means the field is absent on the wire; assigning null removes it from the output.
    /// </summary>
    private global::GameProto.Plunder_rank week_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Plunder_rank Week {
      get { return week_; }
      set {
        week_ = value;
      }
    }

    /// <summary>Field number for the "day" field.</summary>
    public const int DayFieldNumber = 2;
    private global::GameProto.Plunder_rank day_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Plunder_rank Day {
      get { return day_; }
      set {
        day_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Plunder_rank_response);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Plunder_rank_response other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals copes with null on either side: two nulls are equal, but null and an empty
      // Plunder_rank are not.
      if (!object.Equals(Week, other.Week)) return false;
      if (!object.Equals(Day, other.Day)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (week_ != null) hash ^= Week.GetHashCode();
      if (day_ != null) hash ^= Day.GetHashCode();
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
      if (week_ != null) {
        // Tag 10 is (1 << 3) | 2. WriteMessage emits the sub-message's length and then its bytes,
        // so an empty but non-null Week still costs two bytes: the tag and a zero length.
        output.WriteRawTag(10);
        output.WriteMessage(Week);
      }
      if (day_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(Day);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (week_ != null) {
        // One tag byte plus the length prefix plus the body; this must stay in step with WriteTo.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Week);
      }
      if (day_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Day);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Plunder_rank_response other) {
      if (other == null) {
        return;
      }
      if (other.week_ != null) {
        // A new instance is created and then merged into, so the result holds a copy of other's
        // Week rather than a shared reference.
        if (week_ == null) {
          Week = new global::GameProto.Plunder_rank();
        }
        Week.MergeFrom(other.Week);
      }
      if (other.day_ != null) {
        if (day_ == null) {
          Day = new global::GameProto.Plunder_rank();
        }
        Day.MergeFrom(other.Day);
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Tags other than 10 and 18 are kept in _unknownFields instead of being dropped.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            // ReadMessage merges into the existing Week, so a second tag-10 entry in one stream
            // combines with the first. Its scalars overwrite when non-default and its lists
            // append.
            if (week_ == null) {
              Week = new global::GameProto.Plunder_rank();
            }
            input.ReadMessage(Week);
            break;
          }
          case 18: {
            if (day_ == null) {
              Day = new global::GameProto.Plunder_rank();
            }
            input.ReadMessage(Day);
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
