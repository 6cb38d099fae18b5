/*
 * Rank_response is a protobuf message that pairs a Game_common_status with a Rank_Data payload,
 * the caller's own Rank_Info, and a signed MyRank. Status uses Nil as its unset value, and the two
 * sub-messages are null until they are set, merged or read. Copying, merging and parsing all
 * allocate a sub-message before filling it, and equality and hashing reach into the nested
 * messages. WriteTo and CalculateSize must cover the same fields in the same order for the byte
 * count to match.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Rank_response : pb::IMessage<Rank_response> {
    /// <summary>
    /// Every parse starts from a fresh instance built by this factory, then fills it through
    /// MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<Rank_response> _parser = new pb::MessageParser<Rank_response>(() => new Rank_response());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Rank_response> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // The descriptor is taken by position from the shared NetworkReflection list, so this index
      // has to match that list's order.
      get { return global::GameProto.NetworkReflection.Descriptor.MessageTypes[95]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Rank_response() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Rank_response(Rank_response other) : this() {
      status_ = other.status_;
      // Both sub-messages are deep-cloned when present and left null when not, so the clone shares
      // no mutable state with the source.
      data_ = other.data_ != null ? other.data_.Clone() : null;
      myInfo_ = other.myInfo_ != null ? other.myInfo_.Clone() : null;
      myRank_ = other.myRank_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Rank_response Clone() {
      return new Rank_response(this);
    }

    /// <summary>Field number for the "status" field.</summary>
    public const int StatusFieldNumber = 1;
    /// <summary>
    /// Nil is the unset value for Status. A Nil Status is never serialized, hashed or merged over
    /// another value.
    /// </summary>
    private global::GameProto.Game_common_status status_ = global::GameProto.Game_common_status.Nil;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Game_common_status Status {
      get { return status_; }
      set {
        status_ = value;
      }
    }

    /// <summary>Field number for the "data" field.</summary>
    public const int DataFieldNumber = 2;
    private global::GameProto.Rank_Data data_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Rank_Data Data {
      get { return data_; }
      set {
        data_ = value;
      }
    }

    /// <summary>Field number for the "my_info" field.</summary>
    public const int MyInfoFieldNumber = 3;
    /// <summary>
    /// Null until it is assigned, merged or parsed. Code reading MyInfo must allow for null on a
    /// response that came without field 3.
    /// </summary>
    private global::GameProto.Rank_Info myInfo_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Rank_Info MyInfo {
      get { return myInfo_; }
      set {
        myInfo_ = value;
      }
    }

    /// <summary>Field number for the "my_rank" field.</summary>
    public const int MyRankFieldNumber = 4;
    /// <summary>
    /// Signed, unlike the uint fields in Rank_Info. A negative value is still written as a plain
    /// int32 varint, sign-extended to 10 bytes rather than zigzag-encoded.
    /// </summary>
    private int myRank_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int MyRank {
      get { return myRank_; }
      set {
        myRank_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Rank_response);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Rank_response other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Status != other.Status) return false;
      // The object.Equals calls compare the nested messages deeply, and they count two nulls as
      // equal.
      if (!object.Equals(Data, other.Data)) return false;
      if (!object.Equals(MyInfo, other.MyInfo)) return false;
      if (MyRank != other.MyRank) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Each non-default field XORs its hash into a seed of 1, which keeps the hash in line with
      // Equals.
      if (Status != global::GameProto.Game_common_status.Nil) hash ^= Status.GetHashCode();
      if (data_ != null) hash ^= Data.GetHashCode();
      if (myInfo_ != null) hash ^= MyInfo.GetHashCode();
      if (MyRank != 0) hash ^= MyRank.GetHashCode();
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
      if (data_ != null) {
        // Tag 18 is field 2, length-delimited (2<<3|2), and tag 26 below is field 3 (3<<3|2). Each
        // sub-message is written with a length prefix.
        output.WriteRawTag(18);
        output.WriteMessage(Data);
      }
      if (myInfo_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(MyInfo);
      }
      if (MyRank != 0) {
        // Tag 32 is field 4, varint (4<<3|0). For example, MyRank -1 costs 1 + 10 = 11 bytes,
        // while MyRank 5 costs 2.
        output.WriteRawTag(32);
        output.WriteInt32(MyRank);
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
      if (data_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Data);
      }
      if (myInfo_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(MyInfo);
      }
      if (MyRank != 0) {
        // ComputeInt32Size returns 10 for a negative value, matching the sign-extended form that
        // WriteInt32 emits.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MyRank);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Rank_response other) {
      if (other == null) {
        return;
      }
      // Only non-default source values are copied over, so a source with Status Nil or MyRank 0
      // leaves those fields alone.
      if (other.Status != global::GameProto.Game_common_status.Nil) {
        Status = other.Status;
      }
      if (other.data_ != null) {
        // The target sub-message is created when it is absent and then merged into, so nested
        // fields combine instead of the whole object being replaced.
        if (data_ == null) {
          Data = new global::GameProto.Rank_Data();
        }
        Data.MergeFrom(other.Data);
      }
      if (other.myInfo_ != null) {
        if (myInfo_ == null) {
          MyInfo = new global::GameProto.Rank_Info();
        }
        MyInfo.MergeFrom(other.MyInfo);
      }
      if (other.MyRank != 0) {
        MyRank = other.MyRank;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Loops until ReadTag returns 0 at the end of the input. A repeated tag 18 or 26 merges into
      // the sub-message already read.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unmatched tags are kept rather than thrown away, and WriteTo emits them again after
            // the known fields.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            // The int from ReadEnum is cast without a range check, so an unnamed status number
            // survives the round trip.
            Status = (global::GameProto.Game_common_status) input.ReadEnum();
            break;
          }
          case 18: {
            if (data_ == null) {
              Data = new global::GameProto.Rank_Data();
            }
            input.ReadMessage(Data);
            break;
          }
          case 26: {
            if (myInfo_ == null) {
              MyInfo = new global::GameProto.Rank_Info();
            }
            input.ReadMessage(MyInfo);
            break;
          }
          case 32: {
            // ReadInt32 reads the 10-byte sign-extended form back as the same negative number.
            MyRank = input.ReadInt32();
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
