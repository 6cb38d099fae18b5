/*
 * Holds the reply to a friend action-point (AP) request as a Protocol Buffers message. It carries
 * a Game_common_status, two optional User_id_list messages and a target user id. CalculateSize and
 * WriteTo walk the fields in field-number order, skipping Nil, null and zero, and must agree byte
 * for byte. MergeFrom(CodedInputStream) dispatches on each tag read until the input ends.
 * MergeFrom(Friend_ap_response) overwrites scalars that are set and merges nested lists in depth.
 * Tags that are not recognized are kept in _unknownFields and written back after the known fields.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Friend_ap_response : pb::IMessage<Friend_ap_response> {
    private static readonly pb::MessageParser<Friend_ap_response> _parser = new pb::MessageParser<Friend_ap_response>(() => new Friend_ap_response());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Friend_ap_response> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Looks up this message's descriptor by its position in the schema descriptor's message
      // list. The number must follow any reordering of the schema.
      get { return global::GameProto.NetworkReflection.Descriptor.MessageTypes[11]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Friend_ap_response() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Friend_ap_response(Friend_ap_response other) : this() {
      // Status and DstUserId are copied by value, and each list is deep-cloned only when it is
      // present. A null list stays null in the copy.
      status_ = other.status_;
      sendList_ = other.sendList_ != null ? other.sendList_.Clone() : null;
      recvList_ = other.recvList_ != null ? other.recvList_.Clone() : null;
      dstUserId_ = other.dstUserId_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Friend_ap_response Clone() {
      return new Friend_ap_response(this);
    }

    /// <summary>Field number for the "status" field.</summary>
    public const int StatusFieldNumber = 1;
    /// <summary>
    /// Nil is the default and counts as "no status". It is neither written nor hashed, and
    /// MergeFrom does not copy it.
    /// </summary>
    private global::GameProto.Game_common_status status_ = global::GameProto.Game_common_status.Nil;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Game_common_status Status {
      get { return status_; }
      set {
        status_ = value;
      }
    }

    /// <summary>Field number for the "send_list" field.</summary>
    public const int SendListFieldNumber = 2;
    /// <summary>
    /// Null means absent. A present but empty list is still written, as tag 18 with a zero length,
    /// so null and empty differ after a round trip.
    /// </summary>
    private global::GameProto.User_id_list sendList_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.User_id_list SendList {
      get { return sendList_; }
      set {
        sendList_ = value;
      }
    }

    /// <summary>Field number for the "recv_list" field.</summary>
    public const int RecvListFieldNumber = 3;
    /// <summary>
    /// Same rules as SendList, but stored under field 3 (tag 26).
    /// </summary>
    private global::GameProto.User_id_list recvList_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.User_id_list RecvList {
      get { return recvList_; }
      set {
        recvList_ = value;
      }
    }

    /// <summary>Field number for the "dst_user_id" field.</summary>
    public const int DstUserIdFieldNumber = 4;
    /// <summary>
    /// Zero means "not set", so a target user id of 0 cannot be told apart from an absent one on
    /// the wire.
    /// </summary>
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
      return Equals(other as Friend_ap_response);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Friend_ap_response other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Checks fields in declaration order and stops at the first one that differs. object.Equals
      // covers a null on either side of the nested lists.
      if (Status != other.Status) return false;
      if (!object.Equals(SendList, other.SendList)) return false;
      if (!object.Equals(RecvList, other.RecvList)) return false;
      if (DstUserId != other.DstUserId) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Fields at their defaults are left out of the XOR, so an empty reply hashes to 1 plus any
      // unknown-field hash.
      if (Status != global::GameProto.Game_common_status.Nil) hash ^= Status.GetHashCode();
      if (sendList_ != null) hash ^= SendList.GetHashCode();
      if (recvList_ != null) hash ^= RecvList.GetHashCode();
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
      // Tag 8 is field 1 as a varint, written as the enum's integer value.
      if (Status != global::GameProto.Game_common_status.Nil) {
        output.WriteRawTag(8);
        output.WriteEnum((int) Status);
      }
      if (sendList_ != null) {
        // Tag 18 is field 2, length-delimited (2 << 3 | 2). WriteMessage writes the nested length
        // first.
        output.WriteRawTag(18);
        output.WriteMessage(SendList);
      }
      if (recvList_ != null) {
        // Tag 26 is field 3, length-delimited (3 << 3 | 2).
        output.WriteRawTag(26);
        output.WriteMessage(RecvList);
      }
      if (DstUserId != 0) {
        // Tag 32 is field 4 as a varint (4 << 3 | 0).
        output.WriteRawTag(32);
        output.WriteUInt32(DstUserId);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Mirrors WriteTo one field at a time: one tag byte plus the value size. For example,
      // DstUserId 200 needs a 2-byte varint, so it adds 3.
      int size = 0;
      if (Status != global::GameProto.Game_common_status.Nil) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Status);
      }
      if (sendList_ != null) {
        // ComputeMessageSize includes the nested length prefix, so only the tag byte is added to
        // it.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(SendList);
      }
      if (recvList_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(RecvList);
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
    public void MergeFrom(Friend_ap_response other) {
      // A null source is ignored. Otherwise each field the source has set replaces or merges into
      // this one.
      if (other == null) {
        return;
      }
      if (other.Status != global::GameProto.Game_common_status.Nil) {
        Status = other.Status;
      }
      if (other.sendList_ != null) {
        // The target list is created before merging so that it receives the source's entries as a
        // copy, not as a shared reference.
        if (sendList_ == null) {
          SendList = new global::GameProto.User_id_list();
        }
        SendList.MergeFrom(other.SendList);
      }
      if (other.recvList_ != null) {
        if (recvList_ == null) {
          RecvList = new global::GameProto.User_id_list();
        }
        RecvList.MergeFrom(other.RecvList);
      }
      // A zero DstUserId in the source never clears one set here.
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
            // Tags that match no case are kept with their data, so a newer sender's extra fields
            // are passed through unchanged.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            // The raw integer is cast to the enum, so an undefined status value is kept as is
            // rather than rejected.
            Status = (global::GameProto.Game_common_status) input.ReadEnum();
            break;
          }
          case 18: {
            // If tag 18 repeats, the later bytes merge into the list already read.
            if (sendList_ == null) {
              SendList = new global::GameProto.User_id_list();
            }
            input.ReadMessage(SendList);
            break;
          }
          case 26: {
            // Tag 26 follows the same merge-on-repeat rule for RecvList.
            if (recvList_ == null) {
              RecvList = new global::GameProto.User_id_list();
            }
            input.ReadMessage(RecvList);
            break;
          }
          case 32: {
            DstUserId = input.ReadUInt32();
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
