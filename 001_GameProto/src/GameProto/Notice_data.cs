/*
 * Holds one notice, made of four text fields and a ulong BeginTime, and moves it to and from the
 * protobuf wire format through Google.Protobuf. Reading starts at Parser, whose factory makes an
 * empty instance that MergeFrom(CodedInputStream) then fills tag by tag. Writing needs
 * CalculateSize and WriteTo to skip exactly the same default-valued fields, or the computed size
 * would not match the bytes written. Tags with no matching case are kept in _unknownFields and
 * written back after the known fields, so fields this class does not know survive a read-and-write
 * round trip. Setters reject null, so every string field is always at least "".
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Notice_data : pb::IMessage<Notice_data> {
    /// <summary>
    /// One shared factory for all parsing; the lambda only creates an empty message, and the parser
    /// then merges stream data into it.
    /// </summary>
    private static readonly pb::MessageParser<Notice_data> _parser = new pb::MessageParser<Notice_data>(() => new Notice_data());
    /// <summary>
    /// Null until an unrecognized tag is read or merged in; every member below checks for null
    /// before using it.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Notice_data> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Resolved by position in the message list held by GameDataReflection; reflection-based
      // helpers, such as the JSON formatter used by ToString, work from this descriptor.
      get { return global::GameProto.GameDataReflection.Descriptor.MessageTypes[26]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Notice_data() {
      // Partial hook; if no part of the class supplies a body, the call does nothing.
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Notice_data(Notice_data other) : this() {
      // .NET strings are immutable, so copying the references already gives an independent copy;
      // only the unknown-field set needs a real clone.
      title_ = other.title_;
      content_ = other.content_;
      des_ = other.des_;
      icon_ = other.icon_;
      beginTime_ = other.beginTime_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Notice_data Clone() {
      return new Notice_data(this);
    }

    /// <summary>Field number for the "title" field.</summary>
    public const int TitleFieldNumber = 1;
    /// <summary>
    /// Starts as "" rather than null, because proto3 treats the empty string as absent and the
    /// Length checks below rely on a non-null value.
    /// </summary>
    private string title_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Title {
      get { return title_; }
      set {
        // Throws ArgumentNullException on null, which keeps the non-null rule; to clear the field,
        // assign "".
        title_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "content" field.</summary>
    public const int ContentFieldNumber = 2;
    private string content_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Content {
      get { return content_; }
      set {
        content_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "des" field.</summary>
    public const int DesFieldNumber = 3;
    private string des_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Des {
      get { return des_; }
      set {
        des_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "icon" field.</summary>
    public const int IconFieldNumber = 4;
    private string icon_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Icon {
      get { return icon_; }
      set {
        icon_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "begin_time" field.</summary>
    public const int BeginTimeFieldNumber = 5;
    /// <summary>
    /// Zero means unset: a zero value is never written, hashed or merged.
    /// </summary>
    private ulong beginTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ulong BeginTime {
      get { return beginTime_; }
      set {
        beginTime_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Notice_data);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Notice_data other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // String != compares contents by ordinal value, not by reference.
      if (Title != other.Title) return false;
      if (Content != other.Content) return false;
      if (Des != other.Des) return false;
      if (Icon != other.Icon) return false;
      if (BeginTime != other.BeginTime) return false;
      // The static object.Equals counts two null sets as equal and a null set against a non-null
      // one as different.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // XOR of the hashes of the non-default fields, seeded with 1. Skipping defaults keeps the
      // hash in step with Equals, since an empty field and an unset field are the same value.
      int hash = 1;
      if (Title.Length != 0) hash ^= Title.GetHashCode();
      if (Content.Length != 0) hash ^= Content.GetHashCode();
      if (Des.Length != 0) hash ^= Des.GetHashCode();
      if (Icon.Length != 0) hash ^= Icon.GetHashCode();
      if (BeginTime != 0UL) hash ^= BeginTime.GetHashCode();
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
      // Fields are written in field-number order and only when non-default. Each tag byte is
      // (field number << 3) | wire type: 10 is field 1 with wire type 2 (length-delimited), and 40
      // below is field 5 with wire type 0 (varint).
      if (Title.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(Title);
      }
      if (Content.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Content);
      }
      if (Des.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(Des);
      }
      if (Icon.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(Icon);
      }
      if (BeginTime != 0UL) {
        output.WriteRawTag(40);
        output.WriteUInt64(BeginTime);
      }
      // Unknown fields go last, after the known ones, as they were captured.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Each branch mirrors one in WriteTo. The leading 1 is the single tag byte, which is enough
      // because every field number here is below 16. For Title "abc" the term is 1 + (1 length
      // byte + 3 bytes) = 5; BeginTime 300 adds 1 + 2 varint bytes = 3.
      int size = 0;
      if (Title.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Title);
      }
      if (Content.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Content);
      }
      if (Des.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Des);
      }
      if (Icon.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Icon);
      }
      if (BeginTime != 0UL) {
        size += 1 + pb::CodedOutputStream.ComputeUInt64Size(BeginTime);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Notice_data other) {
      // Merging null changes nothing.
      if (other == null) {
        return;
      }
      // Only non-default values overwrite, so an empty field in other never clears one set here: a
      // Title of "a" merged with an other Title of "" stays "a".
      if (other.Title.Length != 0) {
        Title = other.Title;
      }
      if (other.Content.Length != 0) {
        Content = other.Content;
      }
      if (other.Des.Length != 0) {
        Des = other.Des;
      }
      if (other.Icon.Length != 0) {
        Icon = other.Icon;
      }
      if (other.BeginTime != 0UL) {
        BeginTime = other.BeginTime;
      }
      // Unknown fields from both sides are combined, not replaced.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop. A repeated tag overwrites
      // the earlier value, so the last occurrence wins.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Any tag without a case is stored here instead of failing. That includes a known
            // field number sent with another wire type, such as 8 for field 1 as a varint.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            Title = input.ReadString();
            break;
          }
          case 18: {
            Content = input.ReadString();
            break;
          }
          case 26: {
            Des = input.ReadString();
            break;
          }
          case 34: {
            Icon = input.ReadString();
            break;
          }
          case 40: {
            BeginTime = input.ReadUInt64();
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
