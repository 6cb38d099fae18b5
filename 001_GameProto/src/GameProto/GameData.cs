/*
 * Defines three protobuf message classes: Mail_data, which holds an identity message, enum and
 * numeric fields, paired text fields, a reward list and an Any field; Mail_data_list, which wraps
 * a repeated list of Mail_data; and Month_mail_record, which pairs a uint with a ulong. Each class
 * follows one cycle: its static Parser makes empty instances, MergeFrom(CodedInputStream) fills
 * them tag by tag, WriteTo writes only fields that differ from their defaults, and CalculateSize
 * must report exactly the bytes WriteTo emits. Tags a class does not recognise are kept in
 * _unknownFields and written back out, so they survive a read-and-rewrite cycle. Equality,
 * hashing, merging and cloning all cover the same field set, including those unknown fields.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#region Messages
namespace GameProto {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class Mail_data : pb::IMessage<Mail_data> {
    /// <summary>
    /// Stays null until MergeFrom reads a tag this class has no case for. From then on it holds
    /// those raw fields, so WriteTo, CalculateSize, Equals and GetHashCode all carry them along.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public Mail_data() {
      // OnConstruction is a partial method, so if no other part of the class implements it C#
      // removes this call. It gives every constructor path a setup hook, including the copy
      // constructor, which chains here through this().
      OnConstruction();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public Mail_data(Mail_data other) : this() {
      // Identity and ContactUs are cloned rather than shared, so editing the copy's nested
      // messages cannot change the source, and a null source stays null. Strings are immutable, so
      // copying their references is enough.
      Identity = other.identity_ != null ? other.Identity.Clone() : null;
      type_ = other.type_;
      time_ = other.time_;
      titleId_ = other.titleId_;
      titleCn_ = other.titleCn_;
      titleEn_ = other.titleEn_;
      contentId_ = other.contentId_;
      contentCn_ = other.contentCn_;
      contentEn_ = other.contentEn_;
      status_ = other.status_;
      // RepeatedField.Clone gives the copy its own list object, so adding or removing rewards on
      // one instance never shows in the other.
      rewardList_ = other.rewardList_.Clone();
      displayTime_ = other.displayTime_;
      writeType_ = other.writeType_;
      expireTime_ = other.expireTime_;
      monthCardId_ = other.monthCardId_;
      ContactUs = other.contactUs_ != null ? other.ContactUs.Clone() : null;
      vipLevel_ = other.vipLevel_;
      // The static UnknownFieldSet.Clone accepts null, so a source that never read an unknown tag
      // produces a copy with none.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<Mail_data> Parser { get { return _parser; } }
    /// <summary>
    /// One parser is shared per class. Its factory returns a fresh empty Mail_data, which the
    /// parser then fills through MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<Mail_data> _parser = new pb::MessageParser<Mail_data>(() => new Mail_data());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // Index 30 is this message's position in GameDataReflection's list of message types.
      // Reflection-based code, such as JsonFormatter in ToString, reaches the field metadata
      // through it.
      get { return global::GameProto.GameDataReflection.Descriptor.MessageTypes[30]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public Mail_data Clone() {
      // Delegates to the copy constructor, so any field copied there is cloned here as well.
      return new Mail_data(this);
    }

    /// <summary>Field number for the "Identity" field.</summary>
    public const int IdentityFieldNumber = 1;
    /// <summary>
    /// Null means the field is absent: WriteTo and GetHashCode skip it, and both MergeFrom
    /// overloads create an empty Mail_identity before merging into it.
    /// </summary>
    private global::GameProto.Mail_identity identity_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::GameProto.Mail_identity Identity {
      get { return identity_; }
      set {
        identity_ = value;
      }
    }

    /// <summary>Field number for the "type" field.</summary>
    public const int TypeFieldNumber = 2;
    /// <summary>
    /// General is both the starting value and the value WriteTo, CalculateSize and MergeFrom treat
    /// as unset. Setting Type back to General removes field 2 from the encoded output.
    /// </summary>
    private global::GameProto.MAIL_TYPE type_ = global::GameProto.MAIL_TYPE.General;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::GameProto.MAIL_TYPE Type {
      get { return type_; }
      set {
        type_ = value;
      }
    }

    /// <summary>Field number for the "time" field.</summary>
    public const int TimeFieldNumber = 3;
    /// <summary>
    /// Here and in the other numeric fields, zero counts as unset: it is never written, and
    /// MergeFrom never copies it over a non-zero value.
    /// </summary>
    private ulong time_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ulong Time {
      get { return time_; }
      set {
        time_ = value;
      }
    }

    /// <summary>Field number for the "TitleId" field.</summary>
    public const int TitleIdFieldNumber = 4;
    private ulong titleId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ulong TitleId {
      get { return titleId_; }
      set {
        titleId_ = value;
      }
    }

    /// <summary>Field number for the "TitleCn" field.</summary>
    public const int TitleCnFieldNumber = 5;
    /// <summary>
    /// Starts as the empty string, never null. Like the other three text setters, this one rejects
    /// null through CheckNotNull, so the Length checks elsewhere cannot fault.
    /// </summary>
    private string titleCn_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string TitleCn {
      get { return titleCn_; }
      set {
        titleCn_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "TitleEn" field.</summary>
    public const int TitleEnFieldNumber = 6;
    private string titleEn_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string TitleEn {
      get { return titleEn_; }
      set {
        titleEn_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "ContentId" field.</summary>
    public const int ContentIdFieldNumber = 7;
    private ulong contentId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ulong ContentId {
      get { return contentId_; }
      set {
        contentId_ = value;
      }
    }

    /// <summary>Field number for the "ContentCn" field.</summary>
    public const int ContentCnFieldNumber = 8;
    private string contentCn_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string ContentCn {
      get { return contentCn_; }
      set {
        contentCn_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "ContentEn" field.</summary>
    public const int ContentEnFieldNumber = 9;
    private string contentEn_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string ContentEn {
      get { return contentEn_; }
      set {
        contentEn_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "status" field.</summary>
    public const int StatusFieldNumber = 10;
    /// <summary>
    /// NotRead is the starting status. A message whose status is NotRead carries no tag 80, and a
    /// reader gets NotRead back simply by not seeing the field.
    /// </summary>
    private global::GameProto.MAIL_STATUS status_ = global::GameProto.MAIL_STATUS.NotRead;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::GameProto.MAIL_STATUS Status {
      get { return status_; }
      set {
        status_ = value;
      }
    }

    /// <summary>Field number for the "RewardList" field.</summary>
    public const int RewardListFieldNumber = 11;
    /// <summary>
    /// The codec holds the full tag 90 (field 11, length-delimited). WriteTo uses it to prefix each
    /// reward, and MergeFrom's case 90 can pass the stream straight to AddEntriesFrom, with each
    /// Common_item encoded as its own tag-and-length record.
    /// </summary>
    private static readonly pb::FieldCodec<global::GameProto.Common_item> _repeated_rewardList_codec
        = pb::FieldCodec.ForMessage(90, global::GameProto.Common_item.Parser);
    /// <summary>
    /// The list is readonly and has no setter, so callers change its contents in place. It is never
    /// null, which is why WriteTo, CalculateSize and GetHashCode use it without a check.
    /// </summary>
    private readonly pbc::RepeatedField<global::GameProto.Common_item> rewardList_ = new pbc::RepeatedField<global::GameProto.Common_item>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public pbc::RepeatedField<global::GameProto.Common_item> RewardList {
      get { return rewardList_; }
    }

    /// <summary>Field number for the "DisplayTime" field.</summary>
    public const int DisplayTimeFieldNumber = 12;
    private ulong displayTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ulong DisplayTime {
      get { return displayTime_; }
      set {
        displayTime_ = value;
      }
    }

    /// <summary>Field number for the "WriteType" field.</summary>
    public const int WriteTypeFieldNumber = 13;
    /// <summary>
    /// Personal is the unset value for field 13 in the same way General is for Type: it is skipped
    /// on write and never merged over another value.
    /// </summary>
    private global::GameProto.Write_mail_type writeType_ = global::GameProto.Write_mail_type.Personal;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::GameProto.Write_mail_type WriteType {
      get { return writeType_; }
      set {
        writeType_ = value;
      }
    }

    /// <summary>Field number for the "ExpireTime" field.</summary>
    public const int ExpireTimeFieldNumber = 14;
    private ulong expireTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ulong ExpireTime {
      get { return expireTime_; }
      set {
        expireTime_ = value;
      }
    }

    /// <summary>Field number for the "MonthCardId" field.</summary>
    public const int MonthCardIdFieldNumber = 15;
    private uint monthCardId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public uint MonthCardId {
      get { return monthCardId_; }
      set {
        monthCardId_ = value;
      }
    }

    /// <summary>Field number for the "ContactUs" field.</summary>
    public const int ContactUsFieldNumber = 16;
    /// <summary>
    /// An Any holds a type URL plus the encoded bytes of another message. Nothing here unpacks it,
    /// so its contents pass through WriteTo and both MergeFrom overloads as opaque data.
    /// </summary>
    private global::Google.Protobuf.WellKnownTypes.Any contactUs_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::Google.Protobuf.WellKnownTypes.Any ContactUs {
      get { return contactUs_; }
      set {
        contactUs_ = value;
      }
    }

    /// <summary>Field number for the "VipLevel" field.</summary>
    public const int VipLevelFieldNumber = 17;
    private uint vipLevel_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public uint VipLevel {
      get { return vipLevel_; }
      set {
        vipLevel_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      // The as cast turns any argument that is not a Mail_data into null, which the typed overload
      // answers with false.
      return Equals(other as Mail_data);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(Mail_data other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Fields are compared in field-number order, and the first difference returns false. Nested
      // messages use object.Equals, so two nulls match and null against a non-null does not.
      if (!object.Equals(Identity, other.Identity)) return false;
      if (Type != other.Type) return false;
      if (Time != other.Time) return false;
      if (TitleId != other.TitleId) return false;
      if (TitleCn != other.TitleCn) return false;
      if (TitleEn != other.TitleEn) return false;
      if (ContentId != other.ContentId) return false;
      if (ContentCn != other.ContentCn) return false;
      if (ContentEn != other.ContentEn) return false;
      if (Status != other.Status) return false;
      // RepeatedField.Equals compares elements one by one in order, so the same rewards in a
      // different order count as different.
      if(!rewardList_.Equals(other.rewardList_)) return false;
      if (DisplayTime != other.DisplayTime) return false;
      if (WriteType != other.WriteType) return false;
      if (ExpireTime != other.ExpireTime) return false;
      if (MonthCardId != other.MonthCardId) return false;
      if (!object.Equals(ContactUs, other.ContactUs)) return false;
      if (VipLevel != other.VipLevel) return false;
      // The unknown fields must match too; the static Equals treats two null sets as equal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      // Starts at 1 and XORs in only fields that differ from their defaults, following WriteTo's
      // skip rules, so instances that Equals finds equal hash alike. For example, a message with
      // only Time = 5 hashes to 1 ^ 5UL.GetHashCode(), which is 1 ^ 5 = 4.
      int hash = 1;
      if (identity_ != null) hash ^= Identity.GetHashCode();
      if (Type != global::GameProto.MAIL_TYPE.General) hash ^= Type.GetHashCode();
      if (Time != 0UL) hash ^= Time.GetHashCode();
      if (TitleId != 0UL) hash ^= TitleId.GetHashCode();
      if (TitleCn.Length != 0) hash ^= TitleCn.GetHashCode();
      if (TitleEn.Length != 0) hash ^= TitleEn.GetHashCode();
      if (ContentId != 0UL) hash ^= ContentId.GetHashCode();
      if (ContentCn.Length != 0) hash ^= ContentCn.GetHashCode();
      if (ContentEn.Length != 0) hash ^= ContentEn.GetHashCode();
      if (Status != global::GameProto.MAIL_STATUS.NotRead) hash ^= Status.GetHashCode();
      hash ^= rewardList_.GetHashCode();
      if (DisplayTime != 0UL) hash ^= DisplayTime.GetHashCode();
      if (WriteType != global::GameProto.Write_mail_type.Personal) hash ^= WriteType.GetHashCode();
      if (ExpireTime != 0UL) hash ^= ExpireTime.GetHashCode();
      if (MonthCardId != 0) hash ^= MonthCardId.GetHashCode();
      if (contactUs_ != null) hash ^= ContactUs.GetHashCode();
      if (VipLevel != 0) hash ^= VipLevel.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override string ToString() {
      // Renders JSON for logs. Unlike the normal formatter, the diagnostic form needs no type
      // registry for the Any field: it prints that field's raw bytes as base64 instead of
      // resolving its type.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      // Each tag byte is field number << 3 | wire type, e.g. 10 = 1 << 3 | 2 (length-delimited)
      // and 16 = 2 << 3 | 0 (varint). Fields holding null, 0, "", General, NotRead or
      // Personal are skipped.
      if (identity_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(Identity);
      }
      if (Type != global::GameProto.MAIL_TYPE.General) {
        output.WriteRawTag(16);
        output.WriteEnum((int) Type);
      }
      if (Time != 0UL) {
        output.WriteRawTag(24);
        output.WriteUInt64(Time);
      }
      if (TitleId != 0UL) {
        output.WriteRawTag(32);
        output.WriteUInt64(TitleId);
      }
      if (TitleCn.Length != 0) {
        output.WriteRawTag(42);
        output.WriteString(TitleCn);
      }
      if (TitleEn.Length != 0) {
        output.WriteRawTag(50);
        output.WriteString(TitleEn);
      }
      if (ContentId != 0UL) {
        output.WriteRawTag(56);
        output.WriteUInt64(ContentId);
      }
      if (ContentCn.Length != 0) {
        output.WriteRawTag(66);
        output.WriteString(ContentCn);
      }
      if (ContentEn.Length != 0) {
        output.WriteRawTag(74);
        output.WriteString(ContentEn);
      }
      if (Status != global::GameProto.MAIL_STATUS.NotRead) {
        output.WriteRawTag(80);
        output.WriteEnum((int) Status);
      }
      // Writes each reward as its own tag-90 record, in list order; an empty list writes nothing.
      rewardList_.WriteTo(output, _repeated_rewardList_codec);
      if (DisplayTime != 0UL) {
        output.WriteRawTag(96);
        output.WriteUInt64(DisplayTime);
      }
      if (WriteType != global::GameProto.Write_mail_type.Personal) {
        output.WriteRawTag(104);
        output.WriteEnum((int) WriteType);
      }
      if (ExpireTime != 0UL) {
        output.WriteRawTag(112);
        output.WriteUInt64(ExpireTime);
      }
      if (MonthCardId != 0) {
        output.WriteRawTag(120);
        output.WriteUInt32(MonthCardId);
      }
      if (contactUs_ != null) {
        // Field 16's tag is 16 << 3 | 2 = 130, which needs two varint bytes: the low seven bits
        // (2) with the continuation bit set give 130, followed by the remaining 1.
        output.WriteRawTag(130, 1);
        output.WriteMessage(ContactUs);
      }
      if (VipLevel != 0) {
        // Field 17 as a varint has tag 17 << 3 | 0 = 136 = 128 + 8, encoded as 136 (8 plus the
        // continuation bit) followed by 1.
        output.WriteRawTag(136, 1);
        output.WriteUInt32(VipLevel);
      }
      if (_unknownFields != null) {
        // Unknown fields go after every known field. The wire format allows this because readers
        // match fields by tag, not by position.
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      // Must stay in step with WriteTo: each guard here mirrors one there, and each term adds the
      // tag bytes plus the value's encoded size. For example, Time = 300 adds 1 for tag 24 plus 2
      // for the varint of 300, giving 3.
      int size = 0;
      if (identity_ != null) {
        // ComputeMessageSize includes the length prefix as well as the nested message's own
        // encoded size.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Identity);
      }
      if (Type != global::GameProto.MAIL_TYPE.General) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Type);
      }
      if (Time != 0UL) {
        size += 1 + pb::CodedOutputStream.ComputeUInt64Size(Time);
      }
      if (TitleId != 0UL) {
        size += 1 + pb::CodedOutputStream.ComputeUInt64Size(TitleId);
      }
      if (TitleCn.Length != 0) {
        // ComputeStringSize counts the UTF-8 byte length plus its length prefix. A title of three
        // characters taking three UTF-8 bytes each therefore adds 1 + 1 + 9 = 11.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(TitleCn);
      }
      if (TitleEn.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(TitleEn);
      }
      if (ContentId != 0UL) {
        size += 1 + pb::CodedOutputStream.ComputeUInt64Size(ContentId);
      }
      if (ContentCn.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ContentCn);
      }
      if (ContentEn.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ContentEn);
      }
      if (Status != global::GameProto.MAIL_STATUS.NotRead) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Status);
      }
      size += rewardList_.CalculateSize(_repeated_rewardList_codec);
      if (DisplayTime != 0UL) {
        size += 1 + pb::CodedOutputStream.ComputeUInt64Size(DisplayTime);
      }
      if (WriteType != global::GameProto.Write_mail_type.Personal) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) WriteType);
      }
      if (ExpireTime != 0UL) {
        size += 1 + pb::CodedOutputStream.ComputeUInt64Size(ExpireTime);
      }
      if (MonthCardId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(MonthCardId);
      }
      if (contactUs_ != null) {
        // The tag term is 2 rather than 1 because fields 16 and 17 need two-byte tags, as shown in
        // WriteTo.
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(ContactUs);
      }
      if (VipLevel != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(VipLevel);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(Mail_data other) {
      if (other == null) {
        return;
      }
      if (other.identity_ != null) {
        if (identity_ == null) {
          identity_ = new global::GameProto.Mail_identity();
        }
        // Merges other's Identity into this one instead of replacing it, so fields set only in
        // this Identity survive.
        Identity.MergeFrom(other.Identity);
      }
      if (other.Type != global::GameProto.MAIL_TYPE.General) {
        Type = other.Type;
      }
      if (other.Time != 0UL) {
        Time = other.Time;
      }
      if (other.TitleId != 0UL) {
        TitleId = other.TitleId;
      }
      if (other.TitleCn.Length != 0) {
        TitleCn = other.TitleCn;
      }
      if (other.TitleEn.Length != 0) {
        TitleEn = other.TitleEn;
      }
      if (other.ContentId != 0UL) {
        ContentId = other.ContentId;
      }
      if (other.ContentCn.Length != 0) {
        ContentCn = other.ContentCn;
      }
      if (other.ContentEn.Length != 0) {
        ContentEn = other.ContentEn;
      }
      if (other.Status != global::GameProto.MAIL_STATUS.NotRead) {
        Status = other.Status;
      }
      // Appends other's rewards after this instance's own, with no deduplication; merging the same
      // source twice lists its rewards twice.
      rewardList_.Add(other.rewardList_);
      if (other.DisplayTime != 0UL) {
        DisplayTime = other.DisplayTime;
      }
      if (other.WriteType != global::GameProto.Write_mail_type.Personal) {
        WriteType = other.WriteType;
      }
      if (other.ExpireTime != 0UL) {
        ExpireTime = other.ExpireTime;
      }
      if (other.MonthCardId != 0) {
        MonthCardId = other.MonthCardId;
      }
      if (other.contactUs_ != null) {
        if (contactUs_ == null) {
          contactUs_ = new global::Google.Protobuf.WellKnownTypes.Any();
        }
        ContactUs.MergeFrom(other.ContactUs);
      }
      if (other.VipLevel != 0) {
        VipLevel = other.VipLevel;
      }
      // Combines both sets of unknown fields; either one may be null.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unmatched tags are stored here so they are written back out on the next
            // serialisation.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            // Repeated occurrences of field 1 merge into the same Identity instead of replacing
            // it.
            if (identity_ == null) {
              identity_ = new global::GameProto.Mail_identity();
            }
            input.ReadMessage(identity_);
            break;
          }
          case 16: {
            // The int is cast without a range check, so a number the enum does not name is kept as
            // it is and written back unchanged.
            type_ = (global::GameProto.MAIL_TYPE) input.ReadEnum();
            break;
          }
          case 24: {
            Time = input.ReadUInt64();
            break;
          }
          case 32: {
            TitleId = input.ReadUInt64();
            break;
          }
          case 42: {
            TitleCn = input.ReadString();
            break;
          }
          case 50: {
            TitleEn = input.ReadString();
            break;
          }
          case 56: {
            ContentId = input.ReadUInt64();
            break;
          }
          case 66: {
            ContentCn = input.ReadString();
            break;
          }
          case 74: {
            ContentEn = input.ReadString();
            break;
          }
          case 80: {
            status_ = (global::GameProto.MAIL_STATUS) input.ReadEnum();
            break;
          }
          case 90: {
            // Each tag-90 occurrence holds one length-delimited Common_item, which is parsed and
            // appended to the list.
            rewardList_.AddEntriesFrom(input, _repeated_rewardList_codec);
            break;
          }
          case 96: {
            DisplayTime = input.ReadUInt64();
            break;
          }
          case 104: {
            writeType_ = (global::GameProto.Write_mail_type) input.ReadEnum();
            break;
          }
          case 112: {
            ExpireTime = input.ReadUInt64();
            break;
          }
          case 120: {
            MonthCardId = input.ReadUInt32();
            break;
          }
          // 130 is field 16's two-byte tag decoded to a single number, matching the two bytes
          // WriteTo emits; repeated occurrences merge into one Any.
          case 130: {
            if (contactUs_ == null) {
              contactUs_ = new global::Google.Protobuf.WellKnownTypes.Any();
            }
            input.ReadMessage(contactUs_);
            break;
          }
          // 136 is field 17's two-byte tag; VipLevel follows it as a varint.
          case 136: {
            VipLevel = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class Mail_data_list : pb::IMessage<Mail_data_list> {
    /// <summary>
    /// As in Mail_data, this stays null until an unknown tag is read.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public Mail_data_list() {
      OnConstruction();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public Mail_data_list(Mail_data_list other) : this() {
      // Gives the copy its own list object, so changes to either list stay separate.
      list_ = other.list_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<Mail_data_list> Parser { get { return _parser; } }
    /// <summary>
    /// Works the same way as Mail_data's parser: each parse starts from a fresh, empty list.
    /// </summary>
    private static readonly pb::MessageParser<Mail_data_list> _parser = new pb::MessageParser<Mail_data_list>(() => new Mail_data_list());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // Index 31 is the entry after Mail_data's 30 in GameDataReflection's message list.
      get { return global::GameProto.GameDataReflection.Descriptor.MessageTypes[31]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public Mail_data_list Clone() {
      return new Mail_data_list(this);
    }

    /// <summary>Field number for the "list" field.</summary>
    public const int ListFieldNumber = 1;
    /// <summary>
    /// Tag 10 is field 1, length-delimited. Each Mail_data is written as a separate tag-and-length
    /// record, so N mails encode as N such records back to back.
    /// </summary>
    private static readonly pb::FieldCodec<global::GameProto.Mail_data> _repeated_list_codec
        = pb::FieldCodec.ForMessage(10, global::GameProto.Mail_data.Parser);
    private readonly pbc::RepeatedField<global::GameProto.Mail_data> list_ = new pbc::RepeatedField<global::GameProto.Mail_data>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public pbc::RepeatedField<global::GameProto.Mail_data> List {
      get { return list_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      return Equals(other as Mail_data_list);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(Mail_data_list other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Equal lists need the same mails in the same order, each compared with Mail_data.Equals.
      if(!list_.Equals(other.list_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      int hash = 1;
      // The list's hash is mixed in even when the list is empty, just as Equals always compares
      // the lists.
      hash ^= list_.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      // An empty list writes nothing, so an empty Mail_data_list encodes to zero bytes unless it
      // carries unknown fields.
      list_.WriteTo(output, _repeated_list_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      // For two mails whose bodies take 40 and 200 bytes, this adds (1 + 1 + 40) + (1 + 2 + 200) =
      // 245. Each record is one tag byte, a length varint (one byte below 128, two from 128 up),
      // then the body.
      size += list_.CalculateSize(_repeated_list_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(Mail_data_list other) {
      if (other == null) {
        return;
      }
      // Appends other's mails after the existing ones, with no deduplication.
      list_.Add(other.list_);
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            // Each tag-10 occurrence adds one Mail_data parsed through the codec's
            // Mail_data.Parser.
            list_.AddEntriesFrom(input, _repeated_list_codec);
            break;
          }
        }
      }
    }

  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class Month_mail_record : pb::IMessage<Month_mail_record> {
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public Month_mail_record() {
      OnConstruction();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public Month_mail_record(Month_mail_record other) : this() {
      monthCardId_ = other.monthCardId_;
      expireTime_ = other.expireTime_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<Month_mail_record> Parser { get { return _parser; } }
    private static readonly pb::MessageParser<Month_mail_record> _parser = new pb::MessageParser<Month_mail_record>(() => new Month_mail_record());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // Index 32 follows Mail_data_list's 31 in the same message list.
      get { return global::GameProto.GameDataReflection.Descriptor.MessageTypes[32]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public Month_mail_record Clone() {
      return new Month_mail_record(this);
    }

    /// <summary>Field number for the "MonthCardId" field.</summary>
    public const int MonthCardIdFieldNumber = 1;
    /// <summary>
    /// Both fields treat zero as unset, so a record whose values are both zero encodes to no bytes,
    /// apart from any unknown fields.
    /// </summary>
    private uint monthCardId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public uint MonthCardId {
      get { return monthCardId_; }
      set {
        monthCardId_ = value;
      }
    }

    /// <summary>Field number for the "ExpireTime" field.</summary>
    public const int ExpireTimeFieldNumber = 2;
    private ulong expireTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ulong ExpireTime {
      get { return expireTime_; }
      set {
        expireTime_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      return Equals(other as Month_mail_record);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(Month_mail_record other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (MonthCardId != other.MonthCardId) return false;
      if (ExpireTime != other.ExpireTime) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      int hash = 1;
      if (MonthCardId != 0) hash ^= MonthCardId.GetHashCode();
      if (ExpireTime != 0UL) hash ^= ExpireTime.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      if (MonthCardId != 0) {
        // Tag 8 is field 1 as a varint, and tag 16 is field 2. A record with MonthCardId 3 and
        // ExpireTime 1000 encodes as 8, 3, 16, then the two varint bytes of 1000, five bytes in
        // all.
        output.WriteRawTag(8);
        output.WriteUInt32(MonthCardId);
      }
      if (ExpireTime != 0UL) {
        output.WriteRawTag(16);
        output.WriteUInt64(ExpireTime);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (MonthCardId != 0) {
        // This must match WriteTo: for the record above, 1 + 1 plus 1 + 2 gives 5.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(MonthCardId);
      }
      if (ExpireTime != 0UL) {
        size += 1 + pb::CodedOutputStream.ComputeUInt64Size(ExpireTime);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(Month_mail_record other) {
      if (other == null) {
        return;
      }
      // A zero in other leaves this record's value in place, so a merge cannot clear either field.
      if (other.MonthCardId != 0) {
        MonthCardId = other.MonthCardId;
      }
      if (other.ExpireTime != 0UL) {
        ExpireTime = other.ExpireTime;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        // Only tags 8 and 16 are matched. Anything else, including field 1 sent with another wire
        // type, is kept as unknown.
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            MonthCardId = input.ReadUInt32();
            break;
          }
          case 16: {
            ExpireTime = input.ReadUInt64();
            break;
          }
        }
      }
    }

  }

}
#endregion

#endregion Designer generated code
