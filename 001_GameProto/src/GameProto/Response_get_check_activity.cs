/*
 * Combines a Game_common_status enum with four optional nested messages (Novice_welfare_data,
 * Daily_check_data, Daily_check_stage_data and Daily_time_stage_data) into one Google.Protobuf
 * proto3 message. Parser and MergeFrom(CodedInputStream) build it from bytes; CalculateSize and
 * WriteTo turn it back into bytes. The status is written only when non-zero, and each nested
 * message only when its field is not null. Nested fields stay null until set or read. Both merge
 * paths merge into an existing nested object instead of replacing it, so parsing into a reused
 * instance layers new data over old. Unknown fields are kept and written back.
 */
using proto = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

namespace GameProto {
  public sealed class Response_get_check_activity : proto::IMessage<Response_get_check_activity> {
    /// <summary>
    /// Stays null until MergeFrom(CodedInputStream) meets a tag with no case, or a merge brings
    /// unknown fields in.
    /// </summary>
    private proto::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Response_get_check_activity() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Response_get_check_activity(Response_get_check_activity other) : this() {
      // Each nested message that is present is deep-cloned, and absent ones stay null, so the copy
      // and the original share no mutable objects.
      status_ = other.status_;
      NoviceWelfare = other.noviceWelfare_ != null ? other.NoviceWelfare.Clone() : null;
      DailyCheck = other.dailyCheck_ != null ? other.DailyCheck.Clone() : null;
      DailyCheckStage = other.dailyCheckStage_ != null ? other.DailyCheckStage.Clone() : null;
      DailyTimeStage = other.dailyTimeStage_ != null ? other.DailyTimeStage.Clone() : null;
      _unknownFields = proto::UnknownFieldSet.Clone(other._unknownFields);
    }

