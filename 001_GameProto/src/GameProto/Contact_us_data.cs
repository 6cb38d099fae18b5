/*
 * Holds a record of nine fields: a user id, a 64-bit time, an enum type, a numeric state and
 * several strings such as title, content and device model. It converts the record to and from the
 * protobuf binary format. Every field uses proto3 presence rules, where a field equal to its
 * initial value counts as unset. Such fields are not written, are not hashed, and do not overwrite
 * anything on merge. For strings the initial value is the empty string, and for Type it is
 * Platform_type.GuestAndriod. The string setters reject null, so string fields are never null and
 * the Length checks used throughout cannot fail on them.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Contact_us_data : pb::IMessage<Contact_us_data> {
    private static readonly pb::MessageParser<Contact_us_data> _parser = new pb::MessageParser<Contact_us_data>(() => new Contact_us_data());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Contact_us_data> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::GameProto.GameDataReflection.Descriptor.MessageTypes[25]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Contact_us_data() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Contact_us_data(Contact_us_data other) : this() {
      userId_ = other.userId_;
      time_ = other.time_;
      title_ = other.title_;
      content_ = other.content_;
      contactWay_ = other.contactWay_;
      type_ = other.type_;
      version_ = other.version_;
      state_ = other.state_;
      deviceModel_ = other.deviceModel_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Contact_us_data Clone() {
      return new Contact_us_data(this);
    }

    /// <summary>Field number for the "user_id" field.</summary>
    public const int UserIdFieldNumber = 1;
    private uint userId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint UserId {
      get { return userId_; }
      set {
        userId_ = value;
      }
    }

    /// <summary>Field number for the "time" field.</summary>
    public const int TimeFieldNumber = 2;
    private ulong time_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ulong Time {
      get { return time_; }
      set {
        time_ = value;
      }
    }

    /// <summary>Field number for the "title" field.</summary>
    public const int TitleFieldNumber = 3;
    /// <summary>
    /// Strings start as empty, not null. CheckNotNull throws ArgumentNullException when given null,
    /// so callers clear this field by assigning "" instead.
    /// </summary>
    private string title_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Title {
      get { return title_; }
      set {
        title_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "content" field.</summary>
    public const int ContentFieldNumber = 4;
    private string content_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Content {
      get { return content_; }
      set {
        content_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "contact_way" field.</summary>
    public const int ContactWayFieldNumber = 5;
    private string contactWay_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string ContactWay {
      get { return contactWay_; }
      set {
        contactWay_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "type" field.</summary>
    public const int TypeFieldNumber = 6;
    /// <summary>
    /// GuestAndriod is the initial value, and WriteTo, CalculateSize, GetHashCode and MergeFrom all
    /// treat it as unset. A message whose Type is set to GuestAndriod therefore looks the same on
    /// the wire as one where Type was never assigned.
    /// </summary>
    private global::GameProto.Platform_type type_ = global::GameProto.Platform_type.GuestAndriod;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Platform_type Type {
      get { return type_; }
      set {
        type_ = value;
      }
    }

    /// <summary>Field number for the "version" field.</summary>
    public const int VersionFieldNumber = 7;
    private string version_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Version {
      get { return version_; }
      set {
        version_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "state" field.</summary>
    public const int StateFieldNumber = 8;
    private uint state_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint State {
      get { return state_; }
      set {
        state_ = value;
      }
    }

    /// <summary>Field number for the "device_model" field.</summary>
    public const int DeviceModelFieldNumber = 9;
    private string deviceModel_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string DeviceModel {
      get { return deviceModel_; }
      set {
        deviceModel_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Contact_us_data);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Contact_us_data other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (UserId != other.UserId) return false;
      if (Time != other.Time) return false;
      // C# string != compares by value using ordinal comparison, so two separately built but
      // identical titles count as equal.
      if (Title != other.Title) return false;
      if (Content != other.Content) return false;
      if (ContactWay != other.ContactWay) return false;
      if (Type != other.Type) return false;
      if (Version != other.Version) return false;
      if (State != other.State) return false;
      if (DeviceModel != other.DeviceModel) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (UserId != 0) hash ^= UserId.GetHashCode();
      if (Time != 0UL) hash ^= Time.GetHashCode();
      if (Title.Length != 0) hash ^= Title.GetHashCode();
      if (Content.Length != 0) hash ^= Content.GetHashCode();
      if (ContactWay.Length != 0) hash ^= ContactWay.GetHashCode();
      // As with the other fields, Type is left out of the hash when it holds the initial value, so
      // a default message with no unknown fields hashes to 1.
      if (Type != global::GameProto.Platform_type.GuestAndriod) hash ^= Type.GetHashCode();
      if (Version.Length != 0) hash ^= Version.GetHashCode();
      if (State != 0) hash ^= State.GetHashCode();
      if (DeviceModel.Length != 0) hash ^= DeviceModel.GetHashCode();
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
      if (UserId != 0) {
        output.WriteRawTag(8);
        output.WriteUInt32(UserId);
      }
      // Tag 16 is field 2 with varint wire type. Time is written as a 64-bit varint, which takes
      // up to 10 bytes for large values.
      if (Time != 0UL) {
        output.WriteRawTag(16);
        output.WriteUInt64(Time);
      }
      if (Title.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(Title);
      }
      if (Content.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(Content);
      }
      if (ContactWay.Length != 0) {
        output.WriteRawTag(42);
        output.WriteString(ContactWay);
      }
      // Tag 48 is field 6 with varint wire type. The enum is written as its int value.
      if (Type != global::GameProto.Platform_type.GuestAndriod) {
        output.WriteRawTag(48);
        output.WriteEnum((int) Type);
      }
      if (Version.Length != 0) {
        output.WriteRawTag(58);
        output.WriteString(Version);
      }
      if (State != 0) {
        output.WriteRawTag(64);
        output.WriteUInt32(State);
      }
      if (DeviceModel.Length != 0) {
        // Tag 74 is field 9 with length-delimited wire type (9 << 3 | 2), and this is the last
        // field written before the unknown fields.
        output.WriteRawTag(74);
        output.WriteString(DeviceModel);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (UserId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(UserId);
      }
      if (Time != 0UL) {
        size += 1 + pb::CodedOutputStream.ComputeUInt64Size(Time);
      }
      if (Title.Length != 0) {
        // ComputeStringSize counts the length prefix plus the UTF-8 bytes. Title "abc" costs 1 tag
        // byte + 1 length byte + 3 bytes = 5 bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Title);
      }
      if (Content.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Content);
      }
      if (ContactWay.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ContactWay);
      }
      if (Type != global::GameProto.Platform_type.GuestAndriod) {
        // The enum is sized as the varint of its int value, which is the same value WriteEnum
        // writes, so the computed size matches the bytes written.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Type);
      }
      if (Version.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Version);
      }
      if (State != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(State);
      }
      if (DeviceModel.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(DeviceModel);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Contact_us_data other) {
      if (other == null) {
        return;
      }
      if (other.UserId != 0) {
        UserId = other.UserId;
      }
      if (other.Time != 0UL) {
        Time = other.Time;
      }
      // An empty string in other never overwrites. Merging Title "" into Title "help" keeps
      // "help", so a merge cannot clear a string field.
      if (other.Title.Length != 0) {
        Title = other.Title;
      }
      if (other.Content.Length != 0) {
        Content = other.Content;
      }
      if (other.ContactWay.Length != 0) {
        ContactWay = other.ContactWay;
      }
      // Type is copied only when other holds something other than GuestAndriod, so a merge can
      // never reset Type back to GuestAndriod.
      if (other.Type != global::GameProto.Platform_type.GuestAndriod) {
        Type = other.Type;
      }
      if (other.Version.Length != 0) {
        Version = other.Version;
      }
      if (other.State != 0) {
        State = other.State;
      }
      if (other.DeviceModel.Length != 0) {
        DeviceModel = other.DeviceModel;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Any tag not listed below is kept in _unknownFields, so WriteTo sends it back out
            // unchanged.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            UserId = input.ReadUInt32();
            break;
          }
          case 16: {
            Time = input.ReadUInt64();
            break;
          }
          case 26: {
            // Values read from the input go through the same setters as caller assignments, so the
            // null check also applies here.
            Title = input.ReadString();
            break;
          }
          case 34: {
            Content = input.ReadString();
            break;
          }
          case 42: {
            ContactWay = input.ReadString();
            break;
          }
          case 48: {
            // ReadEnum returns an int and the cast accepts any value. A number with no named
            // Platform_type member is kept as that number and written back out as it is.
            Type = (global::GameProto.Platform_type) input.ReadEnum();
            break;
          }
          case 58: {
            Version = input.ReadString();
            break;
          }
          case 64: {
            State = input.ReadUInt32();
            break;
          }
          case 74: {
            DeviceModel = input.ReadString();
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
