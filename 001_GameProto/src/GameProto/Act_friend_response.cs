/*
 * Represents the reply to a friend operation: a Game_common_status result, an optional nested
 * Friend_data record and a target user id, with the protobuf methods to copy, compare, size, write
 * and parse it. Status is unset at Nil, DstUserId at 0 and FriendData at null, and unset fields
 * are skipped when writing, sizing, hashing and merging. The copy constructor clones the nested
 * Friend_data. MergeFrom and stream parsing instead update any existing Friend_data in place.
 * Fields go out in number order 1, 2, 3, followed by any unknown fields collected during parsing.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Act_friend_response : pb::IMessage<Act_friend_response> {
    private static readonly pb::MessageParser<Act_friend_response> _parser = new pb::MessageParser<Act_friend_response>(() => new Act_friend_response());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Act_friend_response> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // A positional lookup in NetworkReflection's message list, so this index must match the
      // message's place there.
      get { return global::GameProto.NetworkReflection.Descriptor.MessageTypes[7]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Act_friend_response() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Act_friend_response(Act_friend_response other) : this() {
      status_ = other.status_;
      // Clones the nested record so the new message and other never share a Friend_data instance.
      friendData_ = other.friendData_ != null ? other.friendData_.Clone() : null;
      dstUserId_ = other.dstUserId_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Act_friend_response Clone() {
      return new Act_friend_response(this);
    }

    /// <summary>Field number for the "status" field.</summary>
    public const int StatusFieldNumber = 1;
    private global::GameProto.Game_common_status status_ = global::GameProto.Game_common_status.Nil;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Game_common_status Status {
      get { return status_; }
      set {
        status_ = value;
      }
    }

    /// <summary>Field number for the "friend_data" field.</summary>
    public const int FriendDataFieldNumber = 2;
    private global::GameProto.Friend_data friendData_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Friend_data FriendData {
      get { return friendData_; }
      set {
        // No copy is taken: the message keeps a reference to the assigned object, so later changes
        // to that object show up here and in the serialised output.
        friendData_ = value;
      }
    }

    /// <summary>Field number for the "dst_user_id" field.</summary>
    public const int DstUserIdFieldNumber = 3;
    private uint dstUserId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint DstUserId {
      get { return dstUserId_; }
      set {
        dstUserId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Act_friend_response);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Act_friend_response other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Status != other.Status) return false;
      // Null on both sides counts as equal, while a null on only one side makes the messages
      // differ.
      if (!object.Equals(FriendData, other.FriendData)) return false;
      if (DstUserId != other.DstUserId) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (Status != global::GameProto.Game_common_status.Nil) hash ^= Status.GetHashCode();
      // A null FriendData adds nothing to the hash, matching how WriteTo leaves it out.
      if (friendData_ != null) hash ^= FriendData.GetHashCode();
      if (DstUserId != 0) hash ^= DstUserId.GetHashCode();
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
        output.WriteEnum((int) Status);
      }
      if (friendData_ != null) {
        // Tag 18 marks field 2 as length-delimited (2 << 3 | 2), and WriteMessage writes the
        // nested size before its bytes.
        output.WriteRawTag(18);
        output.WriteMessage(FriendData);
      }
      if (DstUserId != 0) {
        // Tag 24 is field 3 as a varint; it follows the nested message because fields are written
        // in number order.
        output.WriteRawTag(24);
        output.WriteUInt32(DstUserId);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Status != global::GameProto.Game_common_status.Nil) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Status);
      }
      if (friendData_ != null) {
        // Adds the tag byte plus the nested message's length prefix and body. CalculateSize and
        // WriteTo must skip the same fields for the sizes to match.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(FriendData);
      }
      if (DstUserId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(DstUserId);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Act_friend_response other) {
      if (other == null) {
        return;
      }
      if (other.Status != global::GameProto.Game_common_status.Nil) {
        Status = other.Status;
      }
      if (other.friendData_ != null) {
        // Creates an empty Friend_data first so there is something to merge into. The non-default
        // nested values from other then overwrite or fill in this one's.
        if (friendData_ == null) {
          FriendData = new global::GameProto.Friend_data();
        }
        FriendData.MergeFrom(other.FriendData);
      }
      if (other.DstUserId != 0) {
        DstUserId = other.DstUserId;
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
            // Unknown status numbers are kept as cast integers rather than rejected.
            Status = (global::GameProto.Game_common_status) input.ReadEnum();
            break;
          }
          case 18: {
            // Reading merges into any Friend_data already present, so two tag-18 entries in one
            // stream combine instead of the second replacing the first.
            if (friendData_ == null) {
              FriendData = new global::GameProto.Friend_data();
            }
            input.ReadMessage(FriendData);
            break;
          }
          case 24: {
            DstUserId = input.ReadUInt32();
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
