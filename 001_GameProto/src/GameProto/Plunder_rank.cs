/*
 * Holds a status enum, a 64-bit RankTime and two lists of sub-messages (Plunder_rank_reward and
 * Rank_Info), and converts them to and from protobuf wire bytes. CalculateSize and WriteTo visit
 * the fields in the same order with the same skip rules, so the computed size always matches the
 * bytes written. MergeFrom(CodedInputStream) reads tags until the stream returns 0. It stores each
 * known field and keeps every other field in _unknownFields, which WriteTo emits again. Merging
 * from another instance overwrites only non-default scalars and appends list entries.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Plunder_rank : pb::IMessage<Plunder_rank> {
    /// <summary>
    /// Protobuf's parser builds a fresh empty instance through this factory for every parse and
    /// then fills it by merging from the input.
    /// </summary>
    private static readonly pb::MessageParser<Plunder_rank> _parser = new pb::MessageParser<Plunder_rank>(() => new Plunder_rank());
    /// <summary>
    /// Stays null until a field with an unhandled tag is read. That is why every use either checks
    /// for null or goes through the static UnknownFieldSet helpers.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Plunder_rank> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Resolves the schema by position 96 in NetworkReflection's message list. This index must
      // match the message's actual position there, or reflection and JSON output would describe
      // another message.
      get { return global::GameProto.NetworkReflection.Descriptor.MessageTypes[96]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Plunder_rank() {
      // Partial hook; if no part implements it, the language removes the call, so construction
      // does nothing beyond the field initialisers.
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Plunder_rank(Plunder_rank other) : this() {
      status_ = other.status_;
      rankTime_ = other.rankTime_;
      // The lists get new RepeatedField instances, so adding to or removing from the copy's lists
      // never changes the source.
      rewardList_ = other.rewardList_.Clone();
      infoList_ = other.infoList_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Plunder_rank Clone() {
      return new Plunder_rank(this);
    }

    /// <summary>Field number for the "status" field.</summary>
    public const int StatusFieldNumber = 1;
    /// <summary>
    /// Null is the value treated as unset: it is never written to the wire and never overrides
    /// anything during a merge.
    /// </summary>
    private global::GameProto.PLUNDER_RANK_STATUS status_ = global::GameProto.PLUNDER_RANK_STATUS.Null;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.PLUNDER_RANK_STATUS Status {
      get { return status_; }
      set {
        status_ = value;
      }
    }

    /// <summary>Field number for the "rank_time" field.</summary>
    public const int RankTimeFieldNumber = 2;
    private ulong rankTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ulong RankTime {
      get { return rankTime_; }
      set {
        rankTime_ = value;
      }
    }

    /// <summary>Field number for the "reward_list" field.</summary>
    public const int RewardListFieldNumber = 3;
    /// <summary>
    /// Tag 26 is (3 &lt;&lt; 3) | 2, field 3 with length-delimited wire type; every list element is
    /// written under its own tag.
    /// </summary>
    private static readonly pb::FieldCodec<global::GameProto.Plunder_rank_reward> _repeated_rewardList_codec
        = pb::FieldCodec.ForMessage(26, global::GameProto.Plunder_rank_reward.Parser);
    /// <summary>
    /// Readonly with a getter only: callers change the contents but cannot replace the list, so it
    /// is never null.
    /// </summary>
    private readonly pbc::RepeatedField<global::GameProto.Plunder_rank_reward> rewardList_ = new pbc::RepeatedField<global::GameProto.Plunder_rank_reward>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::GameProto.Plunder_rank_reward> RewardList {
      get { return rewardList_; }
    }

    /// <summary>Field number for the "info_list" field.</summary>
    public const int InfoListFieldNumber = 4;
    /// <summary>
    /// Tag 34 is (4 &lt;&lt; 3) | 2, field 4 as length-delimited entries.
    /// </summary>
    private static readonly pb::FieldCodec<global::GameProto.Rank_Info> _repeated_infoList_codec
        = pb::FieldCodec.ForMessage(34, global::GameProto.Rank_Info.Parser);
    private readonly pbc::RepeatedField<global::GameProto.Rank_Info> infoList_ = new pbc::RepeatedField<global::GameProto.Rank_Info>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::GameProto.Rank_Info> InfoList {
      get { return infoList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Plunder_rank);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Plunder_rank other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Lists compare element by element in order, so the same entries in a different order make
      // the messages unequal.
      if (Status != other.Status) return false;
      if (RankTime != other.RankTime) return false;
      if(!rewardList_.Equals(other.rewardList_)) return false;
      if(!infoList_.Equals(other.infoList_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Default-valued fields are left out of the hash, just as they are left out of the wire
      // output.
      if (Status != global::GameProto.PLUNDER_RANK_STATUS.Null) hash ^= Status.GetHashCode();
      if (RankTime != 0UL) hash ^= RankTime.GetHashCode();
      hash ^= rewardList_.GetHashCode();
      hash ^= infoList_.GetHashCode();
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
      if (Status != global::GameProto.PLUNDER_RANK_STATUS.Null) {
        // Tag 8 is field 1 with varint wire type. A Null status writes nothing, and a reader sees
        // Null again.
        output.WriteRawTag(8);
        output.WriteEnum((int) Status);
      }
      if (RankTime != 0UL) {
        output.WriteRawTag(16);
        // For example, RankTime 300 needs a 2-byte varint, so the field takes 3 bytes with its
        // tag; CalculateSize has to give the same count.
        output.WriteUInt64(RankTime);
      }
      // Each element goes out as tag 26, its length, then its bytes; an empty list writes nothing
      // at all.
      rewardList_.WriteTo(output, _repeated_rewardList_codec);
      infoList_.WriteTo(output, _repeated_infoList_codec);
      // Unknown fields always come last, after the known ones, whatever order they arrived in.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Status != global::GameProto.PLUNDER_RANK_STATUS.Null) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Status);
      }
      if (RankTime != 0UL) {
        size += 1 + pb::CodedOutputStream.ComputeUInt64Size(RankTime);
      }
      size += rewardList_.CalculateSize(_repeated_rewardList_codec);
      size += infoList_.CalculateSize(_repeated_infoList_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Plunder_rank other) {
      if (other == null) {
        return;
      }
      // Because only non-default values copy over, merging from an instance with Status Null or
      // RankTime 0 cannot reset these fields here.
      if (other.Status != global::GameProto.PLUNDER_RANK_STATUS.Null) {
        Status = other.Status;
      }
      if (other.RankTime != 0UL) {
        RankTime = other.RankTime;
      }
      // Appends instead of replacing, so merging the same source twice duplicates every entry.
      rewardList_.Add(other.rewardList_);
      infoList_.Add(other.infoList_);
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input, which ends the loop. If a scalar field appears
      // twice, the last value wins.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Any tag not matched below is stored, including a known field number that arrives
            // with a different wire type (for example, tag 9).
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            // The number is cast without checking, so a value that PLUNDER_RANK_STATUS does not
            // define is kept as that raw number.
            Status = (global::GameProto.PLUNDER_RANK_STATUS) input.ReadEnum();
            break;
          }
          case 16: {
            RankTime = input.ReadUInt64();
            break;
          }
          case 26: {
            // Each tag-26 occurrence parses one Plunder_rank_reward and appends it to the list.
            rewardList_.AddEntriesFrom(input, _repeated_rewardList_codec);
            break;
          }
          case 34: {
            infoList_.AddEntriesFrom(input, _repeated_infoList_codec);
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
