/*
 * Carries a Game_common_status result and a list of Alliance_user_data entries, and moves them to
 * and from the protobuf wire format. Status defaults to Nil, which is treated as unset: it is
 * never written, never overwrites during a merge and adds nothing to the hash. The list is a
 * readonly RepeatedField, and merging appends to it. WriteTo and CalculateSize walk the fields in
 * the same order under the same tests, so the size computed first matches the bytes written.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Alliance_agree_apply_response : pb::IMessage<Alliance_agree_apply_response> {
    private static readonly pb::MessageParser<Alliance_agree_apply_response> _parser = new pb::MessageParser<Alliance_agree_apply_response>(() => new Alliance_agree_apply_response());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Alliance_agree_apply_response> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Entry 34 of the Network descriptor's message list describes this type.
      get { return global::GameProto.NetworkReflection.Descriptor.MessageTypes[34]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Alliance_agree_apply_response() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Alliance_agree_apply_response(Alliance_agree_apply_response other) : this() {
      status_ = other.status_;
      // The status copies by value, and the list gets its own RepeatedField through Clone, so
      // adding or removing users on one instance does not affect the other.
      userList_ = other.userList_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Alliance_agree_apply_response Clone() {
      return new Alliance_agree_apply_response(this);
    }

    /// <summary>Field number for the "status" field.</summary>
    public const int StatusFieldNumber = 1;
    /// <summary>
    /// Starts at Nil, so a new instance compares equal to one decoded from input that carried no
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

    /// <summary>Field number for the "user_list" field.</summary>
    public const int UserListFieldNumber = 2;
    /// <summary>
    /// Tag 18 is field 2 with wire type 2; each Alliance_user_data is written as a length-prefixed
    /// message and read back with its Parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::GameProto.Alliance_user_data> _repeated_userList_codec
        = pb::FieldCodec.ForMessage(18, global::GameProto.Alliance_user_data.Parser);
    private readonly pbc::RepeatedField<global::GameProto.Alliance_user_data> userList_ = new pbc::RepeatedField<global::GameProto.Alliance_user_data>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::GameProto.Alliance_user_data> UserList {
      get { return userList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Alliance_agree_apply_response);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Alliance_agree_apply_response other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Status != other.Status) return false;
      // The lists must hold equal users in the same order.
      if(!userList_.Equals(other.userList_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (Status != global::GameProto.Game_common_status.Nil) hash ^= Status.GetHashCode();
      hash ^= userList_.GetHashCode();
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
        // Enums go on the wire as their integer value with wire type 0, hence tag 8 for field 1.
        output.WriteEnum((int) Status);
      }
      userList_.WriteTo(output, _repeated_userList_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Status != global::GameProto.Game_common_status.Nil) {
        // ComputeEnumSize gives the varint length of the integer value; the added 1 is the tag
        // byte.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Status);
      }
      size += userList_.CalculateSize(_repeated_userList_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Alliance_agree_apply_response other) {
      if (other == null) {
        return;
      }
      // A Nil status in other leaves this status as it was, while the user list in other is always
      // appended.
      if (other.Status != global::GameProto.Game_common_status.Nil) {
        Status = other.Status;
      }
      userList_.Add(other.userList_);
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
            // The cast keeps any integer that is read, including one that names no member of
            // Game_common_status, so such a value survives a round trip.
            Status = (global::GameProto.Game_common_status) input.ReadEnum();
            break;
          }
          case 18: {
            // Each tag-18 entry appends one user, so users keep the order in which they appear in
            // the stream.
            userList_.AddEntriesFrom(input, _repeated_userList_codec);
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
