/*
 * Defines three protobuf message types: a mail cache holding two optional mail lists and a
 * repeated list of month records, a request pairing a user id with one mail, and a condition made
 * of twelve independent unsigned min/max values. Each type follows the same cycle. The static
 * Parser creates an empty instance and fills it through MergeFrom(CodedInputStream). WriteTo emits
 * present fields in field-number order, followed by any unknown fields. CalculateSize predicts the
 * exact byte count WriteTo will produce. Clone, Equals and MergeFrom(message) walk the same field
 * set, so adding a field means touching every one of these methods consistently.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  #region Messages
  /// <summary>
  /// Container for cached mail: field 1 and field 2 are optional Mail_data_list submessages, and
  /// field 3 is a repeated list of Month_mail_record entries. A null submessage means the field is
  /// absent and is skipped on the wire.
  /// </summary>
  public sealed class Mail_cache : pb::IMessage<Mail_cache> {
    /// <summary>
    /// One parser instance is shared by all callers; its factory hands MergeFrom a fresh empty
    /// Mail_cache each time.
    /// </summary>
    private static readonly pb::MessageParser<Mail_cache> _parser = new pb::MessageParser<Mail_cache>(() => new Mail_cache());
    /// <summary>
    /// Holds fields read from the wire whose tags this type does not recognise, so parsing and then
    /// writing again does not drop them; stays null until such a field appears.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Mail_cache() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Mail_cache(Mail_cache other) : this() {
      // Deep copy: each submessage is cloned rather than shared, so later edits to the copy cannot
      // reach the source; a null field stays null.
      commonList_ = other.commonList_ != null ? other.commonList_.Clone() : null;
      specialList_ = other.specialList_ != null ? other.specialList_.Clone() : null;
      // No null check is needed because monthRecord_ is readonly and initialised at construction,
      // so it is never null.
      monthRecord_ = other.monthRecord_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Mail_cache> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Looks up this type by its position in the reflection descriptor's message list, so the
      // index must match the order of message definitions in the schema.
      get { return global::GameProto.GameDataReflection.Descriptor.MessageTypes[33]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Mail_cache Clone() {
      return new Mail_cache(this);
    }

    public const int CommonListFieldNumber = 1;
    /// <summary>
    /// Null means field 1 was never set or read; the setter accepts null, which clears the field.
    /// </summary>
    private global::GameProto.Mail_data_list commonList_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Mail_data_list CommonList {
      get { return commonList_; }
      set {
        commonList_ = value;
      }
    }

    public const int SpecialListFieldNumber = 2;
    private global::GameProto.Mail_data_list specialList_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Mail_data_list SpecialList {
      get { return specialList_; }
      set {
        specialList_ = value;
      }
    }

    public const int MonthRecordFieldNumber = 3;
    /// <summary>
    /// The codec writes and reads each element under tag 26, which is field 3 with the
    /// length-delimited wire type ((3 &lt;&lt; 3) | 2).
    /// </summary>
    private static readonly pb::FieldCodec<global::GameProto.Month_mail_record> _repeated_monthRecord_codec
        = pb::FieldCodec.ForMessage(26, global::GameProto.Month_mail_record.Parser);
    /// <summary>
    /// Exposed only through a getter, so callers modify the contents in place but cannot replace
    /// the list itself.
    /// </summary>
    private readonly pbc::RepeatedField<global::GameProto.Month_mail_record> monthRecord_ = new pbc::RepeatedField<global::GameProto.Month_mail_record>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::GameProto.Month_mail_record> MonthRecord {
      get { return monthRecord_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Mail_cache);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Mail_cache other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Submessages compare by value through their own Equals, and two null fields count as equal;
      // the repeated list compares element by element and in order.
      if (!object.Equals(CommonList, other.CommonList)) return false;
      if (!object.Equals(SpecialList, other.SpecialList)) return false;
      if(!monthRecord_.Equals(other.monthRecord_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // XOR combination starts at 1; absent submessages contribute nothing, which keeps the hash
      // consistent with Equals treating null as equal to null.
      int hash = 1;
      if (commonList_ != null) hash ^= CommonList.GetHashCode();
      if (specialList_ != null) hash ^= SpecialList.GetHashCode();
      hash ^= monthRecord_.GetHashCode();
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
      // Tag 10 is field 1, length-delimited; WriteMessage writes the length prefix and then the
      // submessage bytes.
      if (commonList_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(CommonList);
      }
      if (specialList_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(SpecialList);
      }
      // Writes one tag-26 record per element; an empty list writes nothing.
      monthRecord_.WriteTo(output, _repeated_monthRecord_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must total exactly what WriteTo emits, because callers that size a buffer from this value
      // would otherwise overrun or leave a gap. Each submessage costs a one-byte tag plus a
      // length-prefixed body.
      int size = 0;
      if (commonList_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(CommonList);
      }
      if (specialList_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(SpecialList);
      }
      size += monthRecord_.CalculateSize(_repeated_monthRecord_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Mail_cache other) {
      if (other == null) {
        return;
      }
      // Present submessages merge recursively into the existing ones instead of replacing them,
      // creating an empty target first when this side is null.
      if (other.commonList_ != null) {
        if (commonList_ == null) {
          commonList_ = new global::GameProto.Mail_data_list();
        }
        CommonList.MergeFrom(other.CommonList);
      }
      if (other.specialList_ != null) {
        if (specialList_ == null) {
          specialList_ = new global::GameProto.Mail_data_list();
        }
        SpecialList.MergeFrom(other.SpecialList);
      }
      // Repeated entries are appended, not replaced: merging a source with 2 records into a cache
      // with 3 leaves 5.
      monthRecord_.Add(other.monthRecord_);
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at end of input, which ends the loop; a nested ReadMessage limits the
      // stream to that message's length, so this also stops at a submessage boundary.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unrecognised tags are kept rather than skipped, so WriteTo can reproduce them.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            if (commonList_ == null) {
              commonList_ = new global::GameProto.Mail_data_list();
            }
            // ReadMessage merges into the existing instance, so if tag 10 appears twice the two
            // occurrences combine rather than the second overwriting the first.
            input.ReadMessage(commonList_);
            break;
          }
          case 18: {
            if (specialList_ == null) {
              specialList_ = new global::GameProto.Mail_data_list();
            }
            input.ReadMessage(specialList_);
            break;
          }
          case 26: {
            // Reads one element per tag-26 occurrence and appends it to any entries already
            // present.
            monthRecord_.AddEntriesFrom(input, _repeated_monthRecord_codec);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Pairs a uint user id (field 1) with one optional Mail_data (field 2); a zero UserId and a null
  /// Mail both count as absent.
  /// </summary>
  public sealed class Write_mail : pb::IMessage<Write_mail> {
    private static readonly pb::MessageParser<Write_mail> _parser = new pb::MessageParser<Write_mail>(() => new Write_mail());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Write_mail() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Write_mail(Write_mail other) : this() {
      // The value-type id is copied directly, while the mail submessage is deep-cloned.
      userId_ = other.userId_;
      mail_ = other.mail_ != null ? other.mail_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Write_mail> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::GameProto.GameDataReflection.Descriptor.MessageTypes[34]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Write_mail Clone() {
      return new Write_mail(this);
    }

    public const int UserIdFieldNumber = 1;
    /// <summary>
    /// The proto3 default of 0 cannot be told apart from "not set", so a zero id is never written.
    /// </summary>
    private uint userId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint UserId {
      get { return userId_; }
      set {
        userId_ = value;
      }
    }

    public const int MailFieldNumber = 2;
    private global::GameProto.Mail_data mail_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Mail_data Mail {
      get { return mail_; }
      set {
        mail_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Write_mail);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Write_mail other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // The scalar id compares directly; the mail compares through its own Equals, with two nulls
      // equal.
      if (UserId != other.UserId) return false;
      if (!object.Equals(Mail, other.Mail)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Zero is skipped so that a default instance keeps hash 1, matching Equals on defaults.
      if (UserId != 0) hash ^= UserId.GetHashCode();
      if (mail_ != null) hash ^= Mail.GetHashCode();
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
      // Tag 8 is field 1 with the varint wire type; zero is omitted entirely.
      if (UserId != 0) {
        output.WriteRawTag(8);
        output.WriteUInt32(UserId);
      }
      if (mail_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(Mail);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (UserId != 0) {
        // Varint length depends on magnitude: UserId 300 needs 9 bits, so 2 bytes, for 1 + 2 = 3
        // bytes in total.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(UserId);
      }
      if (mail_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Mail);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Write_mail other) {
      if (other == null) {
        return;
      }
      // Only nonzero values overwrite, so merging a source whose UserId is 0 leaves this
      // instance's id unchanged; merging cannot clear a field back to zero.
      if (other.UserId != 0) {
        UserId = other.UserId;
      }
      if (other.mail_ != null) {
        if (mail_ == null) {
          mail_ = new global::GameProto.Mail_data();
        }
        Mail.MergeFrom(other.Mail);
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
            // If tag 8 repeats in the input, the last value read wins.
            UserId = input.ReadUInt32();
            break;
          }
          case 18: {
            // Creates the target lazily, so a Write_mail parsed from input without tag 18 keeps
            // Mail null.
            if (mail_ == null) {
              mail_ = new global::GameProto.Mail_data();
            }
            input.ReadMessage(mail_);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Twelve uint fields, numbered 1 to 12, grouped in Min/Max pairs. Every field is an independent
  /// scalar, and nothing here checks that a Min value is at most its Max.
  /// </summary>
  public sealed class Backstage_condition : pb::IMessage<Backstage_condition> {
    private static readonly pb::MessageParser<Backstage_condition> _parser = new pb::MessageParser<Backstage_condition>(() => new Backstage_condition());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Backstage_condition() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Backstage_condition(Backstage_condition other) : this() {
      // All fields are value types, so this copy is complete with no nested cloning.
      minTrophy_ = other.minTrophy_;
      maxTrophy_ = other.maxTrophy_;
      minRecharge_ = other.minRecharge_;
      maxRecharge_ = other.maxRecharge_;
      minLevel_ = other.minLevel_;
      maxLevel_ = other.maxLevel_;
      minPass_ = other.minPass_;
      maxPass_ = other.maxPass_;
      minSign_ = other.minSign_;
      maxSign_ = other.maxSign_;
      minVipLevel_ = other.minVipLevel_;
      maxVipLevel_ = other.maxVipLevel_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Backstage_condition> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Resolves the descriptor by list position, like the other types here.
      get { return global::GameProto.GameDataReflection.Descriptor.MessageTypes[35]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Backstage_condition Clone() {
      return new Backstage_condition(this);
    }

    /// <summary>
    /// Field numbers 1 to 12 all fit in a single-byte tag, because (12 &lt;&lt; 3) | 0 = 96 is
    /// below 128; this is why CalculateSize adds exactly 1 for each tag.
    /// </summary>
    public const int MinTrophyFieldNumber = 1;
    private uint minTrophy_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint MinTrophy {
      get { return minTrophy_; }
      set {
        minTrophy_ = value;
      }
    }

    public const int MaxTrophyFieldNumber = 2;
    private uint maxTrophy_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint MaxTrophy {
      get { return maxTrophy_; }
      set {
        maxTrophy_ = value;
      }
    }

    public const int MinRechargeFieldNumber = 3;
    private uint minRecharge_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint MinRecharge {
      get { return minRecharge_; }
      set {
        minRecharge_ = value;
      }
    }

    public const int MaxRechargeFieldNumber = 4;
    private uint maxRecharge_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint MaxRecharge {
      get { return maxRecharge_; }
      set {
        maxRecharge_ = value;
      }
    }

    public const int MinLevelFieldNumber = 5;
    private uint minLevel_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint MinLevel {
      get { return minLevel_; }
      set {
        minLevel_ = value;
      }
    }

    public const int MaxLevelFieldNumber = 6;
    private uint maxLevel_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint MaxLevel {
      get { return maxLevel_; }
      set {
        maxLevel_ = value;
      }
    }

    public const int MinPassFieldNumber = 7;
    private uint minPass_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint MinPass {
      get { return minPass_; }
      set {
        minPass_ = value;
      }
    }

    public const int MaxPassFieldNumber = 8;
    private uint maxPass_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint MaxPass {
      get { return maxPass_; }
      set {
        maxPass_ = value;
      }
    }

    public const int MinSignFieldNumber = 9;
    private uint minSign_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint MinSign {
      get { return minSign_; }
      set {
        minSign_ = value;
      }
    }

    public const int MaxSignFieldNumber = 10;
    private uint maxSign_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint MaxSign {
      get { return maxSign_; }
      set {
        maxSign_ = value;
      }
    }

    public const int MinVipLevelFieldNumber = 11;
    private uint minVipLevel_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint MinVipLevel {
      get { return minVipLevel_; }
      set {
        minVipLevel_ = value;
      }
    }

    public const int MaxVipLevelFieldNumber = 12;
    private uint maxVipLevel_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint MaxVipLevel {
      get { return maxVipLevel_; }
      set {
        maxVipLevel_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Backstage_condition);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Backstage_condition other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares every field in declaration order and fails on the first mismatch, then compares
      // unknown fields, so two messages differing only in unrecognised data are unequal.
      if (MinTrophy != other.MinTrophy) return false;
      if (MaxTrophy != other.MaxTrophy) return false;
      if (MinRecharge != other.MinRecharge) return false;
      if (MaxRecharge != other.MaxRecharge) return false;
      if (MinLevel != other.MinLevel) return false;
      if (MaxLevel != other.MaxLevel) return false;
      if (MinPass != other.MinPass) return false;
      if (MaxPass != other.MaxPass) return false;
      if (MinSign != other.MinSign) return false;
      if (MaxSign != other.MaxSign) return false;
      if (MinVipLevel != other.MinVipLevel) return false;
      if (MaxVipLevel != other.MaxVipLevel) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Zero-valued fields are left out of the XOR; two fields holding the same nonzero value
      // cancel each other out. That only weakens the hash and does not break the equality
      // contract.
      if (MinTrophy != 0) hash ^= MinTrophy.GetHashCode();
      if (MaxTrophy != 0) hash ^= MaxTrophy.GetHashCode();
      if (MinRecharge != 0) hash ^= MinRecharge.GetHashCode();
      if (MaxRecharge != 0) hash ^= MaxRecharge.GetHashCode();
      if (MinLevel != 0) hash ^= MinLevel.GetHashCode();
      if (MaxLevel != 0) hash ^= MaxLevel.GetHashCode();
      if (MinPass != 0) hash ^= MinPass.GetHashCode();
      if (MaxPass != 0) hash ^= MaxPass.GetHashCode();
      if (MinSign != 0) hash ^= MinSign.GetHashCode();
      if (MaxSign != 0) hash ^= MaxSign.GetHashCode();
      if (MinVipLevel != 0) hash ^= MinVipLevel.GetHashCode();
      if (MaxVipLevel != 0) hash ^= MaxVipLevel.GetHashCode();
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
      // Each tag is field number times 8 with wire type 0 (varint): field 1 gives 8 and field 12
      // gives 96. WriteTo, CalculateSize and the read switch must use matching numbers.
      if (MinTrophy != 0) {
        output.WriteRawTag(8);
        output.WriteUInt32(MinTrophy);
      }
      if (MaxTrophy != 0) {
        output.WriteRawTag(16);
        output.WriteUInt32(MaxTrophy);
      }
      if (MinRecharge != 0) {
        output.WriteRawTag(24);
        output.WriteUInt32(MinRecharge);
      }
      if (MaxRecharge != 0) {
        output.WriteRawTag(32);
        output.WriteUInt32(MaxRecharge);
      }
      if (MinLevel != 0) {
        output.WriteRawTag(40);
        output.WriteUInt32(MinLevel);
      }
      if (MaxLevel != 0) {
        output.WriteRawTag(48);
        output.WriteUInt32(MaxLevel);
      }
      if (MinPass != 0) {
        output.WriteRawTag(56);
        output.WriteUInt32(MinPass);
      }
      if (MaxPass != 0) {
        output.WriteRawTag(64);
        output.WriteUInt32(MaxPass);
      }
      if (MinSign != 0) {
        output.WriteRawTag(72);
        output.WriteUInt32(MinSign);
      }
      if (MaxSign != 0) {
        output.WriteRawTag(80);
        output.WriteUInt32(MaxSign);
      }
      if (MinVipLevel != 0) {
        output.WriteRawTag(88);
        output.WriteUInt32(MinVipLevel);
      }
      if (MaxVipLevel != 0) {
        output.WriteRawTag(96);
        output.WriteUInt32(MaxVipLevel);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // Must mirror the conditions in WriteTo exactly. For example, MinLevel 5 and MaxLevel 200
      // cost (1 + 1) + (1 + 2) = 5 bytes, since 200 exceeds 127 and needs a two-byte varint.
      if (MinTrophy != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(MinTrophy);
      }
      if (MaxTrophy != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(MaxTrophy);
      }
      if (MinRecharge != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(MinRecharge);
      }
      if (MaxRecharge != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(MaxRecharge);
      }
      if (MinLevel != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(MinLevel);
      }
      if (MaxLevel != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(MaxLevel);
      }
      if (MinPass != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(MinPass);
      }
      if (MaxPass != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(MaxPass);
      }
      if (MinSign != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(MinSign);
      }
      if (MaxSign != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(MaxSign);
      }
      if (MinVipLevel != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(MinVipLevel);
      }
      if (MaxVipLevel != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(MaxVipLevel);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Backstage_condition other) {
      if (other == null) {
        return;
      }
      // Each nonzero source value overwrites its counterpart, and zero leaves it as is. Merging
      // {MinLevel 0, MaxLevel 50} into {MinLevel 5, MaxLevel 10} gives {5, 50}.
      if (other.MinTrophy != 0) {
        MinTrophy = other.MinTrophy;
      }
      if (other.MaxTrophy != 0) {
        MaxTrophy = other.MaxTrophy;
      }
      if (other.MinRecharge != 0) {
        MinRecharge = other.MinRecharge;
      }
      if (other.MaxRecharge != 0) {
        MaxRecharge = other.MaxRecharge;
      }
      if (other.MinLevel != 0) {
        MinLevel = other.MinLevel;
      }
      if (other.MaxLevel != 0) {
        MaxLevel = other.MaxLevel;
      }
      if (other.MinPass != 0) {
        MinPass = other.MinPass;
      }
      if (other.MaxPass != 0) {
        MaxPass = other.MaxPass;
      }
      if (other.MinSign != 0) {
        MinSign = other.MinSign;
      }
      if (other.MaxSign != 0) {
        MaxSign = other.MaxSign;
      }
      if (other.MinVipLevel != 0) {
        MinVipLevel = other.MinVipLevel;
      }
      if (other.MaxVipLevel != 0) {
        MaxVipLevel = other.MaxVipLevel;
      }
      // Unknown fields from both sides are combined, so data this type cannot interpret survives
      // the merge.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Fields may arrive in any order and may repeat; for a repeated tag, the last value read is
      // kept.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          // Each case reads a varint into its field through the public setter; any other tag,
          // including a known field number sent with a different wire type, falls to the default
          // and is stored as unknown.
          case 8: {
            MinTrophy = input.ReadUInt32();
            break;
          }
          case 16: {
            MaxTrophy = input.ReadUInt32();
            break;
          }
          case 24: {
            MinRecharge = input.ReadUInt32();
            break;
          }
          case 32: {
            MaxRecharge = input.ReadUInt32();
            break;
          }
          case 40: {
            MinLevel = input.ReadUInt32();
            break;
          }
          case 48: {
            MaxLevel = input.ReadUInt32();
            break;
          }
          case 56: {
            MinPass = input.ReadUInt32();
            break;
          }
          case 64: {
            MaxPass = input.ReadUInt32();
            break;
          }
          case 72: {
            MinSign = input.ReadUInt32();
            break;
          }
          case 80: {
            MaxSign = input.ReadUInt32();
            break;
          }
          case 88: {
            MinVipLevel = input.ReadUInt32();
            break;
          }
          case 96: {
            MaxVipLevel = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
