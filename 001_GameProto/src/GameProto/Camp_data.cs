/*
 * Represents a camp as one protobuf message: lists of Grid_data, Task_data and Map_object_data
 * entries, an unsigned Star, a 64-bit Score and an optional Map_size. WriteTo emits fields in
 * number order and skips a zero Star, a zero Score and a null MapSize, while each list writes one
 * entry per element; CalculateSize must count the same bytes so a buffer sized from it fits what
 * WriteTo writes. Merging from another instance or from a stream appends to all three lists,
 * overwrites the scalars only with non-zero values and merges MapSize into any existing instance.
 * Unrecognised wire fields are preserved across a read and write.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Camp_data : pb::IMessage<Camp_data> {
    private static readonly pb::MessageParser<Camp_data> _parser = new pb::MessageParser<Camp_data>(() => new Camp_data());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Camp_data> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Unlike the network messages, this descriptor is taken from the game data reflection
      // descriptor's message list, at this index.
      get { return global::GameProto.GameDataReflection.Descriptor.MessageTypes[6]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Camp_data() {
      OnConstruction();
    }

    partial void OnConstruction();

    /// <summary>
    /// Each of the three lists is copied with RepeatedField.Clone, so the copy gets its own lists.
    /// MapSize goes through its own Clone when present and stays null when absent.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Camp_data(Camp_data other) : this() {
      grid_ = other.grid_.Clone();
      taskData_ = other.taskData_.Clone();
      star_ = other.star_;
      score_ = other.score_;
      floating_ = other.floating_.Clone();
      mapSize_ = other.mapSize_ != null ? other.mapSize_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Camp_data Clone() {
      return new Camp_data(this);
    }

    /// <summary>Field number for the "grid" field.</summary>
    public const int GridFieldNumber = 1;
    /// <summary>
    /// Tag 10 is field 1, length-delimited, (1 &lt;&lt; 3) | 2. Every grid entry is written with
    /// this tag and its own length prefix.
    /// </summary>
    private static readonly pb::FieldCodec<global::GameProto.Grid_data> _repeated_grid_codec
        = pb::FieldCodec.ForMessage(10, global::GameProto.Grid_data.Parser);
    private readonly pbc::RepeatedField<global::GameProto.Grid_data> grid_ = new pbc::RepeatedField<global::GameProto.Grid_data>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::GameProto.Grid_data> Grid {
      get { return grid_; }
    }

    /// <summary>Field number for the "task_data" field.</summary>
    public const int TaskDataFieldNumber = 2;
    /// <summary>
    /// Tag 18 is field 2, length-delimited, (2 &lt;&lt; 3) | 2.
    /// </summary>
    private static readonly pb::FieldCodec<global::GameProto.Task_data> _repeated_taskData_codec
        = pb::FieldCodec.ForMessage(18, global::GameProto.Task_data.Parser);
    private readonly pbc::RepeatedField<global::GameProto.Task_data> taskData_ = new pbc::RepeatedField<global::GameProto.Task_data>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::GameProto.Task_data> TaskData {
      get { return taskData_; }
    }

    /// <summary>Field number for the "star" field.</summary>
    public const int StarFieldNumber = 3;
    private uint star_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Star {
      get { return star_; }
      set {
        star_ = value;
      }
    }

    /// <summary>Field number for the "score" field.</summary>
    public const int ScoreFieldNumber = 4;
    /// <summary>
    /// A ulong is encoded as a varint, so large scores take more bytes. The largest values need 10
    /// bytes, which makes 11 bytes with the tag.
    /// </summary>
    private ulong score_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ulong Score {
      get { return score_; }
      set {
        score_ = value;
      }
    }

    /// <summary>Field number for the "floating" field.</summary>
    public const int FloatingFieldNumber = 5;
    /// <summary>
    /// Tag 42 is field 5, length-delimited, (5 &lt;&lt; 3) | 2. Elements are parsed with
    /// Map_object_data.Parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::GameProto.Map_object_data> _repeated_floating_codec
        = pb::FieldCodec.ForMessage(42, global::GameProto.Map_object_data.Parser);
    private readonly pbc::RepeatedField<global::GameProto.Map_object_data> floating_ = new pbc::RepeatedField<global::GameProto.Map_object_data>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::GameProto.Map_object_data> Floating {
      get { return floating_; }
    }

    /// <summary>Field number for the "map_size" field.</summary>
    public const int MapSizeFieldNumber = 6;
    /// <summary>
    /// Null means absent. Every method that touches this field checks it against null rather than
    /// against an empty Map_size.
    /// </summary>
    private global::GameProto.Map_size mapSize_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Map_size MapSize {
      get { return mapSize_; }
      set {
        mapSize_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Camp_data);
    }

    /// <summary>
    /// The lists must match element by element and in order, so the same grids stored in a
    /// different order make two camps unequal. MapSize uses object.Equals, so two nulls match.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Camp_data other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if(!grid_.Equals(other.grid_)) return false;
      if(!taskData_.Equals(other.taskData_)) return false;
      if (Star != other.Star) return false;
      if (Score != other.Score) return false;
      if(!floating_.Equals(other.floating_)) return false;
      if (!object.Equals(MapSize, other.MapSize)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// The list hashes are always XORed in, while Star, Score and MapSize contribute only when they
    /// are set. XOR ignores order, so two fields with equal hashes cancel each other out; that is
    /// allowed, since equal hashes do not have to mean equal messages.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      hash ^= grid_.GetHashCode();
      hash ^= taskData_.GetHashCode();
      if (Star != 0) hash ^= Star.GetHashCode();
      if (Score != 0UL) hash ^= Score.GetHashCode();
      hash ^= floating_.GetHashCode();
      if (mapSize_ != null) hash ^= MapSize.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// The order is field numbers 1 to 6: grid, task data, Star under tag 24 ((3 &lt;&lt; 3) | 0),
    /// Score under tag 32 ((4 &lt;&lt; 3) | 0), floating, then MapSize under tag 50 ((6 &lt;&lt; 3)
    /// | 2), and unknown fields last.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      grid_.WriteTo(output, _repeated_grid_codec);
      taskData_.WriteTo(output, _repeated_taskData_codec);
      if (Star != 0) {
        output.WriteRawTag(24);
        output.WriteUInt32(Star);
      }
      if (Score != 0UL) {
        output.WriteRawTag(32);
        output.WriteUInt64(Score);
      }
      floating_.WriteTo(output, _repeated_floating_codec);
      if (mapSize_ != null) {
        output.WriteRawTag(50);
        output.WriteMessage(MapSize);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    /// <summary>
    /// For Star 3 and Score 1000 with empty lists and no MapSize, the size is (1 + 1) + (1 + 2) = 5
    /// bytes. Each list adds a tag byte, a length prefix and the body for every element.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      size += grid_.CalculateSize(_repeated_grid_codec);
      size += taskData_.CalculateSize(_repeated_taskData_codec);
      if (Star != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Star);
      }
      if (Score != 0UL) {
        size += 1 + pb::CodedOutputStream.ComputeUInt64Size(Score);
      }
      size += floating_.CalculateSize(_repeated_floating_codec);
      if (mapSize_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(MapSize);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// All three lists are appended to, never replaced, so merging the same camp twice doubles
    /// every list. Star and Score are overwritten only when the source's value is non-zero.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Camp_data other) {
      if (other == null) {
        return;
      }
      grid_.Add(other.grid_);
      taskData_.Add(other.taskData_);
      if (other.Star != 0) {
        Star = other.Star;
      }
      if (other.Score != 0UL) {
        Score = other.Score;
      }
      floating_.Add(other.floating_);
      if (other.mapSize_ != null) {
        // An empty Map_size is created first so the source's values merge into it, while values
        // the source leaves at their defaults are kept.
        if (mapSize_ == null) {
          MapSize = new global::GameProto.Map_size();
        }
        MapSize.MergeFrom(other.MapSize);
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input. A tag whose field number is known but whose wire
      // type is unexpected does not match any case and is kept as an unknown field.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            grid_.AddEntriesFrom(input, _repeated_grid_codec);
            break;
          }
          case 18: {
            taskData_.AddEntriesFrom(input, _repeated_taskData_codec);
            break;
          }
          case 24: {
            Star = input.ReadUInt32();
            break;
          }
          case 32: {
            Score = input.ReadUInt64();
            break;
          }
          case 42: {
            floating_.AddEntriesFrom(input, _repeated_floating_codec);
            break;
          }
          // If field 6 appears more than once, each later occurrence merges into the same MapSize
          // instance.
          case 50: {
            if (mapSize_ == null) {
              MapSize = new global::GameProto.Map_size();
            }
            input.ReadMessage(MapSize);
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
