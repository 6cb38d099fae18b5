/*
 * Holds one alliance member's record, a uint user id plus an optional nested Donate_data_list, and
 * converts it to and from the protobuf binary form. Its descriptor comes from GameDataReflection
 * rather than NetworkReflection. WriteTo, CalculateSize and MergeFrom skip a zero id and a null
 * list, so both read back as absent. The nested list is combined by merging, not by replacement,
 * whether the data comes from another instance or from a stream.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Alliance_member_data : pb::IMessage<Alliance_member_data> {
    /// <summary>
    /// Shared parser that fills a new empty instance through MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<Alliance_member_data> _parser = new pb::MessageParser<Alliance_member_data>(() => new Alliance_member_data());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Alliance_member_data> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index into GameDataReflection's descriptor list; it must match this message's position
      // there.
      get { return global::GameProto.GameDataReflection.Descriptor.MessageTypes[19]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Alliance_member_data() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Alliance_member_data(Alliance_member_data other) : this() {
      userId_ = other.userId_;
      // A clone of the nested list is taken when one exists, so the copy and the original do not
      // share it; null is kept as null.
      donateList_ = other.donateList_ != null ? other.donateList_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Alliance_member_data Clone() {
      return new Alliance_member_data(this);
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

    /// <summary>Field number for the "donate_list" field.</summary>
    public const int DonateListFieldNumber = 2;
    /// <summary>
    /// Null means no donation data; an empty Donate_data_list still gets written as tag 18 with
    /// length 0.
    /// </summary>
    private global::GameProto.Donate_data_list donateList_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Donate_data_list DonateList {
      get { return donateList_; }
      set {
        donateList_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Alliance_member_data);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Alliance_member_data other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (UserId != other.UserId) return false;
      // object.Equals copes with null on either side: two nulls are equal, while null against an
      // empty list is not.
      if (!object.Equals(DonateList, other.DonateList)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (UserId != 0) hash ^= UserId.GetHashCode();
      // The list's hash is added only when it is present, so a member with id 0 and no list hashes
      // to 1.
      if (donateList_ != null) hash ^= DonateList.GetHashCode();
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
        // Tag 8 is field 1 as a varint, (1 << 3) | 0.
        output.WriteUInt32(UserId);
      }
      if (donateList_ != null) {
        // Tag 18 is field 2, length-delimited, (2 << 3) | 2; WriteMessage puts the body size
        // before the body.
        output.WriteRawTag(18);
        output.WriteMessage(DonateList);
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
      if (donateList_ != null) {
        // Tag byte plus the length prefix plus the body; a 10-byte list body costs 1 + 1 + 10 =
        // 12.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(DonateList);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Alliance_member_data other) {
      if (other == null) {
        return;
      }
      // A zero id in other never overwrites an id that is already set.
      if (other.UserId != 0) {
        UserId = other.UserId;
      }
      if (other.donateList_ != null) {
        // The nested list is created only when other has one, so merging from a member without a
        // list leaves this one null.
        if (donateList_ == null) {
          DonateList = new global::GameProto.Donate_data_list();
        }
        // The nested lists are combined by their own MergeFrom, so data already present here is
        // merged with the incoming data rather than dropped.
        DonateList.MergeFrom(other.DonateList);
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags are kept whole so that a later WriteTo sends them on.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            UserId = input.ReadUInt32();
            break;
          }
          case 18: {
            // A repeated field-2 record merges into the list already read, matching how
            // MergeFrom(Alliance_member_data) behaves.
            if (donateList_ == null) {
              DonateList = new global::GameProto.Donate_data_list();
            }
            input.ReadMessage(DonateList);
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
