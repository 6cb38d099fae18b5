/*
 * Carries a login request and converts it to and from the protobuf wire format. It holds a
 * Platform_type, a ulong Time and eight string values: account, password, platform, version,
 * remarks, country, tunnel and equipment. A value equal to its proto3 default (GuestAndriod, empty
 * string or zero) counts as unset. WriteTo, CalculateSize, GetHashCode and MergeFrom(Login_event)
 * all skip the same unset fields, so the computed size always matches the bytes written. Reading
 * starts at Parser, which creates an empty instance and hands the stream to
 * MergeFrom(CodedInputStream). That method assigns each recognised tag to its property and keeps
 * every other field in _unknownFields, which WriteTo emits after the known fields.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Login_event : pb::IMessage<Login_event> {
    /// <summary>
    /// Static parser shared by all callers; its factory returns a new empty Login_event for each
    /// parse.
    /// </summary>
    private static readonly pb::MessageParser<Login_event> _parser = new pb::MessageParser<Login_event>(() => new Login_event());
    /// <summary>
    /// Wire fields with no matching case in MergeFrom(CodedInputStream); null until one is read,
    /// and checked for null before every use.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Login_event> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 ties this class to the first message type in the NetworkReflection file
      // descriptor, so the order of messages in that schema must not change without updating it.
      get { return global::GameProto.NetworkReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Login_event() {
      // Partial hook called before any field is set; it does nothing unless another part of this
      // partial class implements it.
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Login_event(Login_event other) : this() {
      // Every copied value is either immutable (strings) or a value type (enum, ulong), so
      // assignment gives an independent copy. Only _unknownFields needs an explicit clone.
      type_ = other.type_;
      account_ = other.account_;
      password_ = other.password_;
      platform_ = other.platform_;
      version_ = other.version_;
      remarks_ = other.remarks_;
      country_ = other.country_;
      tunnel_ = other.tunnel_;
      time_ = other.time_;
      equipment_ = other.equipment_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Login_event Clone() {
      return new Login_event(this);
    }

    /// <summary>Field number for the "type" field.</summary>
    public const int TypeFieldNumber = 1;
    /// <summary>
    /// The zero enum value is the default, so a request of type GuestAndriod writes no type field
    /// at all.
    /// </summary>
    private global::GameProto.Platform_type type_ = global::GameProto.Platform_type.GuestAndriod;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Platform_type Type {
      get { return type_; }
      set {
        type_ = value;
      }
    }

    /// <summary>Field number for the "account" field.</summary>
    public const int AccountFieldNumber = 2;
    private string account_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Account {
      get { return account_; }
      set {
        // CheckNotNull throws on null, so every string property here is non-null, which the Length
        // != 0 tests below depend on.
        account_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "password" field.</summary>
    public const int PasswordFieldNumber = 3;
    private string password_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Password {
      get { return password_; }
      set {
        password_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "platform" field.</summary>
    public const int PlatformFieldNumber = 4;
    private string platform_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Platform {
      get { return platform_; }
      set {
        platform_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "version" field.</summary>
    public const int VersionFieldNumber = 5;
    private string version_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Version {
      get { return version_; }
      set {
        version_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "remarks" field.</summary>
    public const int RemarksFieldNumber = 6;
    private string remarks_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Remarks {
      get { return remarks_; }
      set {
        remarks_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "country" field.</summary>
    public const int CountryFieldNumber = 7;
    private string country_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Country {
      get { return country_; }
      set {
        country_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "tunnel" field.</summary>
    public const int TunnelFieldNumber = 8;
    private string tunnel_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Tunnel {
      get { return tunnel_; }
      set {
        tunnel_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "time" field.</summary>
    public const int TimeFieldNumber = 9;
    /// <summary>
    /// A Time of 0 is indistinguishable from an unset Time: it is never written and never
    /// overwrites on merge.
    /// </summary>
    private ulong time_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ulong Time {
      get { return time_; }
      set {
        time_ = value;
      }
    }

    /// <summary>Field number for the "equipment" field.</summary>
    public const int EquipmentFieldNumber = 10;
    private string equipment_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Equipment {
      get { return equipment_; }
      set {
        equipment_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Login_event);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Login_event other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Type != other.Type) return false;
      if (Account != other.Account) return false;
      if (Password != other.Password) return false;
      if (Platform != other.Platform) return false;
      if (Version != other.Version) return false;
      if (Remarks != other.Remarks) return false;
      if (Country != other.Country) return false;
      if (Tunnel != other.Tunnel) return false;
      if (Time != other.Time) return false;
      if (Equipment != other.Equipment) return false;
      // Equality covers every field in declaration order and finally the unknown field set, so
      // unrecognised data makes two otherwise equal requests unequal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Only non-default values are mixed into the hash, in line with Equals: equal messages have
      // the same defaults and so hash the same.
      if (Type != global::GameProto.Platform_type.GuestAndriod) hash ^= Type.GetHashCode();
      if (Account.Length != 0) hash ^= Account.GetHashCode();
      if (Password.Length != 0) hash ^= Password.GetHashCode();
      if (Platform.Length != 0) hash ^= Platform.GetHashCode();
      if (Version.Length != 0) hash ^= Version.GetHashCode();
      if (Remarks.Length != 0) hash ^= Remarks.GetHashCode();
      if (Country.Length != 0) hash ^= Country.GetHashCode();
      if (Tunnel.Length != 0) hash ^= Tunnel.GetHashCode();
      // For a ulong the hash is based on the full 64-bit value, so two times that differ only in
      // their high bits still hash differently.
      if (Time != 0UL) hash ^= Time.GetHashCode();
      if (Equipment.Length != 0) hash ^= Equipment.GetHashCode();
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
      if (Type != global::GameProto.Platform_type.GuestAndriod) {
        // 8 is field 1 with wire type 0 (varint): 1 << 3 | 0. Fields are written in ascending
        // field number order.
        output.WriteRawTag(8);
        output.WriteEnum((int) Type);
      }
      if (Account.Length != 0) {
        // 18 is field 2, length-delimited: 2 << 3 | 2. The string tags continue the same way: 26,
        // 34, 42, 50, 58 and 66 are fields 3 to 8.
        output.WriteRawTag(18);
        output.WriteString(Account);
      }
      if (Password.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(Password);
      }
      if (Platform.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(Platform);
      }
      if (Version.Length != 0) {
        output.WriteRawTag(42);
        output.WriteString(Version);
      }
      if (Remarks.Length != 0) {
        output.WriteRawTag(50);
        output.WriteString(Remarks);
      }
      if (Country.Length != 0) {
        output.WriteRawTag(58);
        output.WriteString(Country);
      }
      if (Tunnel.Length != 0) {
        output.WriteRawTag(66);
        output.WriteString(Tunnel);
      }
      if (Time != 0UL) {
        // 72 is field 9 as a varint: 9 << 3 | 0. A ulong takes 1 to 10 bytes depending on its
        // size.
        output.WriteRawTag(72);
        output.WriteUInt64(Time);
      }
      if (Equipment.Length != 0) {
        // 82 is field 10, length-delimited: 10 << 3 | 2. It still fits in one tag byte because the
        // field number is at most 15.
        output.WriteRawTag(82);
        output.WriteString(Equipment);
      }
      if (_unknownFields != null) {
        // Unknown fields go last, after all ten known fields.
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // The total must equal exactly what WriteTo produces, so every branch mirrors a WriteTo
      // branch with one byte for the tag plus the encoded value.
      int size = 0;
      if (Type != global::GameProto.Platform_type.GuestAndriod) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Type);
      }
      if (Account.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Account);
      }
      if (Password.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Password);
      }
      if (Platform.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Platform);
      }
      if (Version.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Version);
      }
      if (Remarks.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Remarks);
      }
      if (Country.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Country);
      }
      if (Tunnel.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Tunnel);
      }
      if (Time != 0UL) {
        // ComputeUInt64Size counts varint bytes at 7 bits per byte, so a Time of 300 costs 1 + 2 =
        // 3 bytes.
        size += 1 + pb::CodedOutputStream.ComputeUInt64Size(Time);
      }
      if (Equipment.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Equipment);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Login_event other) {
      // Merging null is a no-op rather than an error.
      if (other == null) {
        return;
      }
      // Unset values in the source never overwrite set values here. For example, merging a source
      // with Account "b" and Password "" into a target with Account "a" and Password "p" gives
      // Account "b" and Password "p".
      if (other.Type != global::GameProto.Platform_type.GuestAndriod) {
        Type = other.Type;
      }
      if (other.Account.Length != 0) {
        Account = other.Account;
      }
      if (other.Password.Length != 0) {
        Password = other.Password;
      }
      if (other.Platform.Length != 0) {
        Platform = other.Platform;
      }
      if (other.Version.Length != 0) {
        Version = other.Version;
      }
      if (other.Remarks.Length != 0) {
        Remarks = other.Remarks;
      }
      if (other.Country.Length != 0) {
        Country = other.Country;
      }
      if (other.Tunnel.Length != 0) {
        Tunnel = other.Tunnel;
      }
      if (other.Time != 0UL) {
        Time = other.Time;
      }
      if (other.Equipment.Length != 0) {
        Equipment = other.Equipment;
      }
      // The unknown field sets are combined rather than replaced, so data from both messages is
      // kept.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // The loop ends when ReadTag returns 0, which it does at the end of the input or the current
      // limit.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unmatched tags are stored, not dropped. This includes a known field number with an
            // unexpected wire type, such as field 9 sent length-delimited as tag 74.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            // Undeclared enum numbers survive the cast as their raw int value.
            Type = (global::GameProto.Platform_type) input.ReadEnum();
            break;
          }
          case 18: {
            Account = input.ReadString();
            break;
          }
          case 26: {
            Password = input.ReadString();
            break;
          }
          case 34: {
            Platform = input.ReadString();
            break;
          }
          case 42: {
            Version = input.ReadString();
            break;
          }
          case 50: {
            Remarks = input.ReadString();
            break;
          }
          case 58: {
            Country = input.ReadString();
            break;
          }
          case 66: {
            Tunnel = input.ReadString();
            break;
          }
          case 72: {
            // Repeated occurrences of the same tag overwrite each other, so the last Time in the
            // stream wins.
            Time = input.ReadUInt64();
            break;
          }
          case 82: {
            Equipment = input.ReadString();
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
