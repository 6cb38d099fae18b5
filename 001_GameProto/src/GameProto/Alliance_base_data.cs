/*
 * Describes an alliance's summary record: id, name, language, icon, an optional nested
 * Join_condition, notice text, leader id and member count. Each default (0, "" or a null
 * Condition) counts as unset. Unset fields are skipped by WriteTo, CalculateSize and GetHashCode,
 * and they never overwrite anything in MergeFrom. String setters reject null, so the Length checks
 * throughout never meet a null. The stream reader maps tags 8 to 64 onto fields 1 to 8 and keeps
 * any other tag as an unknown field for later writing.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Alliance_base_data : pb::IMessage<Alliance_base_data> {
    /// <summary>
    /// Shared parser whose factory makes a new instance for every parse.
    /// </summary>
    private static readonly pb::MessageParser<Alliance_base_data> _parser = new pb::MessageParser<Alliance_base_data>(() => new Alliance_base_data());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Alliance_base_data> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Finds this type by its index in the GameDataReflection descriptor's message list; the
      // index must follow that list's order.
      get { return global::GameProto.GameDataReflection.Descriptor.MessageTypes[16]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Alliance_base_data() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Alliance_base_data(Alliance_base_data other) : this() {
      allianceId_ = other.allianceId_;
      allianceName_ = other.allianceName_;
      language_ = other.language_;
      allianceIcon_ = other.allianceIcon_;
      // Only the nested Condition is cloned. The strings can be shared because .NET strings are
      // immutable.
      condition_ = other.condition_ != null ? other.condition_.Clone() : null;
      notice_ = other.notice_;
      leaderId_ = other.leaderId_;
      memberCount_ = other.memberCount_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Alliance_base_data Clone() {
      return new Alliance_base_data(this);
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

    /// <summary>Field number for the "alliance_name" field.</summary>
    public const int AllianceNameFieldNumber = 2;
    /// <summary>
    /// Starts as "", and the setter refuses null, so AllianceName.Length is always safe to read.
    /// </summary>
    private string allianceName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string AllianceName {
      get { return allianceName_; }
      set {
        // CheckNotNull throws ArgumentNullException for null. Callers must pass "" to clear the
        // name.
        allianceName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "language" field.</summary>
    public const int LanguageFieldNumber = 3;
    private string language_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Language {
      get { return language_; }
      set {
        language_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "alliance_icon" field.</summary>
    public const int AllianceIconFieldNumber = 4;
    private uint allianceIcon_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint AllianceIcon {
      get { return allianceIcon_; }
      set {
        allianceIcon_ = value;
      }
    }

    /// <summary>Field number for the "condition" field.</summary>
    public const int ConditionFieldNumber = 5;
    /// <summary>
    /// Null means no join condition. This is the only field in the record whose presence is tracked
    /// by reference.
    /// </summary>
    private global::GameProto.Join_condition condition_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Join_condition Condition {
      get { return condition_; }
      set {
        condition_ = value;
      }
    }

    /// <summary>Field number for the "notice" field.</summary>
    public const int NoticeFieldNumber = 6;
    private string notice_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Notice {
      get { return notice_; }
      set {
        notice_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "leader_id" field.</summary>
    public const int LeaderIdFieldNumber = 7;
    private uint leaderId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint LeaderId {
      get { return leaderId_; }
      set {
        leaderId_ = value;
      }
    }

    /// <summary>Field number for the "member_count" field.</summary>
    public const int MemberCountFieldNumber = 8;
    private uint memberCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint MemberCount {
      get { return memberCount_; }
      set {
        memberCount_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Alliance_base_data);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Alliance_base_data other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (AllianceId != other.AllianceId) return false;
      // String != compares content ordinally, not by reference.
      if (AllianceName != other.AllianceName) return false;
      if (Language != other.Language) return false;
      if (AllianceIcon != other.AllianceIcon) return false;
      // object.Equals copes with one or both conditions being null before it falls back to
      // Join_condition's own equality.
      if (!object.Equals(Condition, other.Condition)) return false;
      if (Notice != other.Notice) return false;
      if (LeaderId != other.LeaderId) return false;
      if (MemberCount != other.MemberCount) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (AllianceId != 0) hash ^= AllianceId.GetHashCode();
      // An empty string is skipped, matching WriteTo, so equal messages hash the same whether or
      // not a field was explicitly set to its default.
      if (AllianceName.Length != 0) hash ^= AllianceName.GetHashCode();
      if (Language.Length != 0) hash ^= Language.GetHashCode();
      if (AllianceIcon != 0) hash ^= AllianceIcon.GetHashCode();
      if (condition_ != null) hash ^= Condition.GetHashCode();
      if (Notice.Length != 0) hash ^= Notice.GetHashCode();
      if (LeaderId != 0) hash ^= LeaderId.GetHashCode();
      if (MemberCount != 0) hash ^= MemberCount.GetHashCode();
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
      // Fields are written in ascending field number. Tags 8, 18, 26, 32, 42, 50, 56 and 64 are
      // fields 1 to 8, each computed as (field << 3) | wire type. Wire type 0 is used for the uint
      // values and 2 for strings and the nested message.
      if (AllianceId != 0) {
        output.WriteRawTag(8);
        output.WriteUInt32(AllianceId);
      }
      if (AllianceName.Length != 0) {
        output.WriteRawTag(18);
        // WriteString writes the UTF-8 byte length as a varint and then the bytes.
        output.WriteString(AllianceName);
      }
      if (Language.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(Language);
      }
      if (AllianceIcon != 0) {
        output.WriteRawTag(32);
        output.WriteUInt32(AllianceIcon);
      }
      if (condition_ != null) {
        output.WriteRawTag(42);
        // The nested message is written length-prefixed under tag 42, which is (5 << 3) | 2.
        output.WriteMessage(Condition);
      }
      if (Notice.Length != 0) {
        output.WriteRawTag(50);
        output.WriteString(Notice);
      }
      if (LeaderId != 0) {
        output.WriteRawTag(56);
        output.WriteUInt32(LeaderId);
      }
      if (MemberCount != 0) {
        output.WriteRawTag(64);
        output.WriteUInt32(MemberCount);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (AllianceId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(AllianceId);
      }
      if (AllianceName.Length != 0) {
        // ComputeStringSize counts the length prefix plus the UTF-8 bytes. For example, a
        // 6-character ASCII name takes 1 + 6 = 7 bytes, and the tag makes it 8.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(AllianceName);
      }
      if (Language.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Language);
      }
      if (AllianceIcon != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(AllianceIcon);
      }
      if (condition_ != null) {
        // The 1 is tag 42. ComputeMessageSize asks Condition for its size and adds the varint
        // prefix.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Condition);
      }
      if (Notice.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Notice);
      }
      if (LeaderId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(LeaderId);
      }
      if (MemberCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(MemberCount);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      // Must agree exactly with the bytes WriteTo produces. A change to one method needs the same
      // change in the other.
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Alliance_base_data other) {
      if (other == null) {
        return;
      }
      if (other.AllianceId != 0) {
        AllianceId = other.AllianceId;
      }
      // An empty name in other leaves the current name in place, so a merge can never clear a
      // string back to "".
      if (other.AllianceName.Length != 0) {
        AllianceName = other.AllianceName;
      }
      if (other.Language.Length != 0) {
        Language = other.Language;
      }
      if (other.AllianceIcon != 0) {
        AllianceIcon = other.AllianceIcon;
      }
      // The condition is merged field by field into the existing instance, or into a fresh one if
      // this side had none, instead of being replaced.
      if (other.condition_ != null) {
        if (condition_ == null) {
          Condition = new global::GameProto.Join_condition();
        }
        Condition.MergeFrom(other.Condition);
      }
      if (other.Notice.Length != 0) {
        Notice = other.Notice;
      }
      // As with the other uint fields, a zero leader id in other does not overwrite the current
      // value.
      if (other.LeaderId != 0) {
        LeaderId = other.LeaderId;
      }
      if (other.MemberCount != 0) {
        MemberCount = other.MemberCount;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input. Each field may appear any number of times.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unrecognised tags are stored, so fields this schema lacks still come back out of
            // WriteTo.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            AllianceId = input.ReadUInt32();
            break;
          }
          case 18: {
            // When a scalar field is repeated in the stream, the later value overwrites the
            // earlier one, so the last occurrence wins.
            AllianceName = input.ReadString();
            break;
          }
          case 26: {
            Language = input.ReadString();
            break;
          }
          case 32: {
            AllianceIcon = input.ReadUInt32();
            break;
          }
          case 42: {
            // Repeated occurrences of field 5 merge into the same Condition instead of replacing
            // it.
            if (condition_ == null) {
              Condition = new global::GameProto.Join_condition();
            }
            input.ReadMessage(Condition);
            break;
          }
          case 50: {
            Notice = input.ReadString();
            break;
          }
          case 56: {
            LeaderId = input.ReadUInt32();
            break;
          }
          case 64: {
            MemberCount = input.ReadUInt32();
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
