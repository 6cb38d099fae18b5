/*
 * Holds the result of a plunder check as a protobuf message: a star level and two optional
 * Plunder_rank_data submessages, one for the player's own side and one for the enemy. WriteTo and
 * CalculateSize visit the same fields in the same order and skip fields left at their default (a
 * zero star level or a null submessage), so the size reported matches the bytes written. Parsing
 * goes through MergeFrom(CodedInputStream), which reads tags until the input ends and creates each
 * submessage the first time it appears, then merges into it. Tags the switch does not know are
 * kept in _unknownFields and written back out, so a round trip keeps fields this type does not
 * declare.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Plunder_check_result : pb::IMessage<Plunder_check_result> {
    /// <summary>
    /// Shared parser; its factory builds an empty instance for each parse, which is then filled
    /// through MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<Plunder_check_result> _parser = new pb::MessageParser<Plunder_check_result>(() => new Plunder_check_result());
    /// <summary>
    /// Collects tags not matched in MergeFrom(CodedInputStream). It stays null until such a tag
    /// arrives, and null means there is nothing extra to compare, hash, size or write.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Plunder_check_result> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // The descriptor is picked by position 78 in NetworkReflection's message list, so it depends
      // on the order of messages in that schema.
      get { return global::GameProto.NetworkReflection.Descriptor.MessageTypes[78]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Plunder_check_result() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Plunder_check_result(Plunder_check_result other) : this() {
      starLevel_ = other.starLevel_;
      // Each rank is cloned so that changing the copy's ranks does not affect the source; a null
      // rank stays null.
      myRank_ = other.myRank_ != null ? other.myRank_.Clone() : null;
      enemyRank_ = other.enemyRank_ != null ? other.enemyRank_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Plunder_check_result Clone() {
      return new Plunder_check_result(this);
    }

    /// <summary>Field number for the "star_level" field.</summary>
    public const int StarLevelFieldNumber = 1;
    private uint starLevel_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint StarLevel {
      get { return starLevel_; }
      set {
        starLevel_ = value;
      }
    }

    /// <summary>Field number for the "my_rank" field.</summary>
    public const int MyRankFieldNumber = 2;
    private global::GameProto.Plunder_rank_data myRank_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Plunder_rank_data MyRank {
      get { return myRank_; }
      set {
        myRank_ = value;
      }
    }

    /// <summary>Field number for the "enemy_rank" field.</summary>
    public const int EnemyRankFieldNumber = 3;
    private global::GameProto.Plunder_rank_data enemyRank_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Plunder_rank_data EnemyRank {
      get { return enemyRank_; }
      set {
        enemyRank_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Plunder_check_result);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Plunder_check_result other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (StarLevel != other.StarLevel) return false;
      // object.Equals treats two null ranks as equal and a null rank as different from a set one;
      // otherwise it calls Plunder_rank_data.Equals.
      if (!object.Equals(MyRank, other.MyRank)) return false;
      if (!object.Equals(EnemyRank, other.EnemyRank)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // A zero star level and null ranks are skipped, as in Equals, so equal messages hash alike
      // and an empty message hashes to 1.
      if (StarLevel != 0) hash ^= StarLevel.GetHashCode();
      if (myRank_ != null) hash ^= MyRank.GetHashCode();
      if (enemyRank_ != null) hash ^= EnemyRank.GetHashCode();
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
      // Tag 8 is field 1 with varint wire type (1 << 3 | 0). A zero star level is not written, so
      // a reader sees the field as unset and keeps 0.
      if (StarLevel != 0) {
        output.WriteRawTag(8);
        output.WriteUInt32(StarLevel);
      }
      if (myRank_ != null) {
        // Tag 18 is field 2, length-delimited (2 << 3 | 2); WriteMessage puts the rank's byte
        // length in front of its contents.
        output.WriteRawTag(18);
        output.WriteMessage(MyRank);
      }
      if (enemyRank_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(EnemyRank);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (StarLevel != 0) {
        // The leading 1 is the tag byte, since tags 8, 18 and 26 each fit in one varint byte. A
        // star level of 300 needs 2 varint bytes, so this adds 3.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(StarLevel);
      }
      if (myRank_ != null) {
        // ComputeMessageSize counts both the length prefix and the rank's own size, so this stays
        // in step with WriteMessage.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(MyRank);
      }
      if (enemyRank_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(EnemyRank);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Plunder_check_result other) {
      // Merging null does nothing; it is not an error.
      if (other == null) {
        return;
      }
      // A zero in other means unset, so it never overwrites a star level already set here.
      if (other.StarLevel != 0) {
        StarLevel = other.StarLevel;
      }
      if (other.myRank_ != null) {
        // An existing rank is merged field by field rather than replaced, so fields set only on
        // this side are kept.
        if (myRank_ == null) {
          MyRank = new global::GameProto.Plunder_rank_data();
        }
        MyRank.MergeFrom(other.MyRank);
      }
      if (other.enemyRank_ != null) {
        if (enemyRank_ == null) {
          EnemyRank = new global::GameProto.Plunder_rank_data();
        }
        EnemyRank.MergeFrom(other.EnemyRank);
      }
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
            // If field 1 appears twice, the later value overwrites the earlier, so the last one on
            // the wire wins.
            StarLevel = input.ReadUInt32();
            break;
          }
          case 18: {
            // A repeated field 2 merges into the rank read earlier rather than replacing it, as
            // protobuf requires for message fields.
            if (myRank_ == null) {
              MyRank = new global::GameProto.Plunder_rank_data();
            }
            input.ReadMessage(MyRank);
            break;
          }
          case 26: {
            if (enemyRank_ == null) {
              EnemyRank = new global::GameProto.Plunder_rank_data();
            }
            input.ReadMessage(EnemyRank);
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
