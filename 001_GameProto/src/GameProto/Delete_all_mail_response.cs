/*
 * Carries a Game_common_status result (field 1) and a list of Mail_identity entries (field 2) as a
 * protobuf message. Its descriptor lives in NetworkReflection rather than GameDataReflection. The
 * status defaults to Game_common_status.Nil, which is treated as unset: it is not hashed, written
 * or merged. The identity list is readonly and never null, and both merge and parse append to it.
 * CalculateSize and WriteTo must add up the same pieces, and unknown tags read from input are
 * written back after the known fields.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Delete_all_mail_response : pb::IMessage<Delete_all_mail_response> {
    private static readonly pb::MessageParser<Delete_all_mail_response> _parser = new pb::MessageParser<Delete_all_mail_response>(() => new Delete_all_mail_response());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Delete_all_mail_response> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Position 108 in NetworkReflection's message list; reflection and ToString depend on this
      // entry naming this type.
      get { return global::GameProto.NetworkReflection.Descriptor.MessageTypes[108]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Delete_all_mail_response() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Delete_all_mail_response(Delete_all_mail_response other) : this() {
      status_ = other.status_;
      // The list is cloned together with its Mail_identity elements, so the copy owns separate
      // entries.
      identityList_ = other.identityList_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Delete_all_mail_response Clone() {
      return new Delete_all_mail_response(this);
    }

    /// <summary>Field number for the "status" field.</summary>
    public const int StatusFieldNumber = 1;
    /// <summary>
    /// Starts at Nil, so a fresh message and one read from input without field 1 hold the same
    /// status.
    /// </summary>
    private global::GameProto.Game_common_status status_ = global::GameProto.Game_common_status.Nil;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Game_common_status Status {
      get { return status_; }
      set {
        status_ = value;
      }
    }

    /// <summary>Field number for the "identity_list" field.</summary>
    public const int IdentityListFieldNumber = 2;
    /// <summary>
    /// Tag 18 = (2 &lt;&lt; 3) | 2, so each identity is a separate length-delimited record.
    /// </summary>
    private static readonly pb::FieldCodec<global::GameProto.Mail_identity> _repeated_identityList_codec
        = pb::FieldCodec.ForMessage(18, global::GameProto.Mail_identity.Parser);
    private readonly pbc::RepeatedField<global::GameProto.Mail_identity> identityList_ = new pbc::RepeatedField<global::GameProto.Mail_identity>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::GameProto.Mail_identity> IdentityList {
      get { return identityList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Delete_all_mail_response);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Delete_all_mail_response other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Enum values are compared directly, and then the lists are compared element by element in
      // order.
      if (Status != other.Status) return false;
      if(!identityList_.Equals(other.identityList_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (Status != global::GameProto.Game_common_status.Nil) hash ^= Status.GetHashCode();
      hash ^= identityList_.GetHashCode();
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
      if (Status != global::GameProto.Game_common_status.Nil) {
        output.WriteRawTag(8);
        // Tag 8 = (1 << 3) | 0, and the enum is written as its int value in varint form.
        output.WriteEnum((int) Status);
      }
      identityList_.WriteTo(output, _repeated_identityList_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Status != global::GameProto.Game_common_status.Nil) {
        // An enum whose int value is below 128 takes one varint byte, so the field costs 1 + 1 = 2
        // bytes.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Status);
      }
      size += identityList_.CalculateSize(_repeated_identityList_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Delete_all_mail_response other) {
      if (other == null) {
        return;
      }
      // Merging from a Nil status keeps this status, so a merge cannot reset the status to Nil.
      if (other.Status != global::GameProto.Game_common_status.Nil) {
        Status = other.Status;
      }
      // Identities from other are appended without any check for duplicates.
      identityList_.Add(other.identityList_);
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
            // The raw int is cast straight to the enum, so a value with no named
            // Game_common_status member is kept as that number.
            Status = (global::GameProto.Game_common_status) input.ReadEnum();
            break;
          }
          case 18: {
            // One Mail_identity is parsed and appended for each tag-18 record, in stream order.
            identityList_.AddEntriesFrom(input, _repeated_identityList_codec);
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
