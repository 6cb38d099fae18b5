/*
 * Carries the reply to a login. It holds a Login_status, a Platform_type, a platform uid, a uint
 * user id, an account, a password and a uint error code, and converts them to and from the
 * protobuf wire format. Every field equal to its proto3 default (LoginSuccess, GuestAndriod, empty
 * string or zero) is treated as unset. WriteTo, CalculateSize, GetHashCode and
 * MergeFrom(Login_response) all skip those same fields. As a result, a plain successful reply with
 * nothing else set serializes to zero bytes. Parsing runs through Parser into
 * MergeFrom(CodedInputStream), which keeps any unrecognised field in _unknownFields so that
 * writing the message again reproduces it.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Login_response : pb::IMessage<Login_response> {
    /// <summary>
    /// Shared static parser; each parse starts from a new empty Login_response built by the
    /// factory.
    /// </summary>
    private static readonly pb::MessageParser<Login_response> _parser = new pb::MessageParser<Login_response>(() => new Login_response());
    /// <summary>
    /// Unrecognised wire fields from parsing or merging; null until needed, and every use checks
    /// for null.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Login_response> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 3 is this message's position among the message types of the NetworkReflection file
      // descriptor and must stay aligned with that schema's order.
      get { return global::GameProto.NetworkReflection.Descriptor.MessageTypes[3]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Login_response() {
      // Partial hook run before fields are assigned; it does nothing unless another part of this
      // partial class implements it.
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Login_response(Login_response other) : this() {
      // Enums, uints and immutable strings are copied by assignment; only the unknown field set is
      // cloned, so the copy never shares mutable state with the source.
      status_ = other.status_;
      type_ = other.type_;
      platformUid_ = other.platformUid_;
      userId_ = other.userId_;
      account_ = other.account_;
      password_ = other.password_;
      errorCode_ = other.errorCode_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Login_response Clone() {
      return new Login_response(this);
    }

    /// <summary>Field number for the "status" field.</summary>
    public const int StatusFieldNumber = 1;
    /// <summary>
    /// LoginSuccess is the zero value and therefore the default, so a success status is never
    /// written. A reader that gets no status field sees LoginSuccess.
    /// </summary>
    private global::GameProto.Login_status status_ = global::GameProto.Login_status.LoginSuccess;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Login_status Status {
      get { return status_; }
      set {
        status_ = value;
      }
    }

    /// <summary>Field number for the "type" field.</summary>
    public const int TypeFieldNumber = 2;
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
        // CheckNotNull throws on null, keeping the string fields non-null for the Length checks
        // used throughout.
        platformUid_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "user_id" field.</summary>
    public const int UserIdFieldNumber = 4;
    /// <summary>
    /// A UserId of 0 is treated as unset: it is neither serialized nor copied by
    /// MergeFrom(Login_response).
    /// </summary>
    private uint userId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint UserId {
      get { return userId_; }
      set {
        userId_ = value;
      }
    }

    /// <summary>Field number for the "account" field.</summary>
    public const int AccountFieldNumber = 5;
    private string account_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Account {
      get { return account_; }
      set {
        account_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "password" field.</summary>
    public const int PasswordFieldNumber = 6;
    private string password_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Password {
      get { return password_; }
      set {
        password_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "error_code" field.</summary>
    public const int ErrorCodeFieldNumber = 7;
    /// <summary>
    /// As with UserId, an ErrorCode of 0 is omitted from the wire and from the hash, so zero and
    /// absent cannot be told apart.
    /// </summary>
    private uint errorCode_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ErrorCode {
      get { return errorCode_; }
      set {
        errorCode_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Login_response);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Login_response other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Status != other.Status) return false;
      if (Type != other.Type) return false;
      if (PlatformUid != other.PlatformUid) return false;
      if (UserId != other.UserId) return false;
      if (Account != other.Account) return false;
      if (Password != other.Password) return false;
      if (ErrorCode != other.ErrorCode) return false;
      // Unknown fields are part of equality, so the same known values with different unrecognised
      // data compare unequal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // The hash mixes in only non-default values, which matches Equals because equal messages
      // share the same defaults.
      if (Status != global::GameProto.Login_status.LoginSuccess) hash ^= Status.GetHashCode();
      if (Type != global::GameProto.Platform_type.GuestAndriod) hash ^= Type.GetHashCode();
      if (PlatformUid.Length != 0) hash ^= PlatformUid.GetHashCode();
      if (UserId != 0) hash ^= UserId.GetHashCode();
      if (Account.Length != 0) hash ^= Account.GetHashCode();
      if (Password.Length != 0) hash ^= Password.GetHashCode();
      if (ErrorCode != 0) hash ^= ErrorCode.GetHashCode();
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
      if (Status != global::GameProto.Login_status.LoginSuccess) {
        // 8 is field 1 as a varint (1 << 3 | 0); 16 below is field 2 the same way.
        output.WriteRawTag(8);
        output.WriteEnum((int) Status);
      }
      if (Type != global::GameProto.Platform_type.GuestAndriod) {
        output.WriteRawTag(16);
        output.WriteEnum((int) Type);
      }
      if (PlatformUid.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(PlatformUid);
      }
      if (UserId != 0) {
        // 32 is field 4 as a varint: 4 << 3 | 0. A UserId of 300 is written as that tag plus two
        // varint bytes.
        output.WriteRawTag(32);
        output.WriteUInt32(UserId);
      }
      if (Account.Length != 0) {
        output.WriteRawTag(42);
        output.WriteString(Account);
      }
      if (Password.Length != 0) {
        output.WriteRawTag(50);
        output.WriteString(Password);
      }
      if (ErrorCode != 0) {
        // 56 is field 7 as a varint: 7 << 3 | 0. Fields 3, 5 and 6 use tags 26, 42 and 50, which
        // are length-delimited.
        output.WriteRawTag(56);
        output.WriteUInt32(ErrorCode);
      }
      if (_unknownFields != null) {
        // Unknown fields are appended after all known fields.
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must match WriteTo byte for byte. For example, a reply with only UserId 300 and ErrorCode
      // 5 gives (1 + 2) + (1 + 1) = 5.
      int size = 0;
      if (Status != global::GameProto.Login_status.LoginSuccess) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Status);
      }
      if (Type != global::GameProto.Platform_type.GuestAndriod) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Type);
      }
      if (PlatformUid.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(PlatformUid);
      }
      if (UserId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(UserId);
      }
      if (Account.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Account);
      }
      if (Password.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Password);
      }
      if (ErrorCode != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ErrorCode);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Login_response other) {
      // A null source leaves this reply unchanged.
      if (other == null) {
        return;
      }
      // Only non-default source values are copied, so merging cannot turn a failure status back
      // into LoginSuccess, nor reset UserId or ErrorCode to 0.
      if (other.Status != global::GameProto.Login_status.LoginSuccess) {
        Status = other.Status;
      }
      if (other.Type != global::GameProto.Platform_type.GuestAndriod) {
        Type = other.Type;
      }
      if (other.PlatformUid.Length != 0) {
        PlatformUid = other.PlatformUid;
      }
      if (other.UserId != 0) {
        UserId = other.UserId;
      }
      if (other.Account.Length != 0) {
        Account = other.Account;
      }
      if (other.Password.Length != 0) {
        Password = other.Password;
      }
      if (other.ErrorCode != 0) {
        ErrorCode = other.ErrorCode;
      }
      // Both unknown field sets are kept by merging them instead of replacing one with the other.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag yields 0 at the end of input, which is the only way this loop exits without an
      // exception.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Tags with no case, including known fields sent with the wrong wire type, are stored
            // as unknown and not assigned to a property.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            // Status values that Login_status does not declare still pass through the cast as
            // their raw number.
            Status = (global::GameProto.Login_status) input.ReadEnum();
            break;
          }
          case 16: {
            Type = (global::GameProto.Platform_type) input.ReadEnum();
            break;
          }
          case 26: {
            PlatformUid = input.ReadString();
            break;
          }
          case 32: {
            // When a tag repeats, the last value read replaces the earlier ones.
            UserId = input.ReadUInt32();
            break;
          }
          case 42: {
            Account = input.ReadString();
            break;
          }
          case 50: {
            Password = input.ReadString();
            break;
          }
          case 56: {
            ErrorCode = input.ReadUInt32();
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
