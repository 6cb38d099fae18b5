/*
 * Rank_Info is a protobuf message that carries a user id, a nested Player_data, three allnc values
 * and a score. It follows proto3 rules, so a zero number, an empty string or a null sub-message
 * counts as unset and is never written. WriteTo and CalculateSize walk the same fields in
 * field-number order and must agree exactly, because a caller sizes a buffer with one and then
 * fills it with the other. MergeFrom(CodedInputStream) is the parse path that Parser drives.
 * Rank_response embeds this type as MyInfo and calls into these methods for its own size, merge
 * and equality.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Rank_Info : pb::IMessage<Rank_Info> {
    /// <summary>
    /// Shared across all threads; its factory gives each parse a fresh empty Rank_Info, which
    /// MergeFrom(CodedInputStream) then fills.
    /// </summary>
    private static readonly pb::MessageParser<Rank_Info> _parser = new pb::MessageParser<Rank_Info>(() => new Rank_Info());
    /// <summary>
    /// Holds fields read from the wire whose tags this class has no case for. It stays null until
    /// one arrives, which is why the methods below test it for null before using it.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Rank_Info> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // The descriptor is looked up by position in the shared NetworkReflection list, so this
      // index must point at the entry that describes this message.
      get { return global::GameProto.NetworkReflection.Descriptor.MessageTypes[93]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Rank_Info() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Rank_Info(Rank_Info other) : this() {
      // Scalars and the string are copied as is, which is enough because strings are immutable.
      // The sub-message below is cloned so the copy can be changed without touching the source.
      userId_ = other.userId_;
      playerData_ = other.playerData_ != null ? other.playerData_.Clone() : null;
      allncIcon_ = other.allncIcon_;
      allncName_ = other.allncName_;
      allncId_ = other.allncId_;
      score_ = other.score_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Rank_Info Clone() {
      return new Rank_Info(this);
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

    /// <summary>Field number for the "player_data" field.</summary>
    public const int PlayerDataFieldNumber = 2;
    private global::GameProto.Player_data playerData_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Player_data PlayerData {
      get { return playerData_; }
      set {
        playerData_ = value;
      }
    }

    /// <summary>Field number for the "allnc_icon" field.</summary>
    public const int AllncIconFieldNumber = 3;
    private uint allncIcon_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint AllncIcon {
      get { return allncIcon_; }
      set {
        allncIcon_ = value;
      }
    }

    /// <summary>Field number for the "allnc_name" field.</summary>
    public const int AllncNameFieldNumber = 4;
    /// <summary>
    /// Starts as the empty string, and the setter refuses null, so the Length checks in WriteTo,
    /// CalculateSize, GetHashCode and MergeFrom never see a null.
    /// </summary>
    private string allncName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string AllncName {
      get { return allncName_; }
      set {
        // Assigning null throws ArgumentNullException rather than storing it; to clear the field,
        // assign "".
        allncName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "allnc_id" field.</summary>
    public const int AllncIdFieldNumber = 5;
    private uint allncId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint AllncId {
      get { return allncId_; }
      set {
        allncId_ = value;
      }
    }

    /// <summary>Field number for the "score" field.</summary>
    public const int ScoreFieldNumber = 6;
    private uint score_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Score {
      get { return score_; }
      set {
        score_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // Returns false for null or any other type, because the cast gives null and the typed
      // overload then rejects it.
      return Equals(other as Rank_Info);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Rank_Info other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (UserId != other.UserId) return false;
      // object.Equals treats two null sub-messages as equal and otherwise uses Player_data's own
      // Equals, so the comparison is deep.
      if (!object.Equals(PlayerData, other.PlayerData)) return false;
      if (AllncIcon != other.AllncIcon) return false;
      // String != compares by ordinal value, so names that differ only in case count as different.
      if (AllncName != other.AllncName) return false;
      if (AllncId != other.AllncId) return false;
      if (Score != other.Score) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // XORs in the hash of each non-default field, so two messages that Equals calls equal always
      // hash the same. An all-default message hashes to 1.
      int hash = 1;
      if (UserId != 0) hash ^= UserId.GetHashCode();
      if (playerData_ != null) hash ^= PlayerData.GetHashCode();
      if (AllncIcon != 0) hash ^= AllncIcon.GetHashCode();
      if (AllncName.Length != 0) hash ^= AllncName.GetHashCode();
      if (AllncId != 0) hash ^= AllncId.GetHashCode();
      if (Score != 0) hash ^= Score.GetHashCode();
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
      // The wire tag is (field number << 3) | wire type. Field 1 as a varint gives 1<<3|0 = 8.
      // Zero is skipped, so a reader sees UserId 0 whether it was set to 0 or never set.
      if (UserId != 0) {
        output.WriteRawTag(8);
        output.WriteUInt32(UserId);
      }
      if (playerData_ != null) {
        // 18 is 2<<3|2: field 2, length-delimited. WriteMessage puts the sub-message's length
        // first and then its bytes.
        output.WriteRawTag(18);
        output.WriteMessage(PlayerData);
      }
      if (AllncIcon != 0) {
        output.WriteRawTag(24);
        output.WriteUInt32(AllncIcon);
      }
      if (AllncName.Length != 0) {
        // 34 is 4<<3|2: field 4, written as a UTF-8 length-delimited string.
        output.WriteRawTag(34);
        output.WriteString(AllncName);
      }
      if (AllncId != 0) {
        // 40 is 5<<3|0 and 48 below is 6<<3|0, both varints.
        output.WriteRawTag(40);
        output.WriteUInt32(AllncId);
      }
      if (Score != 0) {
        output.WriteRawTag(48);
        output.WriteUInt32(Score);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (UserId != 0) {
        // Every tag here fits in one byte, hence the 1. For example, UserId 300 needs a 2-byte
        // varint, so this field adds 3 bytes.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(UserId);
      }
      if (playerData_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(PlayerData);
      }
      if (AllncIcon != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(AllncIcon);
      }
      if (AllncName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(AllncName);
      }
      if (AllncId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(AllncId);
      }
      if (Score != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Score);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Rank_Info other) {
      // A null source is a no-op rather than an error.
      if (other == null) {
        return;
      }
      // Only non-default source values overwrite, so merging a message whose Score is 0 leaves
      // this Score as it is.
      if (other.UserId != 0) {
        UserId = other.UserId;
      }
      if (other.playerData_ != null) {
        // An absent sub-message is created first and then merged into, so a field set on both
        // sides combines field by field instead of being replaced.
        if (playerData_ == null) {
          PlayerData = new global::GameProto.Player_data();
        }
        PlayerData.MergeFrom(other.PlayerData);
      }
      if (other.AllncIcon != 0) {
        AllncIcon = other.AllncIcon;
      }
      if (other.AllncName.Length != 0) {
        AllncName = other.AllncName;
      }
      if (other.AllncId != 0) {
        AllncId = other.AllncId;
      }
      if (other.Score != 0) {
        Score = other.Score;
      }
      // Unknown fields from the source are added to this message's own, and they are written out
      // again by WriteTo.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop. A scalar tag seen twice
      // keeps the last value.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // An unrecognised tag has its value read and stored instead of being dropped, so
            // parsing and writing again keeps data from newer senders.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            UserId = input.ReadUInt32();
            break;
          }
          case 18: {
            // A second field-2 record on the wire merges into the existing PlayerData instead of
            // replacing it, the same as MergeFrom(Rank_info).
            if (playerData_ == null) {
              PlayerData = new global::GameProto.Player_data();
            }
            input.ReadMessage(PlayerData);
            break;
          }
          case 24: {
            AllncIcon = input.ReadUInt32();
            break;
          }
          case 34: {
            AllncName = input.ReadString();
            break;
          }
          case 40: {
            AllncId = input.ReadUInt32();
            break;
          }
          case 48: {
            Score = input.ReadUInt32();
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