    private static readonly proto::MessageParser<Response_get_check_activity> _parser = new proto::MessageParser<Response_get_check_activity>(() => new Response_get_check_activity());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static proto::MessageParser<Response_get_check_activity> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Position of this message in NetworkReflection's descriptor list. It must match that list's
      // order.
      get { return global::GameProto.NetworkReflection.Descriptor.MessageTypes[120]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor proto::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Response_get_check_activity Clone() {
      return new Response_get_check_activity(this);
    }

    /// <summary>Field number for the "status" field.</summary>
    public const int StatusFieldNumber = 1;
    /// <summary>
    /// Status 0 is both the default and "not written".
    /// </summary>
    private global::GameProto.Game_common_status status_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Game_common_status Status {
      get { return status_; }
      set {
        status_ = value;
      }
    }

    /// <summary>Field number for the "noviceWelfare" field.</summary>
    public const int NoviceWelfareFieldNumber = 2;
    /// <summary>
    /// Null means field 2 is absent. The setter accepts null, which drops the field from the
    /// output.
    /// </summary>
    private global::GameProto.Novice_welfare_data noviceWelfare_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Novice_welfare_data NoviceWelfare {
      get { return noviceWelfare_; }
      set {
        noviceWelfare_ = value;
      }
    }

    /// <summary>Field number for the "dailyCheck" field.</summary>
    public const int DailyCheckFieldNumber = 3;
    private global::GameProto.Daily_check_data dailyCheck_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Daily_check_data DailyCheck {
      get { return dailyCheck_; }
      set {
        dailyCheck_ = value;
      }
    }

    /// <summary>Field number for the "dailyCheckStage" field.</summary>
    public const int DailyCheckStageFieldNumber = 4;
    private global::GameProto.Daily_check_stage_data dailyCheckStage_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Daily_check_stage_data DailyCheckStage {
      get { return dailyCheckStage_; }
      set {
        dailyCheckStage_ = value;
      }
    }

    /// <summary>Field number for the "dailyTimeStage" field.</summary>
    public const int DailyTimeStageFieldNumber = 5;
    private global::GameProto.Daily_time_stage_data dailyTimeStage_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Daily_time_stage_data DailyTimeStage {
      get { return dailyTimeStage_; }
      set {
        dailyTimeStage_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The as cast yields null for any other type, so the typed overload returns false.
      return Equals(other as Response_get_check_activity);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Response_get_check_activity other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals returns true when both sides are null, false when only one is, and otherwise
      // calls the nested type's Equals. As a result, a null field never equals an empty nested
      // message.
      if (Status != other.Status) return false;
      if (!object.Equals(NoviceWelfare, other.NoviceWelfare)) return false;
      if (!object.Equals(DailyCheck, other.DailyCheck)) return false;
      if (!object.Equals(DailyCheckStage, other.DailyCheckStage)) return false;
      if (!object.Equals(DailyTimeStage, other.DailyTimeStage)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Each field contributes only when it is non-zero or non-null, in the same way as Equals.
      if (Status != 0) hash ^= Status.GetHashCode();
      if (noviceWelfare_ != null) hash ^= NoviceWelfare.GetHashCode();
      if (dailyCheck_ != null) hash ^= DailyCheck.GetHashCode();
      if (dailyCheckStage_ != null) hash ^= DailyCheckStage.GetHashCode();
      if (dailyTimeStage_ != null) hash ^= DailyTimeStage.GetHashCode();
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
      // Tag 8 is field 1 as a varint. Tags 18, 26, 34 and 42 are fields 2 to 5, each computed as
      // field times 8 plus 2 (length-delimited).
      if (Status != 0) {
        output.WriteRawTag(8);
        output.WriteEnum((int) Status);
      }
      if (noviceWelfare_ != null) {
        output.WriteRawTag(18);
        // WriteMessage writes the nested length and then its bytes. An empty but non-null message
        // still costs 2 bytes: the tag and a zero length.
        output.WriteMessage(NoviceWelfare);
      }
      if (dailyCheck_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(DailyCheck);
      }
      if (dailyCheckStage_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(DailyCheckStage);
      }
      if (dailyTimeStage_ != null) {
        output.WriteRawTag(42);
        output.WriteMessage(DailyTimeStage);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Status != 0) {
        // Each present field costs one tag byte plus its own size.
        size += 1 + proto::CodedOutputStream.ComputeEnumSize((int) Status);
      }
      if (noviceWelfare_ != null) {
        // ComputeMessageSize includes the length prefix, so a nested message of 5 bytes adds 1 + 1
        // + 5 = 7.
        size += 1 + proto::CodedOutputStream.ComputeMessageSize(NoviceWelfare);
      }
      if (dailyCheck_ != null) {
        size += 1 + proto::CodedOutputStream.ComputeMessageSize(DailyCheck);
      }
      if (dailyCheckStage_ != null) {
        size += 1 + proto::CodedOutputStream.ComputeMessageSize(DailyCheckStage);
      }
      if (dailyTimeStage_ != null) {
        size += 1 + proto::CodedOutputStream.ComputeMessageSize(DailyTimeStage);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Response_get_check_activity other) {
      if (other == null) {
        return;
      }
      // A zero status in other never overwrites the current status.
      if (other.Status != 0) {
        Status = other.Status;
      }
      if (other.noviceWelfare_ != null) {
        // Creates an empty target before merging, so other's object is never shared by reference.
        // The nested contents then merge according to the nested type's own MergeFrom.
        if (noviceWelfare_ == null) {
          noviceWelfare_ = new global::GameProto.Novice_welfare_data();
        }
        NoviceWelfare.MergeFrom(other.NoviceWelfare);
      }
      if (other.dailyCheck_ != null) {
        if (dailyCheck_ == null) {
          dailyCheck_ = new global::GameProto.Daily_check_data();
        }
        DailyCheck.MergeFrom(other.DailyCheck);
      }
      if (other.dailyCheckStage_ != null) {
        if (dailyCheckStage_ == null) {
          dailyCheckStage_ = new global::GameProto.Daily_check_stage_data();
        }
        DailyCheckStage.MergeFrom(other.DailyCheckStage);
      }
      if (other.dailyTimeStage_ != null) {
        if (dailyTimeStage_ == null) {
          dailyTimeStage_ = new global::GameProto.Daily_time_stage_data();
        }
        DailyTimeStage.MergeFrom(other.DailyTimeStage);
      }
      // Unknown fields from both messages are combined rather than replaced.
      _unknownFields = proto::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(proto::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            _unknownFields = proto::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            // The enum number is cast without a range check.
            status_ = (global::GameProto.Game_common_status) input.ReadEnum();
            break;
          }
          case 18: {
            // An existing nested object is reused, so several field-2 records on the wire merge
            // into one value. The same holds for fields 3 to 5 below.
            if (noviceWelfare_ == null) {
              noviceWelfare_ = new global::GameProto.Novice_welfare_data();
            }
            input.ReadMessage(noviceWelfare_);
            break;
          }
          case 26: {
            if (dailyCheck_ == null) {
              dailyCheck_ = new global::GameProto.Daily_check_data();
            }
            input.ReadMessage(dailyCheck_);
            break;
          }
          case 34: {
            if (dailyCheckStage_ == null) {
              dailyCheckStage_ = new global::GameProto.Daily_check_stage_data();
            }
            input.ReadMessage(dailyCheckStage_);
            break;
          }
          case 42: {
            if (dailyTimeStage_ == null) {
              dailyTimeStage_ = new global::GameProto.Daily_time_stage_data();
            }
            input.ReadMessage(dailyTimeStage_);
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
