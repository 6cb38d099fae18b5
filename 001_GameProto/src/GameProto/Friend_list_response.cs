/*
 * Bundles a status, four nested list messages and an unsigned 64-bit value into one protobuf
 * message, encoded and decoded through Google.Protobuf. A scalar field counts as unset at its
 * default (Status Nil, ApResetTime 0), and a nested message counts as unset when it is null.
 * WriteTo, CalculateSize, GetHashCode and MergeFrom all skip unset fields in the same way. Parsing
 * dispatches on each wire tag: it creates a nested message the first time its tag appears and
 * merges later occurrences into it. Unrecognised tags go to _unknownFields and are written back
 * out unchanged. FriendList and ApplyList share one type but are separate fields with separate
 * tags.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Friend_list_response : pb::IMessage<Friend_list_response> {
    /// <summary>
    /// One shared parser whose factory lambda supplies a fresh, all-unset instance for every parse.
    /// </summary>
    private static readonly pb::MessageParser<Friend_list_response> _parser = new pb::MessageParser<Friend_list_response>(() => new Friend_list_response());
    /// <summary>
    /// Null until an unknown field is read or merged in; every use below is guarded against null.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Friend_list_response> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Picks this type by its index in the file descriptor's message list; that index has to
      // match the list's order.
      get { return global::GameProto.NetworkReflection.Descriptor.MessageTypes[15]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Friend_list_response() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Friend_list_response(Friend_list_response other) : this() {
      // The this() call has already run OnConstruction. Scalars are copied by value, and each
      // nested message is cloned only when present, so the copy holds its own nested objects and
      // null stays null.
      status_ = other.status_;
      friendList_ = other.friendList_ != null ? other.friendList_.Clone() : null;
      sendList_ = other.sendList_ != null ? other.sendList_.Clone() : null;
      recvList_ = other.recvList_ != null ? other.recvList_.Clone() : null;
      applyList_ = other.applyList_ != null ? other.applyList_.Clone() : null;
      apResetTime_ = other.apResetTime_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Friend_list_response Clone() {
      return new Friend_list_response(this);
    }

    /// <summary>Field number for the "status" field.</summary>
    public const int StatusFieldNumber = 1;
    /// <summary>
    /// Nil is both the starting value and the unset marker, so a message whose status is Nil sends
    /// no status bytes at all.
    /// </summary>
    private global::GameProto.Game_common_status status_ = global::GameProto.Game_common_status.Nil;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Game_common_status Status {
      get { return status_; }
      set {
        status_ = value;
      }
    }

    /// <summary>Field number for the "friend_list" field.</summary>
    public const int FriendListFieldNumber = 2;
    /// <summary>
    /// Null means absent. The setter accepts null, and assigning null drops the field from the
    /// output; an empty but non-null list is still written.
    /// </summary>
    private global::GameProto.Friend_data_list friendList_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Friend_data_list FriendList {
      get { return friendList_; }
      set {
        friendList_ = value;
      }
    }

    /// <summary>Field number for the "send_list" field.</summary>
    public const int SendListFieldNumber = 3;
    private global::GameProto.User_id_list sendList_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.User_id_list SendList {
      get { return sendList_; }
      set {
        sendList_ = value;
      }
    }

    /// <summary>Field number for the "recv_list" field.</summary>
    public const int RecvListFieldNumber = 4;
    private global::GameProto.Recv_ap_list recvList_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Recv_ap_list RecvList {
      get { return recvList_; }
      set {
        recvList_ = value;
      }
    }

    /// <summary>Field number for the "apply_list" field.</summary>
    public const int ApplyListFieldNumber = 5;
    private global::GameProto.Friend_data_list applyList_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Friend_data_list ApplyList {
      get { return applyList_; }
      set {
        applyList_ = value;
      }
    }

    /// <summary>Field number for the "ap_reset_time" field.</summary>
    public const int ApResetTimeFieldNumber = 6;
    /// <summary>
    /// Zero is the unset value. A value of 0 is never written and never overwrites another value
    /// during a merge.
    /// </summary>
    private ulong apResetTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ulong ApResetTime {
      get { return apResetTime_; }
      set {
        apResetTime_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Friend_list_response);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Friend_list_response other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Nested messages are compared with object.Equals. Two nulls are equal, while a null against
      // a present message is unequal, even when that message is empty.
      if (Status != other.Status) return false;
      if (!object.Equals(FriendList, other.FriendList)) return false;
      if (!object.Equals(SendList, other.SendList)) return false;
      if (!object.Equals(RecvList, other.RecvList)) return false;
      if (!object.Equals(ApplyList, other.ApplyList)) return false;
      if (ApResetTime != other.ApResetTime) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Only fields that differ from their unset value feed the hash, matching the fields WriteTo
      // emits. A message with only defaults hashes to 1 unless unknown fields are present.
      if (Status != global::GameProto.Game_common_status.Nil) hash ^= Status.GetHashCode();
      if (friendList_ != null) hash ^= FriendList.GetHashCode();
      if (sendList_ != null) hash ^= SendList.GetHashCode();
      if (recvList_ != null) hash ^= RecvList.GetHashCode();
      if (applyList_ != null) hash ^= ApplyList.GetHashCode();
      if (ApResetTime != 0UL) hash ^= ApResetTime.GetHashCode();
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
      // Fields go out in field-number order. Each raw tag is the field number × 8 plus the wire
      // type: 8 is field 1 as a varint, 18 is field 2 length-delimited, and 48 is field 6 as a
      // varint.
      if (Status != global::GameProto.Game_common_status.Nil) {
        output.WriteRawTag(8);
        output.WriteEnum((int) Status);
      }
      if (friendList_ != null) {
        output.WriteRawTag(18);
        // A present but empty FriendList is still written, as tag 18 followed by length 0, so its
        // presence survives a round trip.
        output.WriteMessage(FriendList);
      }
      if (sendList_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(SendList);
      }
      if (recvList_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(RecvList);
      }
      if (applyList_ != null) {
        output.WriteRawTag(42);
        output.WriteMessage(ApplyList);
      }
      if (ApResetTime != 0UL) {
        output.WriteRawTag(48);
        output.WriteUInt64(ApResetTime);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // Each present field costs one tag byte plus its encoded value. WriteMessage takes the
      // nested size from CalculateSize for the length prefix, so both methods must include and
      // skip exactly the same fields.
      if (Status != global::GameProto.Game_common_status.Nil) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Status);
      }
      if (friendList_ != null) {
        // ComputeMessageSize includes the length prefix: a FriendList whose own size is 5 yields 1
        // + 5 = 6, plus the tag byte gives 7.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(FriendList);
      }
      if (sendList_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(SendList);
      }
      if (recvList_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(RecvList);
      }
      if (applyList_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ApplyList);
      }
      if (ApResetTime != 0UL) {
        // The value is a varint. For example, 300 takes 2 bytes, so the field costs 3 bytes with
        // its tag.
        size += 1 + pb::CodedOutputStream.ComputeUInt64Size(ApResetTime);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Friend_list_response other) {
      // A null source makes the merge a no-op rather than an error.
      if (other == null) {
        return;
      }
      // A Nil status in the source never overwrites the current one, so a merge cannot reset a
      // field to its default.
      if (other.Status != global::GameProto.Game_common_status.Nil) {
        Status = other.Status;
      }
      // Nested lists are merged, not replaced. A missing target is created empty first, then the
      // source entries are appended after any existing ones.
      if (other.friendList_ != null) {
        if (friendList_ == null) {
          FriendList = new global::GameProto.Friend_data_list();
        }
        FriendList.MergeFrom(other.FriendList);
      }
      if (other.sendList_ != null) {
        if (sendList_ == null) {
          SendList = new global::GameProto.User_id_list();
        }
        SendList.MergeFrom(other.SendList);
      }
      if (other.recvList_ != null) {
        if (recvList_ == null) {
          RecvList = new global::GameProto.Recv_ap_list();
        }
        RecvList.MergeFrom(other.RecvList);
      }
      if (other.applyList_ != null) {
        if (applyList_ == null) {
          ApplyList = new global::GameProto.Friend_data_list();
        }
        ApplyList.MergeFrom(other.ApplyList);
      }
      if (other.ApResetTime != 0UL) {
        ApResetTime = other.ApResetTime;
      }
      // Unknown fields from both sides are combined, so neither side's unrecognised data is lost.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            // The number read is cast without a range check, so a value not named in
            // Game_common_status is kept as its raw number.
            Status = (global::GameProto.Game_common_status) input.ReadEnum();
            break;
          }
          // A second tag 18 in the same input merges into the existing FriendList instead of
          // replacing it, which follows the protobuf rule for repeated occurrences of a message
          // field.
          case 18: {
            if (friendList_ == null) {
              FriendList = new global::GameProto.Friend_data_list();
            }
            input.ReadMessage(FriendList);
            break;
          }
          case 26: {
            if (sendList_ == null) {
              SendList = new global::GameProto.User_id_list();
            }
            input.ReadMessage(SendList);
            break;
          }
          case 34: {
            if (recvList_ == null) {
              RecvList = new global::GameProto.Recv_ap_list();
            }
            input.ReadMessage(RecvList);
            break;
          }
          case 42: {
            if (applyList_ == null) {
              ApplyList = new global::GameProto.Friend_data_list();
            }
            input.ReadMessage(ApplyList);
            break;
          }
          case 48: {
            // A later tag 48 overwrites an earlier one, so the last value read wins.
            ApResetTime = input.ReadUInt64();
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
