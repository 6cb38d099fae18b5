/*
 * Holds a group record: an unsigned GroupId, a GroupName string that is never null, and a repeated
 * list of nested Category_data entries, encoded as protobuf fields 1, 2 and 3. Zero ids and empty
 * names are left out of the output. The list is always handed to its codec, which writes nothing
 * for an empty list. The list field is readonly and reached only through CateList, so callers can
 * change its contents but cannot swap it out. Both MergeFrom paths append to the list rather than
 * replace it.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Group_data : pb::IMessage<Group_data> {
    private static readonly pb::MessageParser<Group_data> _parser = new pb::MessageParser<Group_data>(() => new Group_data());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Group_data> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // The descriptor comes from the Network schema's message list by position.
      get { return global::GameProto.NetworkReflection.Descriptor.MessageTypes[126]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Group_data() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Group_data(Group_data other) : this() {
      groupId_ = other.groupId_;
      groupName_ = other.groupName_;
      // The list is cloned, so the copy has its own RepeatedField and adding to one does not
      // affect the other.
      cateList_ = other.cateList_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Group_data Clone() {
      return new Group_data(this);
    }

    /// <summary>Field number for the "group_id" field.</summary>
    public const int GroupIdFieldNumber = 1;
    private uint groupId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint GroupId {
      get { return groupId_; }
      set {
        groupId_ = value;
      }
    }

    /// <summary>Field number for the "group_name" field.</summary>
    public const int GroupNameFieldNumber = 2;
    private string groupName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string GroupName {
      get { return groupName_; }
      set {
        // Null is rejected with an exception, which keeps GroupName non-null; the empty string is
        // the unset state.
        groupName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "cate_list" field.</summary>
    public const int CateListFieldNumber = 3;
    /// <summary>
    /// Codec for list entries. Tag 26 is field 3 with length-delimited wire type 2, and each
    /// element is parsed by Category_data.Parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::GameProto.Category_data> _repeated_cateList_codec
        = pb::FieldCodec.ForMessage(26, global::GameProto.Category_data.Parser);
    private readonly pbc::RepeatedField<global::GameProto.Category_data> cateList_ = new pbc::RepeatedField<global::GameProto.Category_data>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::GameProto.Category_data> CateList {
      get { return cateList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Group_data);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Group_data other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (GroupId != other.GroupId) return false;
      if (GroupName != other.GroupName) return false;
      // Lists are compared element by element in order, so the same categories in a different
      // order are unequal.
      if(!cateList_.Equals(other.cateList_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (GroupId != 0) hash ^= GroupId.GetHashCode();
      if (GroupName.Length != 0) hash ^= GroupName.GetHashCode();
      // The list hash is always mixed in, even when the list is empty.
      hash ^= cateList_.GetHashCode();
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
      if (GroupId != 0) {
        output.WriteRawTag(8);
        output.WriteUInt32(GroupId);
      }
      // Tag 18 is field 2, length-delimited; an empty name is not sent.
      if (GroupName.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(GroupName);
      }
      // Each category is written as its own tagged, length-prefixed entry.
      cateList_.WriteTo(output, _repeated_cateList_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (GroupId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(GroupId);
      }
      if (GroupName.Length != 0) {
        // The size is the tag byte plus the length prefix plus the UTF-8 bytes. For example, "abc"
        // costs 1 + 1 + 3 = 5.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(GroupName);
      }
      size += cateList_.CalculateSize(_repeated_cateList_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Group_data other) {
      if (other == null) {
        return;
      }
      if (other.GroupId != 0) {
        GroupId = other.GroupId;
      }
      if (other.GroupName.Length != 0) {
        GroupName = other.GroupName;
      }
      // Categories from other are appended after the existing ones, not matched by id, so merging
      // the same source twice duplicates them.
      cateList_.Add(other.cateList_);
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
            GroupId = input.ReadUInt32();
            break;
          }
          case 18: {
            GroupName = input.ReadString();
            break;
          }
          case 26: {
            // Each occurrence of tag 26 appends entries, so the list builds up in wire order.
            cateList_.AddEntriesFrom(input, _repeated_cateList_codec);
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
