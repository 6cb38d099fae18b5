/*
 * Holds a bind request of four values (an account, a platform type, a platform uid and an icon
 * url) and converts it to and from the protobuf wire format. Each value starts at its proto3
 * default, which is an empty string or GuestAndriod. WriteTo, CalculateSize, GetHashCode and
 * MergeFrom(Login_bind_event) all skip exactly the same default-valued fields, so the size they
 * report and the bytes they write always agree. Parsing goes through Parser, which builds an empty
 * instance and feeds the stream to MergeFrom(CodedInputStream). Tags that method does not
 * recognise are kept in _unknownFields and written back after the known fields, so a
 * parse-and-write round trip keeps them.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Login_bind_event : pb::IMessage<Login_bind_event> {
    /// <summary>
    /// One shared parser whose factory creates a fresh empty message for every parse, so parsed
    /// instances never share state.
    /// </summary>
    private static readonly pb::MessageParser<Login_bind_event> _parser = new pb::MessageParser<Login_bind_event>(() => new Login_bind_event());
    /// <summary>
    /// Collects wire fields this class has no case for; it stays null until the first such field
    /// arrives, and every user of it checks for null.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Login_bind_event> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 1 is this message's position among the message types of the NetworkReflection file
      // descriptor, so it must follow the declaration order of that schema.
      get { return global::GameProto.NetworkReflection.Descriptor.MessageTypes[1]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Login_bind_event() {
      // Partial hook that does nothing unless another part of this partial class implements it; it
      // runs before any field is set, including in the copy constructor.
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Login_bind_event(Login_bind_event other) : this() {
      // Strings are immutable and the enum is a value, so copying them directly gives an
      // independent copy; only the unknown field set needs a real clone.
      account_ = other.account_;
      type_ = other.type_;
      platformUid_ = other.platformUid_;
      iconUrl_ = other.iconUrl_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Login_bind_event Clone() {
      return new Login_bind_event(this);
    }

    /// <summary>Field number for the "account" field.</summary>
    public const int AccountFieldNumber = 1;
    private string account_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Account {
      get { return account_; }
      set {
        // CheckNotNull throws on null, so the string fields are never null and the Length checks
        // in the methods below never meet a null reference.
        account_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "type" field.</summary>
    public const int TypeFieldNumber = 2;
    /// <summary>
    /// GuestAndriod is the default because it is the enum's zero value, and a field holding it is
    /// treated as unset and never serialized.
    /// </summary>
    private global::GameProto.Platform_type type_ = global::GameProto.Platform_type.GuestAndriod;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Platform_type Type {
      get { return type_; }
      set {
        type_ = value;
      }
    }

    /// <summary>Field number for the "platform_uid" field.</summary>
    public const int PlatformUidFieldNumber = 3;
    private string platformUid_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string PlatformUid {
      get { return platformUid_; }
      set {
        platformUid_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "icon_url" field.</summary>
    public const int IconUrlFieldNumber = 4;
    private string iconUrl_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string IconUrl {
      get { return iconUrl_; }
      set {
        iconUrl_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Login_bind_event);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Login_bind_event other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Account != other.Account) return false;
      if (Type != other.Type) return false;
      if (PlatformUid != other.PlatformUid) return false;
      if (IconUrl != other.IconUrl) return false;
      // Unknown fields count toward equality, so two messages with the same four values but
      // different unrecognised data are not equal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (Account.Length != 0) hash ^= Account.GetHashCode();
      // Default values are left out of the hash, matching the fields that WriteTo skips.
      if (Type != global::GameProto.Platform_type.GuestAndriod) hash ^= Type.GetHashCode();
      if (PlatformUid.Length != 0) hash ^= PlatformUid.GetHashCode();
      if (IconUrl.Length != 0) hash ^= IconUrl.GetHashCode();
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
      if (Account.Length != 0) {
        // 10 is field 1 shifted left by three bits with wire type 2 (length-delimited): 1 << 3 |
        // 2.
        output.WriteRawTag(10);
        output.WriteString(Account);
      }
      if (Type != global::GameProto.Platform_type.GuestAndriod) {
        // 16 is field 2 with wire type 0 (varint): 2 << 3 | 0. The enum is written as its int
        // value.
        output.WriteRawTag(16);
        output.WriteEnum((int) Type);
      }
      if (PlatformUid.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(PlatformUid);
      }
      if (IconUrl.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(IconUrl);
      }
      if (_unknownFields != null) {
        // Unknown fields are always written last, after every known field.
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Account.Length != 0) {
        // Each known field costs one tag byte, because field numbers up to 15 fit in a single-byte
        // tag. ComputeStringSize adds the length prefix and the UTF-8 bytes, so for "abc" the
        // field costs 1 + 1 + 3 = 5 bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Account);
      }
      if (Type != global::GameProto.Platform_type.GuestAndriod) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Type);
      }
      if (PlatformUid.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(PlatformUid);
      }
      if (IconUrl.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(IconUrl);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Login_bind_event other) {
      // A null source merges nothing and leaves this message unchanged.
      if (other == null) {
        return;
      }
      // Only non-default values overwrite, so merging can never reset a field back to empty or to
      // GuestAndriod.
      if (other.Account.Length != 0) {
        Account = other.Account;
      }
      if (other.Type != global::GameProto.Platform_type.GuestAndriod) {
        Type = other.Type;
      }
      if (other.PlatformUid.Length != 0) {
        PlatformUid = other.PlatformUid;
      }
      if (other.IconUrl.Length != 0) {
        IconUrl = other.IconUrl;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the stream or the current limit, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Any tag without a case lands here, including a known field sent with the wrong wire
            // type. For example, field 1 sent as a varint arrives as tag 8 and is stored as
            // unknown, not as Account.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            Account = input.ReadString();
            break;
          }
          case 16: {
            // The cast accepts int values that Platform_type does not declare; they are kept as
            // they are.
            Type = (global::GameProto.Platform_type) input.ReadEnum();
            break;
          }
          case 26: {
            PlatformUid = input.ReadString();
            break;
          }
          case 34: {
            IconUrl = input.ReadString();
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
