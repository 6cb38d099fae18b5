/*
 * Holds one raid's check record as a protocol buffers message: a flag, a star level, two lists of
 * per-monster results, a list of unsigned values, a list of coordinates, a start time and two
 * trophy counts. Protobuf's runtime reads it through the static Parser, which builds an empty
 * instance and calls MergeFrom(CodedInputStream). Sending runs CalculateSize and then WriteTo.
 * Every scalar left at zero or false is skipped when writing, hashing and merging, so a default
 * value and an absent field look the same. Tags the class does not recognise are kept in
 * _unknownFields and written back out, so a round trip does not drop them.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;

namespace GameProto {

    /// <summary>
    /// The list properties have getters only, so callers change those lists in place rather than
    /// replace them.
    /// </summary>
    public sealed class Plunder_check_data : pb::IMessage<Plunder_check_data> {
        /// <summary>
        /// Stays null until an unrecognised tag is read or merged in; null means there is nothing
        /// extra to write, size or hash.
        /// </summary>
        private pb::UnknownFieldSet _unknownFields;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<Plunder_check_data> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::Reflection.MessageDescriptor Descriptor {
          // Looks the schema up by position in the shared descriptor's message list, so the index
          // has to line up with the order in which that descriptor declares its messages.
          get { return global::GameProto.NetworkReflection.Descriptor.MessageTypes[76]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        pb::Reflection.MessageDescriptor pb::IMessage.Descriptor {
          get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public Plunder_check_data() {
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public Plunder_check_data(Plunder_check_data other) : this() {
          aIFlag_ = other.aIFlag_;
          starLevel_ = other.starLevel_;
          myResult_ = other.myResult_.Clone();
          enemyResult_ = other.enemyResult_.Clone();
          colList_ = other.colList_.Clone();
          coordList_ = other.coordList_.Clone();
          startTime_ = other.startTime_;
          myTrophy_ = other.myTrophy_;
          enemyTrophy_ = other.enemyTrophy_;
          _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public Plunder_check_data Clone() {
          return new Plunder_check_data(this);
        }

        /// <summary>Field number for the "AI_flag" field.</summary>
        public const int AIFlagFieldNumber = 1;
        private bool aIFlag_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool AIFlag {
          get { return aIFlag_; }
          set {
            aIFlag_ = value;
          }
        }

        /// <summary>Field number for the "star_level" field.</summary>
        public const int StarLevelFieldNumber = 2;
        private uint starLevel_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public uint StarLevel {
          get { return starLevel_; }
          set {
            starLevel_ = value;
          }
        }

        /// <summary>Field number for the "my_result" field.</summary>
        public const int MyResultFieldNumber = 3;
        /// <summary>
        /// The codec tag 26 is field 3 shifted left three bits (24) plus wire type 2
        /// (length-delimited), so each result is written as its own tagged, length-prefixed entry.
        /// </summary>
        private static readonly pb::FieldCodec<global::GameProto.Plunder_monster_result> _repeated_myResult_codec
            = pb::FieldCodec.ForMessage(26, global::GameProto.Plunder_monster_result.Parser);
        private readonly pbc::RepeatedField<global::GameProto.Plunder_monster_result> myResult_ = new pbc::RepeatedField<global::GameProto.Plunder_monster_result>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::RepeatedField<global::GameProto.Plunder_monster_result> MyResult {
          get { return myResult_; }
        }

        /// <summary>Field number for the "enemy_result" field.</summary>
        public const int EnemyResultFieldNumber = 4;
        private static readonly pb::FieldCodec<global::GameProto.Plunder_monster_result> _repeated_enemyResult_codec
            = pb::FieldCodec.ForMessage(34, global::GameProto.Plunder_monster_result.Parser);
        private readonly pbc::RepeatedField<global::GameProto.Plunder_monster_result> enemyResult_ = new pbc::RepeatedField<global::GameProto.Plunder_monster_result>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::RepeatedField<global::GameProto.Plunder_monster_result> EnemyResult {
          get { return enemyResult_; }
        }

        /// <summary>Field number for the "col_list" field.</summary>
        public const int ColListFieldNumber = 5;
        /// <summary>
        /// Tag 42 is field 5 with wire type 2, so the whole list is written packed: one tag, one
        /// length, then the varints back to back.
        /// </summary>
        private static readonly pb::FieldCodec<uint> _repeated_colList_codec
            = pb::FieldCodec.ForUInt32(42);
        /// <summary>
        /// Created empty with the instance and never replaced, since the field is readonly;
        /// emptying it means calling Clear on the list.
        /// </summary>
        private readonly pbc::RepeatedField<uint> colList_ = new pbc::RepeatedField<uint>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::RepeatedField<uint> ColList {
          get { return colList_; }
        }

        /// <summary>Field number for the "coord_list" field.</summary>
        public const int CoordListFieldNumber = 6;
        private static readonly pb::FieldCodec<global::GameProto.Coord> _repeated_coordList_codec
            = pb::FieldCodec.ForMessage(50, global::GameProto.Coord.Parser);
        private readonly pbc::RepeatedField<global::GameProto.Coord> coordList_ = new pbc::RepeatedField<global::GameProto.Coord>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::RepeatedField<global::GameProto.Coord> CoordList {
          get { return coordList_; }
        }

        /// <summary>Field number for the "start_time" field.</summary>
        public const int StartTimeFieldNumber = 7;
        private ulong startTime_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public ulong StartTime {
          get { return startTime_; }
          set {
            startTime_ = value;
          }
        }

        /// <summary>Field number for the "my_trophy" field.</summary>
        public const int MyTrophyFieldNumber = 8;
        private int myTrophy_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int MyTrophy {
          get { return myTrophy_; }
          set {
            myTrophy_ = value;
          }
        }

        /// <summary>Field number for the "enemy_trophy" field.</summary>
        public const int EnemyTrophyFieldNumber = 9;
        private int enemyTrophy_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int EnemyTrophy {
          get { return enemyTrophy_; }
          set {
            enemyTrophy_ = value;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override bool Equals(object other) {
          // Any object that is not a Plunder_check_data becomes null through the as cast and so
          // compares unequal.
          return Equals(other as Plunder_check_data);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool Equals(Plunder_check_data other) {
          // Null is never equal, and the same reference is equal without checking any field.
          if (ReferenceEquals(other, null)) {
            return false;
          }
          if (ReferenceEquals(other, this)) {
            return true;
          }
          if (AIFlag != other.AIFlag) return false;
          if (StarLevel != other.StarLevel) return false;
          // Lists compare by count and then element by element in order, so the same entries in a
          // different order make the messages unequal.
          if(!myResult_.Equals(other.myResult_)) return false;
          if(!enemyResult_.Equals(other.enemyResult_)) return false;
          if(!colList_.Equals(other.colList_)) return false;
          if(!coordList_.Equals(other.coordList_)) return false;
          if (StartTime != other.StartTime) return false;
          if (MyTrophy != other.MyTrophy) return false;
          if (EnemyTrophy != other.EnemyTrophy) return false;
          // Unknown fields count too: two messages with identical known fields but different
          // unrecognised data are unequal.
          return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override int GetHashCode() {
          // Starts at 1 and XORs in each field's hash; scalars at their default are skipped, just
          // as WriteTo skips them, so equal messages hash equally.
          int hash = 1;
          if (AIFlag != false) hash ^= AIFlag.GetHashCode();
          if (StarLevel != 0) hash ^= StarLevel.GetHashCode();
          hash ^= myResult_.GetHashCode();
          hash ^= enemyResult_.GetHashCode();
          hash ^= colList_.GetHashCode();
          hash ^= coordList_.GetHashCode();
          if (StartTime != 0UL) hash ^= StartTime.GetHashCode();
          if (MyTrophy != 0) hash ^= MyTrophy.GetHashCode();
          if (EnemyTrophy != 0) hash ^= EnemyTrophy.GetHashCode();
          if (_unknownFields != null) {
            hash ^= _unknownFields.GetHashCode();
          }
          return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override string ToString() {
          // Returns the message as diagnostic JSON text, meant for logs rather than for parsing
          // back.
          return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
          // Tag 8 is field 1 as a varint; false is not written at all.
          if (AIFlag != false) {
            output.WriteRawTag(8);
            output.WriteBool(AIFlag);
          }
          if (StarLevel != 0) {
            output.WriteRawTag(16);
            output.WriteUInt32(StarLevel);
          }
          // An empty list writes nothing, so an empty list and a missing one read back the same.
          myResult_.WriteTo(output, _repeated_myResult_codec);
          enemyResult_.WriteTo(output, _repeated_enemyResult_codec);
          colList_.WriteTo(output, _repeated_colList_codec);
          coordList_.WriteTo(output, _repeated_coordList_codec);
          // Written as an unsigned 64-bit varint under tag 56 (field 7).
          if (StartTime != 0UL) {
            output.WriteRawTag(56);
            output.WriteUInt64(StartTime);
          }
          // Signed 32-bit varint under tag 64; a negative trophy count takes ten bytes on the
          // wire, because int32 varints are sign-extended to 64 bits.
          if (MyTrophy != 0) {
            output.WriteRawTag(64);
            output.WriteInt32(MyTrophy);
          }
          if (EnemyTrophy != 0) {
            output.WriteRawTag(72);
            output.WriteInt32(EnemyTrophy);
          }
          // Unrecognised fields read earlier are appended after the known ones.
          if (_unknownFields != null) {
            _unknownFields.WriteTo(output);
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
          // Must add up to exactly the bytes WriteTo produces, since the runtime uses it to size
          // buffers and the length prefix of this message when nested; a change to one method
          // needs the same change in the other.
          int size = 0;
          if (AIFlag != false) {
            // One byte for tag 8 plus one byte for the bool's varint.
            size += 1 + 1;
          }
          if (StarLevel != 0) {
            // One tag byte plus the varint length of the value; for example, a StarLevel of 300
            // needs 2 bytes, giving 3.
            size += 1 + pb::CodedOutputStream.ComputeUInt32Size(StarLevel);
          }
          size += myResult_.CalculateSize(_repeated_myResult_codec);
          size += enemyResult_.CalculateSize(_repeated_enemyResult_codec);
          size += colList_.CalculateSize(_repeated_colList_codec);
          size += coordList_.CalculateSize(_repeated_coordList_codec);
          if (StartTime != 0UL) {
            size += 1 + pb::CodedOutputStream.ComputeUInt64Size(StartTime);
          }
          if (MyTrophy != 0) {
            // Negative values count as ten bytes here, matching what WriteInt32 emits.
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(MyTrophy);
          }
          if (EnemyTrophy != 0) {
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(EnemyTrophy);
          }
          if (_unknownFields != null) {
            size += _unknownFields.CalculateSize();
          }
          return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(Plunder_check_data other) {
          // Merging null changes nothing.
          if (other == null) {
            return;
          }
          // Scalars are copied only when other holds a non-default value, so merging cannot reset
          // a field: with StarLevel 3 here and 0 in other, StarLevel stays 3.
          if (other.AIFlag != false) {
            AIFlag = other.AIFlag;
          }
          if (other.StarLevel != 0) {
            StarLevel = other.StarLevel;
          }
          // Lists are appended, not replaced: merging a message with two results into one with
          // three leaves five.
          myResult_.Add(other.myResult_);
          enemyResult_.Add(other.enemyResult_);
          colList_.Add(other.colList_);
          coordList_.Add(other.coordList_);
          if (other.StartTime != 0UL) {
            StartTime = other.StartTime;
          }
          if (other.MyTrophy != 0) {
            MyTrophy = other.MyTrophy;
          }
          if (other.EnemyTrophy != 0) {
            EnemyTrophy = other.EnemyTrophy;
          }
          // Combines the unknown fields of both messages.
          _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input) {
          uint tag;
          // Reads until ReadTag returns 0, which marks the end of the input or of the enclosing
          // length-limited message; a scalar seen twice keeps the last value, while list entries
          // accumulate.
          while ((tag = input.ReadTag()) != 0) {
          switch(tag) {
              default:
                // Any tag not matched below is stored with its payload, so it survives
                // re-serialisation.
                _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
                break;
              case 8: {
                AIFlag = input.ReadBool();
                break;
              }
              case 16: {
                StarLevel = input.ReadUInt32();
                break;
              }
              case 26: {
                myResult_.AddEntriesFrom(input, _repeated_myResult_codec);
                break;
              }
              case 34: {
                enemyResult_.AddEntriesFrom(input, _repeated_enemyResult_codec);
                break;
              }
              // Accepts both encodings of field 5: tag 42 is the packed form and tag 40 (wire type
              // 0) is one unpacked value per tag, and AddEntriesFrom handles either.
              case 42:
              case 40: {
                colList_.AddEntriesFrom(input, _repeated_colList_codec);
                break;
              }
              case 50: {
                coordList_.AddEntriesFrom(input, _repeated_coordList_codec);
                break;
              }
              case 56: {
                StartTime = input.ReadUInt64();
                break;
              }
              case 64: {
                MyTrophy = input.ReadInt32();
                break;
              }
              case 72: {
                EnemyTrophy = input.ReadInt32();
                break;
              }
            }
          }
        }

      /// <summary>
      /// Factory behind Parser, so every parse starts from a fresh, empty instance.
      /// </summary>
      private static readonly pb::MessageParser<Plunder_check_data> _parser = new pb::MessageParser<Plunder_check_data>(() => new Plunder_check_data());
    }
}
