/*
 * Groups an alliance's applications, black-tech list and member list as three optional nested
 * messages, fields 1 to 3. Each field is null until it is set, merged or read, and null fields are
 * skipped when writing, sizing and hashing. Cloning deep-copies whichever fields are present.
 * Merging recurses into them, creating empty instances on this side as needed. BlackTech's merge
 * appends list entries, so repeated merges or repeated occurrences on the wire grow that list
 * instead of replacing it.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Alliance_data : pb::IMessage<Alliance_data> {
    /// <summary>
    /// Shared parser whose factory returns a new instance with all three fields null.
    /// </summary>
    private static readonly pb::MessageParser<Alliance_data> _parser = new pb::MessageParser<Alliance_data>(() => new Alliance_data());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Alliance_data> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Finds this type by its index in the GameDataReflection descriptor's message list.
      get { return global::GameProto.GameDataReflection.Descriptor.MessageTypes[23]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Alliance_data() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Alliance_data(Alliance_data other) : this() {
      // Each present field is cloned, so changing a nested message in the copy never affects the
      // original. Null fields stay null.
      applyList_ = other.applyList_ != null ? other.applyList_.Clone() : null;
      blackTech_ = other.blackTech_ != null ? other.blackTech_.Clone() : null;
      memberList_ = other.memberList_ != null ? other.memberList_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Alliance_data Clone() {
      return new Alliance_data(this);
    }

    /// <summary>Field number for the "apply_list" field.</summary>
    public const int ApplyListFieldNumber = 1;
    /// <summary>
    /// Null means no apply list was sent. The other two fields below follow the same rule.
    /// </summary>
    private global::GameProto.Apply_list applyList_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Apply_list ApplyList {
      get { return applyList_; }
      set {
        applyList_ = value;
      }
    }

    /// <summary>Field number for the "black_tech" field.</summary>
    public const int BlackTechFieldNumber = 2;
    private global::GameProto.Alliance_black_tech blackTech_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Alliance_black_tech BlackTech {
      get { return blackTech_; }
      set {
        blackTech_ = value;
      }
    }

    /// <summary>Field number for the "member_list" field.</summary>
    public const int MemberListFieldNumber = 3;
    private global::GameProto.Alliance_member_list memberList_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Alliance_member_list MemberList {
      get { return memberList_; }
      set {
        memberList_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Alliance_data);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Alliance_data other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Each comparison treats null-versus-null as equal and otherwise uses the nested type's
      // value equality.
      if (!object.Equals(ApplyList, other.ApplyList)) return false;
      if (!object.Equals(BlackTech, other.BlackTech)) return false;
      if (!object.Equals(MemberList, other.MemberList)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Only present fields are hashed, so a message with all three fields null and no unknown
      // fields hashes to 1.
      if (applyList_ != null) hash ^= ApplyList.GetHashCode();
      if (blackTech_ != null) hash ^= BlackTech.GetHashCode();
      if (memberList_ != null) hash ^= MemberList.GetHashCode();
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
      if (applyList_ != null) {
        // Tags 10, 18 and 26 are fields 1, 2 and 3 with length-delimited type ((n << 3) | 2). Each
        // nested message is written with its size in front.
        output.WriteRawTag(10);
        output.WriteMessage(ApplyList);
      }
      if (blackTech_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(BlackTech);
      }
      if (memberList_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(MemberList);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (applyList_ != null) {
        // The 1 is the single tag byte. ComputeMessageSize includes both the nested message's
        // bytes and its length prefix.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ApplyList);
      }
      if (blackTech_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(BlackTech);
      }
      if (memberList_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(MemberList);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      // Must match WriteTo byte for byte, since the length prefix written for this message by its
      // parent depends on it.
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Alliance_data other) {
      if (other == null) {
        return;
      }
      // A present field in other is merged into this side's instance, which is created empty first
      // if missing, and is never swapped in by reference.
      if (other.applyList_ != null) {
        if (applyList_ == null) {
          ApplyList = new global::GameProto.Apply_list();
        }
        ApplyList.MergeFrom(other.ApplyList);
      }
      if (other.blackTech_ != null) {
        if (blackTech_ == null) {
          // Merging into BlackTech appends other's entries, so merging the same data twice doubles
          // the list.
          BlackTech = new global::GameProto.Alliance_black_tech();
        }
        BlackTech.MergeFrom(other.BlackTech);
      }
      if (other.memberList_ != null) {
        if (memberList_ == null) {
          MemberList = new global::GameProto.Alliance_member_list();
        }
        MemberList.MergeFrom(other.MemberList);
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Loops until ReadTag returns 0 at the end of input. Unknown tags fall to the default branch
      // and are kept.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            // A second occurrence of field 1 merges into the existing ApplyList instead of
            // replacing it.
            if (applyList_ == null) {
              ApplyList = new global::GameProto.Apply_list();
            }
            input.ReadMessage(ApplyList);
            break;
          }
          case 18: {
            // A repeated field 2 on the wire appends its entries to the same BlackTech list.
            if (blackTech_ == null) {
              BlackTech = new global::GameProto.Alliance_black_tech();
            }
            input.ReadMessage(BlackTech);
            break;
          }
          case 26: {
            // A repeated field 3 merges into the existing MemberList in the same way as the fields
            // above.
            if (memberList_ == null) {
              MemberList = new global::GameProto.Alliance_member_list();
            }
            input.ReadMessage(MemberList);
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
