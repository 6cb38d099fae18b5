/*
 * Carries the reply to a raid as a protocol buffers message: a target user id, an event state, an
 * optional check result, the defending monsters, grid entries, optional rank, player and alliance
 * tech data, and a level. Sub-messages are nullable references that are created on demand while
 * parsing or merging. The two lists are readonly and are only filled in place. Parsing goes
 * through the static Parser into MergeFrom(CodedInputStream), and writing runs CalculateSize and
 * WriteTo, which must agree byte for byte. Unrecognised tags are collected in _unknownFields and
 * emitted again on write.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;

namespace GameProto {

    /// <summary>
    /// Reply to a raid request. A field equal to its default is never written and reads back as
    /// that default, so a receiver cannot tell "absent" from "default". The defaults are 0,
    /// PlunderWarStateFailed, a null sub-message or an empty list.
    /// </summary>
    public sealed class Plunder_response : pb::IMessage<Plunder_response> {
        /// <summary>
        /// Null until an unrecognised tag arrives; copied, compared, hashed, sized and written
        /// along with the known fields.
        /// </summary>
        private pb::UnknownFieldSet _unknownFields;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<Plunder_response> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::Reflection.MessageDescriptor Descriptor {
          // Index into the shared descriptor's message list; it must line up with that
          // descriptor's declaration order.
          get { return global::GameProto.NetworkReflection.Descriptor.MessageTypes[75]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        pb::Reflection.MessageDescriptor pb::IMessage.Descriptor {
          get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public Plunder_response() {
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public Plunder_response(Plunder_response other) : this() {
          // Copy constructor: a sub-message is cloned only when present, so a null field stays
          // null rather than becoming an empty message, and each list is cloned so the copy owns
          // its own list.
          destUserId_ = other.destUserId_;
          state_ = other.state_;
          ResultData = other.resultData_ != null ? other.ResultData.Clone() : null;
          defenseArmy_ = other.defenseArmy_.Clone();
          grid_ = other.grid_.Clone();
          RankData = other.rankData_ != null ? other.RankData.Clone() : null;
          PlayerData = other.playerData_ != null ? other.PlayerData.Clone() : null;
          level_ = other.level_;
          AllncTech = other.allncTech_ != null ? other.AllncTech.Clone() : null;
          _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public Plunder_response Clone() {
          return new Plunder_response(this);
        }

        /// <summary>Field number for the "dest_userId" field.</summary>
        public const int DestUserIdFieldNumber = 1;
        private uint destUserId_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public uint DestUserId {
          get { return destUserId_; }
          set {
            destUserId_ = value;
          }
        }

        /// <summary>Field number for the "state" field.</summary>
        public const int StateFieldNumber = 2;
        /// <summary>
        /// PlunderWarStateFailed serves as the default in hashing, writing and merging below. A reply
        /// in that state sends no state field at all, and merging it never overwrites a different
        /// state.
        /// </summary>
        private global::GameProto.Plunder_event_state state_ = global::GameProto.Plunder_event_state.PlunderWarStateFailed;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::GameProto.Plunder_event_state State {
          get { return state_; }
          set {
            state_ = value;
          }
        }

        /// <summary>Field number for the "resultData" field.</summary>
        public const int ResultDataFieldNumber = 3;
        /// <summary>
        /// Null means no check result is carried; setting it to null drops the field from the next
        /// write.
        /// </summary>
        private global::GameProto.Plunder_check_result resultData_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::GameProto.Plunder_check_result ResultData {
          get { return resultData_; }
          set {
            resultData_ = value;
          }
        }

        /// <summary>Field number for the "defenseArmy" field.</summary>
        public const int DefenseArmyFieldNumber = 4;
        /// <summary>
        /// Tag 34 is field 4 with wire type 2, so each monster is written as a separate tagged,
        /// length-prefixed entry.
        /// </summary>
        private static readonly pb::FieldCodec<global::GameProto.Monster_data> _repeated_defenseArmy_codec
            = pb::FieldCodec.ForMessage(34, global::GameProto.Monster_data.Parser);
        private readonly pbc::RepeatedField<global::GameProto.Monster_data> defenseArmy_ = new pbc::RepeatedField<global::GameProto.Monster_data>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::RepeatedField<global::GameProto.Monster_data> DefenseArmy {
          get { return defenseArmy_; }
        }

        /// <summary>Field number for the "grid" field.</summary>
        public const int GridFieldNumber = 5;
        /// <summary>
        /// Tag 42 is field 5, length-delimited; grid entries are written one per tag, like the
        /// defence list.
        /// </summary>
        private static readonly pb::FieldCodec<global::GameProto.Grid_data> _repeated_grid_codec
            = pb::FieldCodec.ForMessage(42, global::GameProto.Grid_data.Parser);
        private readonly pbc::RepeatedField<global::GameProto.Grid_data> grid_ = new pbc::RepeatedField<global::GameProto.Grid_data>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::RepeatedField<global::GameProto.Grid_data> Grid {
          get { return grid_; }
        }

        /// <summary>Field number for the "rankData" field.</summary>
        public const int RankDataFieldNumber = 6;
        private global::GameProto.Plunder_rank_data rankData_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::GameProto.Plunder_rank_data RankData {
          get { return rankData_; }
          set {
            rankData_ = value;
          }
        }

        /// <summary>Field number for the "playerData" field.</summary>
        public const int PlayerDataFieldNumber = 7;
        private global::GameProto.Player_data playerData_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::GameProto.Player_data PlayerData {
          get { return playerData_; }
          set {
            playerData_ = value;
          }
        }

        /// <summary>Field number for the "level" field.</summary>
        public const int LevelFieldNumber = 8;
        /// <summary>
        /// Zero counts as absent: it is not written or hashed, and MergeFrom never copies it over
        /// another value.
        /// </summary>
        private uint level_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public uint Level {
          get { return level_; }
          set {
            level_ = value;
          }
        }

        /// <summary>Field number for the "allncTech" field.</summary>
        public const int AllncTechFieldNumber = 9;
        private global::GameProto.Alliance_black_tech allncTech_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::GameProto.Alliance_black_tech AllncTech {
          get { return allncTech_; }
          set {
            allncTech_ = value;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override bool Equals(object other) {
          // Arguments that are not a Plunder_response become null through the as cast and compare
          // unequal.
          return Equals(other as Plunder_response);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool Equals(Plunder_response other) {
          if (ReferenceEquals(other, null)) {
            return false;
          }
          if (ReferenceEquals(other, this)) {
            return true;
          }
          if (DestUserId != other.DestUserId) return false;
          if (State != other.State) return false;
          // object.Equals treats two nulls as equal, but a null sub-message and an empty one are
          // unequal, and on the wire the empty one still costs a tag and a zero length byte.
          if (!object.Equals(ResultData, other.ResultData)) return false;
          // Lists compare by count and then element by element in order.
          if(!defenseArmy_.Equals(other.defenseArmy_)) return false;
          if(!grid_.Equals(other.grid_)) return false;
          if (!object.Equals(RankData, other.RankData)) return false;
          if (!object.Equals(PlayerData, other.PlayerData)) return false;
          if (Level != other.Level) return false;
          if (!object.Equals(AllncTech, other.AllncTech)) return false;
          // Unknown fields are part of equality, so otherwise identical replies with different
          // unrecognised data differ.
          return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override int GetHashCode() {
          // XOR of the hashes of the fields that WriteTo would send, starting from 1; default
          // scalars and null sub-messages are left out so equal messages hash alike.
          int hash = 1;
          if (DestUserId != 0) hash ^= DestUserId.GetHashCode();
          if (State != global::GameProto.Plunder_event_state.PlunderWarStateFailed) hash ^= State.GetHashCode();
          if (resultData_ != null) hash ^= ResultData.GetHashCode();
          hash ^= defenseArmy_.GetHashCode();
          hash ^= grid_.GetHashCode();
          if (rankData_ != null) hash ^= RankData.GetHashCode();
          if (playerData_ != null) hash ^= PlayerData.GetHashCode();
          if (Level != 0) hash ^= Level.GetHashCode();
          if (allncTech_ != null) hash ^= AllncTech.GetHashCode();
          if (_unknownFields != null) {
            hash ^= _unknownFields.GetHashCode();
          }
          return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override string ToString() {
          // Diagnostic JSON text for logging, not for parsing back.
          return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
          if (DestUserId != 0) {
            output.WriteRawTag(8);
            output.WriteUInt32(DestUserId);
          }
          // The enum is written as its integer value under tag 16 (field 2, varint).
          if (State != global::GameProto.Plunder_event_state.PlunderWarStateFailed) {
            output.WriteRawTag(16);
            output.WriteEnum((int) State);
          }
          // A present sub-message goes out under tag 26 (field 3, wire type 2), followed by its
          // length and its bytes, even when it is empty.
          if (resultData_ != null) {
            output.WriteRawTag(26);
            output.WriteMessage(ResultData);
          }
          // An empty list writes nothing.
          defenseArmy_.WriteTo(output, _repeated_defenseArmy_codec);
          grid_.WriteTo(output, _repeated_grid_codec);
          if (rankData_ != null) {
            output.WriteRawTag(50);
            output.WriteMessage(RankData);
          }
          if (playerData_ != null) {
            // Tag 58 is field 7 and tag 74 below is field 9, both length-delimited.
            output.WriteRawTag(58);
            output.WriteMessage(PlayerData);
          }
          if (Level != 0) {
            output.WriteRawTag(64);
            output.WriteUInt32(Level);
          }
          if (allncTech_ != null) {
            output.WriteRawTag(74);
            output.WriteMessage(AllncTech);
          }
          if (_unknownFields != null) {
            _unknownFields.WriteTo(output);
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
          // Has to match WriteTo field by field, because the runtime relies on it for buffer sizes
          // and for the length prefix of this message when it is nested.
          int size = 0;
          if (DestUserId != 0) {
            size += 1 + pb::CodedOutputStream.ComputeUInt32Size(DestUserId);
          }
          if (State != global::GameProto.Plunder_event_state.PlunderWarStateFailed) {
            size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) State);
          }
          if (resultData_ != null) {
            // One tag byte plus the nested size, where ComputeMessageSize already includes the
            // length prefix: a 200-byte result costs 1 + 2 + 200 = 203.
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(ResultData);
          }
          size += defenseArmy_.CalculateSize(_repeated_defenseArmy_codec);
          size += grid_.CalculateSize(_repeated_grid_codec);
          if (rankData_ != null) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(RankData);
          }
          if (playerData_ != null) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(PlayerData);
          }
          if (Level != 0) {
            size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Level);
          }
          if (allncTech_ != null) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(AllncTech);
          }
          if (_unknownFields != null) {
            size += _unknownFields.CalculateSize();
          }
          return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(Plunder_response other) {
          // Merging null changes nothing.
          if (other == null) {
            return;
          }
          if (other.DestUserId != 0) {
            DestUserId = other.DestUserId;
          }
          if (other.State != global::GameProto.Plunder_event_state.PlunderWarStateFailed) {
            State = other.State;
          }
          // Sub-messages merge recursively: if this reply has none, an empty one is created first
          // and other's fields are merged into it, so the fields are combined instead of the
          // reference being replaced, and this reply never takes other's instance.
          if (other.resultData_ != null) {
            if (resultData_ == null) {
              resultData_ = new global::GameProto.Plunder_check_result();
            }
            ResultData.MergeFrom(other.ResultData);
          }
          // Lists are appended: merging a reply with four defenders into one with three gives
          // seven.
          defenseArmy_.Add(other.defenseArmy_);
          grid_.Add(other.grid_);
          if (other.rankData_ != null) {
            if (rankData_ == null) {
              rankData_ = new global::GameProto.Plunder_rank_data();
            }
            RankData.MergeFrom(other.RankData);
          }
          if (other.playerData_ != null) {
            if (playerData_ == null) {
              playerData_ = new global::GameProto.Player_data();
            }
            PlayerData.MergeFrom(other.PlayerData);
          }
          if (other.Level != 0) {
            Level = other.Level;
          }
          if (other.allncTech_ != null) {
            if (allncTech_ == null) {
              allncTech_ = new global::GameProto.Alliance_black_tech();
            }
            AllncTech.MergeFrom(other.AllncTech);
          }
          // Combines the unknown fields of both replies.
          _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input) {
          uint tag;
          // Loops until ReadTag returns 0 at the end of the input; a scalar that appears again
          // replaces the earlier value.
          while ((tag = input.ReadTag()) != 0) {
          switch(tag) {
              default:
                // Unmatched tags are kept with their payloads for re-serialisation.
                _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
                break;
              case 8: {
                DestUserId = input.ReadUInt32();
                break;
              }
              case 16: {
                // The enum is cast from whatever integer arrives, so a value with no named member
                // is stored as it is rather than rejected.
                state_ = (global::GameProto.Plunder_event_state) input.ReadEnum();
                break;
              }
              case 26: {
                // A sub-message that appears more than once on the wire is read into the same
                // instance, so its occurrences are merged rather than replaced.
                if (resultData_ == null) {
                  resultData_ = new global::GameProto.Plunder_check_result();
                }
                input.ReadMessage(resultData_);
                break;
              }
              case 34: {
                defenseArmy_.AddEntriesFrom(input, _repeated_defenseArmy_codec);
                break;
              }
              case 42: {
                grid_.AddEntriesFrom(input, _repeated_grid_codec);
                break;
              }
              case 50: {
                if (rankData_ == null) {
                  rankData_ = new global::GameProto.Plunder_rank_data();
                }
                input.ReadMessage(rankData_);
                break;
              }
              case 58: {
                if (playerData_ == null) {
                  playerData_ = new global::GameProto.Player_data();
                }
                input.ReadMessage(playerData_);
                break;
              }
              case 64: {
                Level = input.ReadUInt32();
                break;
              }
              case 74: {
                if (allncTech_ == null) {
                  allncTech_ = new global::GameProto.Alliance_black_tech();
                }
                input.ReadMessage(allncTech_);
                break;
              }
            }
          }
        }

      /// <summary>
      /// Factory behind Parser: every parse starts from a new instance whose state is
      /// PlunderWarStateFailed and whose sub-messages are null.
      /// </summary>
      private static readonly pb::MessageParser<Plunder_response> _parser = new pb::MessageParser<Plunder_response>(() => new Plunder_response());
    }
}
