/*
 * Holds a list of treasure box entries together with two unsigned counters, BoxCount and
 * MaxBoxCount, and converts them to and from the protobuf wire format. The list is field 1, with
 * one tag 10 record per entry; the counters are varint fields under tags 16 and 24. The class sets
 * no link between the counters and the list length: each is read, written and merged on its own.
 * Merging appends list entries and copies only non-zero counters.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Level_treasure_box_info : pb::IMessage<Level_treasure_box_info> {
    /// <summary>
    /// Shared parser that starts each parse from an empty instance with an empty list.
    /// </summary>
    private static readonly pb::MessageParser<Level_treasure_box_info> _parser = new pb::MessageParser<Level_treasure_box_info>(() => new Level_treasure_box_info());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Level_treasure_box_info> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 41 picks this message out of the game data descriptor's message list.
      get { return global::GameProto.GameDataReflection.Descriptor.MessageTypes[41]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Level_treasure_box_info() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Level_treasure_box_info(Level_treasure_box_info other) : this() {
      // The list is cloned, so the copy's entries can change without touching other's list.
      boxList_ = other.boxList_.Clone();
      boxCount_ = other.boxCount_;
      maxBoxCount_ = other.maxBoxCount_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Level_treasure_box_info Clone() {
      return new Level_treasure_box_info(this);
    }

    /// <summary>Field number for the "box_list" field.</summary>
    public const int BoxListFieldNumber = 1;
    /// <summary>
    /// Codec for list entries; 10 is the wire tag (1 &lt;&lt; 3) | 2, so each Treasure_box_info
    /// goes out as its own length-delimited record.
    /// </summary>
    private static readonly pb::FieldCodec<global::GameProto.Treasure_box_info> _repeated_boxList_codec
        = pb::FieldCodec.ForMessage(10, global::GameProto.Treasure_box_info.Parser);
    /// <summary>
    /// Readonly: the list object is never replaced, only filled or emptied, so a caller holding
    /// BoxList sees all later changes.
    /// </summary>
    private readonly pbc::RepeatedField<global::GameProto.Treasure_box_info> boxList_ = new pbc::RepeatedField<global::GameProto.Treasure_box_info>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::GameProto.Treasure_box_info> BoxList {
      get { return boxList_; }
    }

    /// <summary>Field number for the "box_count" field.</summary>
    public const int BoxCountFieldNumber = 2;
    private uint boxCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint BoxCount {
      get { return boxCount_; }
      set {
        boxCount_ = value;
      }
    }

    /// <summary>Field number for the "max_box_count" field.</summary>
    public const int MaxBoxCountFieldNumber = 3;
    private uint maxBoxCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint MaxBoxCount {
      get { return maxBoxCount_; }
      set {
        maxBoxCount_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Level_treasure_box_info);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Level_treasure_box_info other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Lists match only if they have the same length and equal entries in the same order.
      if(!boxList_.Equals(other.boxList_)) return false;
      if (BoxCount != other.BoxCount) return false;
      if (MaxBoxCount != other.MaxBoxCount) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // The list is hashed even when empty, just as Equals always compares it.
      hash ^= boxList_.GetHashCode();
      if (BoxCount != 0) hash ^= BoxCount.GetHashCode();
      if (MaxBoxCount != 0) hash ^= MaxBoxCount.GetHashCode();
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
      // An empty list writes nothing; otherwise one tagged record per entry, in list order.
      boxList_.WriteTo(output, _repeated_boxList_codec);
      if (BoxCount != 0) {
        output.WriteRawTag(16);
        output.WriteUInt32(BoxCount);
      }
      if (MaxBoxCount != 0) {
        output.WriteRawTag(24);
        output.WriteUInt32(MaxBoxCount);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // For each entry the codec counts a tag byte, a length varint and the entry's body.
      size += boxList_.CalculateSize(_repeated_boxList_codec);
      if (BoxCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(BoxCount);
      }
      if (MaxBoxCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(MaxBoxCount);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Level_treasure_box_info other) {
      if (other == null) {
        return;
      }
      // Appends other's entries after the current ones; merging the same source twice doubles
      // them.
      boxList_.Add(other.boxList_);
      // A zero count in other leaves BoxCount as it is; MaxBoxCount below follows the same rule.
      if (other.BoxCount != 0) {
        BoxCount = other.BoxCount;
      }
      if (other.MaxBoxCount != 0) {
        MaxBoxCount = other.MaxBoxCount;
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
          case 10: {
            // Each tag 10 record adds one more box to the end of BoxList.
            boxList_.AddEntriesFrom(input, _repeated_boxList_codec);
            break;
          }
          case 16: {
            BoxCount = input.ReadUInt32();
            break;
          }
          case 24: {
            // A repeated tag 24 overwrites, so the last MaxBoxCount read wins.
            MaxBoxCount = input.ReadUInt32();
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
