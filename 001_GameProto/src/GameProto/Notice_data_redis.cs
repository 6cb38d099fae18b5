/*
 * Holds a notice with paired text fields (TitleCn/TitleEn, ContentCn/ContentEn, DesCn/DesEn), an
 * Icon and two ulong times. It moves this data to and from protobuf wire format through
 * Google.Protobuf. Parsing starts at Parser and fills an empty instance through
 * MergeFrom(CodedInputStream). Serializing uses CalculateSize and WriteTo, which test the same
 * nine fields in the same order, so the size always matches the bytes written. The setters keep
 * every string non-null. Unrecognized tags are kept in _unknownFields and appended on output, and
 * merging another instance copies only its non-default values.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Notice_data_redis : pb::IMessage<Notice_data_redis> {
    /// <summary>
    /// Shared factory; parsing always starts from a fresh empty instance.
    /// </summary>
    private static readonly pb::MessageParser<Notice_data_redis> _parser = new pb::MessageParser<Notice_data_redis>(() => new Notice_data_redis());
    /// <summary>
    /// Null until a tag outside 10–72 in steps of 8 is read, or unknown fields are merged in from
    /// another instance.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Notice_data_redis> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Resolved by position in the message list held by GameDataReflection; reflection helpers
      // such as the JSON formatter in ToString depend on it.
      get { return global::GameProto.GameDataReflection.Descriptor.MessageTypes[28]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Notice_data_redis() {
      // Partial hook that does nothing unless another part of the class gives it a body.
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Notice_data_redis(Notice_data_redis other) : this() {
      // All nine fields are immutable strings or ulong values, so plain assignment yields an
      // independent copy; only the unknown-field set is cloned.
      titleCn_ = other.titleCn_;
      titleEn_ = other.titleEn_;
      contentCn_ = other.contentCn_;
      contentEn_ = other.contentEn_;
      desCn_ = other.desCn_;
      desEn_ = other.desEn_;
      icon_ = other.icon_;
      beginTime_ = other.beginTime_;
      endTime_ = other.endTime_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Notice_data_redis Clone() {
      return new Notice_data_redis(this);
    }

    /// <summary>Field number for the "title_cn" field.</summary>
    public const int TitleCnFieldNumber = 1;
    /// <summary>
    /// Each string starts as "" because proto3 treats the empty string as absent; the Length tests
    /// in WriteTo, CalculateSize and MergeFrom depend on it never being null.
    /// </summary>
    private string titleCn_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string TitleCn {
      get { return titleCn_; }
      set {
        // Throws ArgumentNullException on null; the same check guards all six other string
        // setters.
        titleCn_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "title_en" field.</summary>
    public const int TitleEnFieldNumber = 2;
    private string titleEn_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string TitleEn {
      get { return titleEn_; }
      set {
        titleEn_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "content_cn" field.</summary>
    public const int ContentCnFieldNumber = 3;
    private string contentCn_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string ContentCn {
      get { return contentCn_; }
      set {
        contentCn_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "content_en" field.</summary>
    public const int ContentEnFieldNumber = 4;
    private string contentEn_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string ContentEn {
      get { return contentEn_; }
      set {
        contentEn_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "des_cn" field.</summary>
    public const int DesCnFieldNumber = 5;
    private string desCn_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string DesCn {
      get { return desCn_; }
      set {
        desCn_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "des_en" field.</summary>
    public const int DesEnFieldNumber = 6;
    private string desEn_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string DesEn {
      get { return desEn_; }
      set {
        desEn_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "icon" field.</summary>
    public const int IconFieldNumber = 7;
    private string icon_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Icon {
      get { return icon_; }
      set {
        icon_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "begin_time" field.</summary>
    public const int BeginTimeFieldNumber = 8;
    /// <summary>
    /// Zero is the unset value and is skipped when writing, hashing and merging.
    /// </summary>
    private ulong beginTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ulong BeginTime {
      get { return beginTime_; }
      set {
        beginTime_ = value;
      }
    }

    /// <summary>Field number for the "end_time" field.</summary>
    public const int EndTimeFieldNumber = 9;
    /// <summary>
    /// Independent of BeginTime: nothing here compares the two or requires EndTime to follow
    /// BeginTime.
    /// </summary>
    private ulong endTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ulong EndTime {
      get { return endTime_; }
      set {
        endTime_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Notice_data_redis);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Notice_data_redis other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Field-by-field value comparison; the first difference returns false, so the order of
      // checks affects only speed.
      if (TitleCn != other.TitleCn) return false;
      if (TitleEn != other.TitleEn) return false;
      if (ContentCn != other.ContentCn) return false;
      if (ContentEn != other.ContentEn) return false;
      if (DesCn != other.DesCn) return false;
      if (DesEn != other.DesEn) return false;
      if (Icon != other.Icon) return false;
      if (BeginTime != other.BeginTime) return false;
      if (EndTime != other.EndTime) return false;
      // Static object.Equals counts two null unknown-field sets as equal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // XOR of the hashes of non-default fields, seeded with 1. Skipped defaults match Equals,
      // where an empty string equals an unset one.
      int hash = 1;
      if (TitleCn.Length != 0) hash ^= TitleCn.GetHashCode();
      if (TitleEn.Length != 0) hash ^= TitleEn.GetHashCode();
      if (ContentCn.Length != 0) hash ^= ContentCn.GetHashCode();
      if (ContentEn.Length != 0) hash ^= ContentEn.GetHashCode();
      if (DesCn.Length != 0) hash ^= DesCn.GetHashCode();
      if (DesEn.Length != 0) hash ^= DesEn.GetHashCode();
      if (Icon.Length != 0) hash ^= Icon.GetHashCode();
      if (BeginTime != 0UL) hash ^= BeginTime.GetHashCode();
      if (EndTime != 0UL) hash ^= EndTime.GetHashCode();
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
      // Tags follow (field number << 3) | wire type: the strings use wire type 2, giving 10, 18,
      // 26, 34, 42, 50 and 58 for fields 1 to 7. The ulong fields use wire type 0 (varint), giving
      // 64 for field 8 and 72 for field 9.
      if (TitleCn.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(TitleCn);
      }
      if (TitleEn.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(TitleEn);
      }
      if (ContentCn.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(ContentCn);
      }
      if (ContentEn.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(ContentEn);
      }
      if (DesCn.Length != 0) {
        output.WriteRawTag(42);
        output.WriteString(DesCn);
      }
      if (DesEn.Length != 0) {
        output.WriteRawTag(50);
        output.WriteString(DesEn);
      }
      if (Icon.Length != 0) {
        output.WriteRawTag(58);
        output.WriteString(Icon);
      }
      // A BeginTime of 0 writes nothing, so a reader sees it as unset, not as an explicit zero.
      if (BeginTime != 0UL) {
        output.WriteRawTag(64);
        output.WriteUInt64(BeginTime);
      }
      if (EndTime != 0UL) {
        output.WriteRawTag(72);
        output.WriteUInt64(EndTime);
      }
      // Unknown fields are appended after all known fields, unchanged.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // A single tag byte suffices because every field number is at most 9, well below 16. For
      // TitleCn "abc" the term is 1 + 1 length byte + 3 = 5.
      if (TitleCn.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(TitleCn);
      }
      if (TitleEn.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(TitleEn);
      }
      if (ContentCn.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ContentCn);
      }
      if (ContentEn.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ContentEn);
      }
      if (DesCn.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(DesCn);
      }
      if (DesEn.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(DesEn);
      }
      if (Icon.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Icon);
      }
      if (BeginTime != 0UL) {
        size += 1 + pb::CodedOutputStream.ComputeUInt64Size(BeginTime);
      }
      // A ulong varint takes 1 to 10 bytes: EndTime 100 adds 1 + 1 = 2, and EndTime 1000 adds 1 +
      // 2 = 3.
      if (EndTime != 0UL) {
        size += 1 + pb::CodedOutputStream.ComputeUInt64Size(EndTime);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Notice_data_redis other) {
      if (other == null) {
        return;
      }
      // Each field is copied only when other's value is non-default, so a partial message can fill
      // gaps without erasing data. For example, merging an other with only EndTime 5 changes
      // EndTime alone.
      if (other.TitleCn.Length != 0) {
        TitleCn = other.TitleCn;
      }
      if (other.TitleEn.Length != 0) {
        TitleEn = other.TitleEn;
      }
      if (other.ContentCn.Length != 0) {
        ContentCn = other.ContentCn;
      }
      if (other.ContentEn.Length != 0) {
        ContentEn = other.ContentEn;
      }
      if (other.DesCn.Length != 0) {
        DesCn = other.DesCn;
      }
      if (other.DesEn.Length != 0) {
        DesEn = other.DesEn;
      }
      if (other.Icon.Length != 0) {
        Icon = other.Icon;
      }
      if (other.BeginTime != 0UL) {
        BeginTime = other.BeginTime;
      }
      // An EndTime of 0 in other cannot reset a non-zero EndTime here.
      if (other.EndTime != 0UL) {
        EndTime = other.EndTime;
      }
      // Unknown fields from other are added to those already held, not swapped in.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input, ending the loop; a repeated tag overwrites, so the
      // last value read wins.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unmatched tags, including a known field number with an unexpected wire type, are
            // stored rather than rejected.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            TitleCn = input.ReadString();
            break;
          }
          case 18: {
            TitleEn = input.ReadString();
            break;
          }
          case 26: {
            ContentCn = input.ReadString();
            break;
          }
          case 34: {
            ContentEn = input.ReadString();
            break;
          }
          case 42: {
            DesCn = input.ReadString();
            break;
          }
          case 50: {
            DesEn = input.ReadString();
            break;
          }
          case 58: {
            Icon = input.ReadString();
            break;
          }
          case 64: {
            BeginTime = input.ReadUInt64();
            break;
          }
          case 72: {
            EndTime = input.ReadUInt64();
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
