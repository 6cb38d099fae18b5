/*
 * Stores a player's plunder state as a protobuf message. It has a shield break time, an optional
 * Plunder_rank_data and Plunder_history_list, a repeated list of Coord entries, and three more
 * scalars: dorp segment time, refresh time and free count. Scalars count as unset at zero and
 * submessages at null, and such fields are skipped by WriteTo, CalculateSize, GetHashCode and the
 * message merge. The coord list always goes through its codec, which writes nothing for an empty
 * list. Reading runs through MergeFrom(CodedInputStream), which dispatches on the wire tag,
 * appends coords and keeps unrecognised tags in _unknownFields so they are written back unchanged.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Plunder_data : pb::IMessage<Plunder_data> {
    private static readonly pb::MessageParser<Plunder_data> _parser = new pb::MessageParser<Plunder_data>(() => new Plunder_data());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Plunder_data> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Unlike the other Plunder messages here, this descriptor comes from GameDataReflection, at
      // index 38. The order of messages in that schema fixes the index.
      get { return global::GameProto.GameDataReflection.Descriptor.MessageTypes[38]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Plunder_data() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Plunder_data(Plunder_data other) : this() {
      shieldBreakTime_ = other.shieldBreakTime_;
      rankData_ = other.rankData_ != null ? other.rankData_.Clone() : null;
      // Submessages are deep-copied with Clone; a null one stays null.
      historyList_ = other.historyList_ != null ? other.historyList_.Clone() : null;
      // coordList_ is readonly, which is why it can be assigned only here in a constructor. The
      // copy gets its own list, so adding or removing entries in one list leaves the other
      // unchanged.
      coordList_ = other.coordList_.Clone();
      dorpSegmentTime_ = other.dorpSegmentTime_;
      refreshTime_ = other.refreshTime_;
      freeCount_ = other.freeCount_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Plunder_data Clone() {
      return new Plunder_data(this);
    }

    /// <summary>Field number for the "shield_break_time" field.</summary>
    public const int ShieldBreakTimeFieldNumber = 1;
    private ulong shieldBreakTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ulong ShieldBreakTime {
      get { return shieldBreakTime_; }
      set {
        shieldBreakTime_ = value;
      }
    }

    /// <summary>Field number for the "rank_data" field.</summary>
    public const int RankDataFieldNumber = 2;
    private global::GameProto.Plunder_rank_data rankData_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Plunder_rank_data RankData {
      get { return rankData_; }
      set {
        rankData_ = value;
      }
    }

    /// <summary>Field number for the "history_list" field.</summary>
    public const int HistoryListFieldNumber = 3;
    private global::GameProto.Plunder_history_list historyList_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Plunder_history_list HistoryList {
      get { return historyList_; }
      set {
        historyList_ = value;
      }
    }

    /// <summary>Field number for the "coord_list" field.</summary>
    public const int CoordListFieldNumber = 4;
    /// <summary>
    /// Codec for coord_list under tag 34, which is field 4, length-delimited (4 &lt;&lt; 3 | 2).
    /// Each Coord is written as its own tagged, length-prefixed entry, and Coord.Parser builds the
    /// entries when reading.
    /// </summary>
    private static readonly pb::FieldCodec<global::GameProto.Coord> _repeated_coordList_codec
        = pb::FieldCodec.ForMessage(34, global::GameProto.Coord.Parser);
    /// <summary>
    /// The field is readonly and has no setter, so it is never null; callers change the list in
    /// place through CoordList rather than replacing it.
    /// </summary>
    private readonly pbc::RepeatedField<global::GameProto.Coord> coordList_ = new pbc::RepeatedField<global::GameProto.Coord>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::GameProto.Coord> CoordList {
      get { return coordList_; }
    }

    /// <summary>Field number for the "dorp_segment_time" field.</summary>
    public const int DorpSegmentTimeFieldNumber = 5;
    private ulong dorpSegmentTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ulong DorpSegmentTime {
      get { return dorpSegmentTime_; }
      set {
        dorpSegmentTime_ = value;
      }
    }

    /// <summary>Field number for the "refresh_time" field.</summary>
    public const int RefreshTimeFieldNumber = 6;
    private ulong refreshTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ulong RefreshTime {
      get { return refreshTime_; }
      set {
        refreshTime_ = value;
      }
    }

    /// <summary>Field number for the "free_count" field.</summary>
    public const int FreeCountFieldNumber = 7;
    private uint freeCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint FreeCount {
      get { return freeCount_; }
      set {
        freeCount_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Plunder_data);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Plunder_data other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ShieldBreakTime != other.ShieldBreakTime) return false;
      if (!object.Equals(RankData, other.RankData)) return false;
      if (!object.Equals(HistoryList, other.HistoryList)) return false;
      // The lists are compared entry by entry in order, so the same coords in a different order
      // make two messages unequal.
      if(!coordList_.Equals(other.coordList_)) return false;
      if (DorpSegmentTime != other.DorpSegmentTime) return false;
      if (RefreshTime != other.RefreshTime) return false;
      if (FreeCount != other.FreeCount) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Zero and null fields are skipped, as in Equals, so equal messages hash alike. The coord
      // list always contributes, and an empty list hashes the same on both sides.
      if (ShieldBreakTime != 0UL) hash ^= ShieldBreakTime.GetHashCode();
      if (rankData_ != null) hash ^= RankData.GetHashCode();
      if (historyList_ != null) hash ^= HistoryList.GetHashCode();
      hash ^= coordList_.GetHashCode();
      if (DorpSegmentTime != 0UL) hash ^= DorpSegmentTime.GetHashCode();
      if (RefreshTime != 0UL) hash ^= RefreshTime.GetHashCode();
      if (FreeCount != 0) hash ^= FreeCount.GetHashCode();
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
      // Fields are written in field-number order, starting with ShieldBreakTime as a varint ulong
      // under tag 8.
      if (ShieldBreakTime != 0UL) {
        output.WriteRawTag(8);
        output.WriteUInt64(ShieldBreakTime);
      }
      if (rankData_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(RankData);
      }
      if (historyList_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(HistoryList);
      }
      // Writes one tag-34 entry per coord, or nothing for an empty list. It sits between fields 3
      // and 5 so the output stays in field order.
      coordList_.WriteTo(output, _repeated_coordList_codec);
      if (DorpSegmentTime != 0UL) {
        // Tag 40 is field 5 as a varint (5 << 3 | 0); tags 48 and 56 below follow the same rule
        // for fields 6 and 7.
        output.WriteRawTag(40);
        output.WriteUInt64(DorpSegmentTime);
      }
      if (RefreshTime != 0UL) {
        output.WriteRawTag(48);
        output.WriteUInt64(RefreshTime);
      }
      if (FreeCount != 0) {
        output.WriteRawTag(56);
        output.WriteUInt32(FreeCount);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (ShieldBreakTime != 0UL) {
        // This is one tag byte plus the varint length of the value. For example, 1,000,000 fits in
        // 21 bits and so takes 3 varint bytes, and the term adds 4.
        size += 1 + pb::CodedOutputStream.ComputeUInt64Size(ShieldBreakTime);
      }
      if (rankData_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(RankData);
      }
      if (historyList_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(HistoryList);
      }
      // The codec adds the tag and length prefix for each Coord, so this total matches what
      // coordList_.WriteTo writes.
      size += coordList_.CalculateSize(_repeated_coordList_codec);
      if (DorpSegmentTime != 0UL) {
        size += 1 + pb::CodedOutputStream.ComputeUInt64Size(DorpSegmentTime);
      }
      if (RefreshTime != 0UL) {
        size += 1 + pb::CodedOutputStream.ComputeUInt64Size(RefreshTime);
      }
      if (FreeCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(FreeCount);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Plunder_data other) {
      if (other == null) {
        return;
      }
      // Scalars are copied across only when nonzero, so a merge can never reset a field to zero.
      if (other.ShieldBreakTime != 0UL) {
        ShieldBreakTime = other.ShieldBreakTime;
      }
      if (other.rankData_ != null) {
        if (rankData_ == null) {
          RankData = new global::GameProto.Plunder_rank_data();
        }
        // RankData is merged into, or into a fresh instance, so this object never takes other's
        // RankData instance as its own.
        RankData.MergeFrom(other.RankData);
      }
      if (other.historyList_ != null) {
        if (historyList_ == null) {
          HistoryList = new global::GameProto.Plunder_history_list();
        }
        HistoryList.MergeFrom(other.HistoryList);
      }
      // Coords from other are appended after the existing ones; duplicates are kept.
      coordList_.Add(other.coordList_);
      if (other.DorpSegmentTime != 0UL) {
        DorpSegmentTime = other.DorpSegmentTime;
      }
      if (other.RefreshTime != 0UL) {
        RefreshTime = other.RefreshTime;
      }
      if (other.FreeCount != 0) {
        FreeCount = other.FreeCount;
      }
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
            // If tag 8 appears twice, the later value overwrites the earlier, so the last one in
            // the stream wins.
            ShieldBreakTime = input.ReadUInt64();
            break;
          }
          case 18: {
            if (rankData_ == null) {
              RankData = new global::GameProto.Plunder_rank_data();
            }
            input.ReadMessage(RankData);
            break;
          }
          case 26: {
            // Repeated occurrences of field 3 merge into one Plunder_history_list instead of
            // replacing it.
            if (historyList_ == null) {
              HistoryList = new global::GameProto.Plunder_history_list();
            }
            input.ReadMessage(HistoryList);
            break;
          }
          case 34: {
            // Reads the Coord at this tag, and any that follow with the same tag, and appends
            // them. The list is not cleared first, so parsing into a filled instance adds to it.
            coordList_.AddEntriesFrom(input, _repeated_coordList_codec);
            break;
          }
          case 40: {
            DorpSegmentTime = input.ReadUInt64();
            break;
          }
          case 48: {
            RefreshTime = input.ReadUInt64();
            break;
          }
          case 56: {
            // Read as uint32, matching the type WriteTo uses under tag 56.
            FreeCount = input.ReadUInt32();
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
