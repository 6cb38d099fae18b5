/*
 * Packs a mail-sending request as a protobuf message: a repeated list of Write_mail entries, a
 * Write_mail_type that defaults to Personal, and two optional sub-messages, Condition and
 * Statistics, that stay null until they are set or read. Null sub-messages are left out of the
 * wire format, the hash and copies, while a present one is deep-cloned by the copy constructor and
 * merged field by field by MergeFrom. Reading through MergeFrom(CodedInputStream) appends list
 * entries, sets the type and fills each sub-message in place, creating it the first time its tag
 * appears. Unmatched tags go to _unknownFields and are written back last.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Write_mail_request : pb::IMessage<Write_mail_request> {
    private static readonly pb::MessageParser<Write_mail_request> _parser = new pb::MessageParser<Write_mail_request>(() => new Write_mail_request());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Write_mail_request> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Position 36 in the GameData descriptor's message list.
      get { return global::GameProto.GameDataReflection.Descriptor.MessageTypes[36]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Write_mail_request() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Write_mail_request(Write_mail_request other) : this() {
      list_ = other.list_.Clone();
      writeType_ = other.writeType_;
      // Sub-messages are cloned so the copy and the source never share a mutable Condition or
      // Statistics; a null stays null.
      condition_ = other.condition_ != null ? other.condition_.Clone() : null;
      statistics_ = other.statistics_ != null ? other.statistics_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Write_mail_request Clone() {
      return new Write_mail_request(this);
    }

    /// <summary>Field number for the "list" field.</summary>
    public const int ListFieldNumber = 1;
    /// <summary>
    /// Tag 10 is field 1, length-delimited (1 &lt;&lt; 3 | 2); each Write_mail is written as its
    /// own tag-10 record.
    /// </summary>
    private static readonly pb::FieldCodec<global::GameProto.Write_mail> _repeated_list_codec
        = pb::FieldCodec.ForMessage(10, global::GameProto.Write_mail.Parser);
    private readonly pbc::RepeatedField<global::GameProto.Write_mail> list_ = new pbc::RepeatedField<global::GameProto.Write_mail>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::GameProto.Write_mail> List {
      get { return list_; }
    }

    /// <summary>Field number for the "write_type" field.</summary>
    public const int WriteTypeFieldNumber = 2;
    /// <summary>
    /// Personal is enum value 0, the proto3 default, so it is the value treated as unset in the
    /// methods below.
    /// </summary>
    private global::GameProto.Write_mail_type writeType_ = global::GameProto.Write_mail_type.Personal;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Write_mail_type WriteType {
      get { return writeType_; }
      set {
        writeType_ = value;
      }
    }

    /// <summary>Field number for the "condition" field.</summary>
    public const int ConditionFieldNumber = 3;
    private global::GameProto.Backstage_condition condition_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Backstage_condition Condition {
      get { return condition_; }
      set {
        condition_ = value;
      }
    }

    /// <summary>Field number for the "statistics" field.</summary>
    public const int StatisticsFieldNumber = 4;
    private global::GameProto.Statistics_data statistics_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Statistics_data Statistics {
      get { return statistics_; }
      set {
        statistics_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Write_mail_request);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Write_mail_request other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if(!list_.Equals(other.list_)) return false;
      if (WriteType != other.WriteType) return false;
      // object.Equals handles null on either side: two null conditions are equal, null against
      // non-null is not, and otherwise the sub-messages' own Equals decides.
      if (!object.Equals(Condition, other.Condition)) return false;
      if (!object.Equals(Statistics, other.Statistics)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      hash ^= list_.GetHashCode();
      // Personal is skipped so that a new request and one explicitly set to Personal hash the
      // same.
      if (WriteType != global::GameProto.Write_mail_type.Personal) hash ^= WriteType.GetHashCode();
      if (condition_ != null) hash ^= Condition.GetHashCode();
      if (statistics_ != null) hash ^= Statistics.GetHashCode();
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
      list_.WriteTo(output, _repeated_list_codec);
      // Tag 16 is field 2 as a varint; an enum goes out as its int value, so BackstageGroup writes
      // 4.
      if (WriteType != global::GameProto.Write_mail_type.Personal) {
        output.WriteRawTag(16);
        output.WriteEnum((int) WriteType);
      }
      // A present sub-message is written even when all of its fields are default, as its tag plus
      // a zero length, so setting an empty Condition still changes the output. Tags 26 and 34 are
      // fields 3 and 4, length-delimited.
      if (condition_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(Condition);
      }
      if (statistics_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(Statistics);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      size += list_.CalculateSize(_repeated_list_codec);
      if (WriteType != global::GameProto.Write_mail_type.Personal) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) WriteType);
      }
      if (condition_ != null) {
        // One tag byte plus ComputeMessageSize, which counts the length prefix and the
        // sub-message's own size.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Condition);
      }
      if (statistics_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Statistics);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Write_mail_request other) {
      if (other == null) {
        return;
      }
      list_.Add(other.list_);
      // A Personal type in other cannot override a type already set here, because Personal is the
      // default.
      if (other.WriteType != global::GameProto.Write_mail_type.Personal) {
        WriteType = other.WriteType;
      }
      // A present sub-message in other is merged into the one held here rather than replacing it,
      // with an empty one created first if needed, so fields set here and unset in other survive.
      if (other.condition_ != null) {
        if (condition_ == null) {
          Condition = new global::GameProto.Backstage_condition();
        }
        Condition.MergeFrom(other.Condition);
      }
      if (other.statistics_ != null) {
        if (statistics_ == null) {
          Statistics = new global::GameProto.Statistics_data();
        }
        Statistics.MergeFrom(other.Statistics);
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
          case 10: {
            list_.AddEntriesFrom(input, _repeated_list_codec);
            break;
          }
          case 16: {
            // The number read is cast straight to Write_mail_type, so a value with no named member
            // is kept as that number.
            WriteType = (global::GameProto.Write_mail_type) input.ReadEnum();
            break;
          }
          case 26: {
            // Reusing an existing Condition means a second tag-26 record merges into the first
            // instead of replacing it.
            if (condition_ == null) {
              Condition = new global::GameProto.Backstage_condition();
            }
            input.ReadMessage(Condition);
            break;
          }
          case 34: {
            if (statistics_ == null) {
              Statistics = new global::GameProto.Statistics_data();
            }
            input.ReadMessage(Statistics);
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
