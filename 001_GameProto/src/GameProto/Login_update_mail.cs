/*
 * Holds one string, MailAddress, as a protobuf message and supplies the copy, equality, hashing
 * and wire read/write members that the Google.Protobuf runtime calls through IMessage. Parsing
 * goes through Parser, which builds an empty instance and passes it to
 * MergeFrom(CodedInputStream). WriteTo and CalculateSize must stay in step, because a message
 * nested inside another is prefixed with the size that CalculateSize reports. Tags this class does
 * not recognise go into _unknownFields and are written back out, so they survive a parse-and-write
 * round trip.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Login_update_mail : pb::IMessage<Login_update_mail> {
    private static readonly pb::MessageParser<Login_update_mail> _parser = new pb::MessageParser<Login_update_mail>(() => new Login_update_mail());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Login_update_mail> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Looked up by its position in the NetworkReflection file descriptor's message list.
      get { return global::GameProto.NetworkReflection.Descriptor.MessageTypes[2]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Login_update_mail() {
      // Partial hook: with no implementing part, the language removes the call. The copy
      // constructor reaches it through this(), so copies run it too.
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Login_update_mail(Login_update_mail other) : this() {
      mailAddress_ = other.mailAddress_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Login_update_mail Clone() {
      return new Login_update_mail(this);
    }

    /// <summary>Field number for the "mail_address" field.</summary>
    public const int MailAddressFieldNumber = 1;
    private string mailAddress_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string MailAddress {
      get { return mailAddress_; }
      set {
        // Null throws ArgumentNullException. Assign an empty string to clear the field.
        mailAddress_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Login_update_mail);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Login_update_mail other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (MailAddress != other.MailAddress) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (MailAddress.Length != 0) hash ^= MailAddress.GetHashCode();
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
      if (MailAddress.Length != 0) {
        // Tag 10 is (field 1 << 3) | wire type 2, which is length-delimited. An empty string is
        // the proto3 default and is never written.
        output.WriteRawTag(10);
        output.WriteString(MailAddress);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (MailAddress.Length != 0) {
        // The size is a tag byte, a varint length, then the UTF-8 bytes: "abcde" costs 1 + 1 + 5 =
        // 7.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(MailAddress);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Login_update_mail other) {
      if (other == null) {
        return;
      }
      // Only a non-empty value overwrites, so merging in a default message changes nothing.
      if (other.MailAddress.Length != 0) {
        MailAddress = other.MailAddress;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or at a nested message's length limit, and that
      // ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Tags other than 10 are kept whole in _unknownFields rather than dropped.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            // If field 1 appears more than once, each one overwrites the last, so the last
            // occurrence wins.
            MailAddress = input.ReadString();
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
