/*
 * Holds the data for a finished level as a Protocol Buffers message and moves it to and from the
 * wire format. It carries four unsigned numbers, two repeated lists of nested messages and one
 * optional nested Chapter_info. Serialization takes two passes over the same fields in the same
 * order: CalculateSize gives the byte count and WriteTo emits the bytes. Parsing loops over tags
 * in MergeFrom(CodedInputStream), while MergeFrom(Finish_level_event) combines two objects in
 * memory. A field left at its default (zero, empty list, null) is never written, and tags the
 * class does not know are kept so they are written back out.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Finish_level_event : pb::IMessage<Finish_level_event> {
    /// <summary>
    /// One shared parser builds each instance through the parameterless constructor and then fills
    /// it from input, so any setup added in OnConstruction also runs for parsed messages.
    /// </summary>
    private static readonly pb::MessageParser<Finish_level_event> _parser = new pb::MessageParser<Finish_level_event>(() => new Finish_level_event());
    /// <summary>
    /// Keeps fields read under unrecognized tags so they survive a read–write round trip. It stays
    /// null until the first unknown tag is seen, and every method that uses it checks for null
    /// first.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Finish_level_event> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Looks up this message's descriptor by its position in the schema-wide descriptor's message
      // list. If messages are added to or reordered in the schema, this index must change with
      // them.
      get { return global::GameProto.NetworkReflection.Descriptor.MessageTypes[64]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Finish_level_event() {
      // Partial hook. If no other part of the class implements OnConstruction, the call is removed
      // and construction does nothing more.
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Finish_level_event(Finish_level_event other) : this() {
      level_ = other.level_;
      boxId_ = other.boxId_;
      configIndex_ = other.configIndex_;
      spendDiamond_ = other.spendDiamond_;
      objectList_ = other.objectList_.Clone();
      floatingList_ = other.floatingList_.Clone();
      chapterInfo_ = other.chapterInfo_ != null ? other.chapterInfo_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Finish_level_event Clone() {
      return new Finish_level_event(this);
    }

    /// <summary>Field number for the "level" field.</summary>
    public const int LevelFieldNumber = 1;
    /// <summary>
    /// Zero counts as "not set" here: WriteTo and CalculateSize skip it, and MergeFrom never copies
    /// it over an existing value.
    /// </summary>
    private uint level_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Level {
      get { return level_; }
      set {
        level_ = value;
      }
    }

    /// <summary>Field number for the "box_id" field.</summary>
    public const int BoxIdFieldNumber = 2;
    private uint boxId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint BoxId {
      get { return boxId_; }
      set {
        boxId_ = value;
      }
    }

    /// <summary>Field number for the "config_index" field.</summary>
    public const int ConfigIndexFieldNumber = 3;
    private uint configIndex_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ConfigIndex {
      get { return configIndex_; }
      set {
        configIndex_ = value;
      }
    }

    /// <summary>Field number for the "spend_diamond" field.</summary>
    public const int SpendDiamondFieldNumber = 4;
    private uint spendDiamond_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint SpendDiamond {
      get { return spendDiamond_; }
      set {
        spendDiamond_ = value;
      }
    }

    /// <summary>Field number for the "object_list" field.</summary>
    public const int ObjectListFieldNumber = 5;
    /// <summary>
    /// Tag 42 is field 5 with wire type 2 (5 &lt;&lt; 3 | 2), which means length-delimited. It must
    /// match the case 42 branch in MergeFrom, otherwise parsed entries go to the unknown fields.
    /// </summary>
    private static readonly pb::FieldCodec<global::GameProto.Add_object_info> _repeated_objectList_codec
        = pb::FieldCodec.ForMessage(42, global::GameProto.Add_object_info.Parser);
    /// <summary>
    /// Readonly and never null, so Equals, GetHashCode and WriteTo use it without checks.
    /// ObjectList has no setter, so callers change the list in place.
    /// </summary>
    private readonly pbc::RepeatedField<global::GameProto.Add_object_info> objectList_ = new pbc::RepeatedField<global::GameProto.Add_object_info>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::GameProto.Add_object_info> ObjectList {
      get { return objectList_; }
    }

    /// <summary>Field number for the "floating_list" field.</summary>
    public const int FloatingListFieldNumber = 6;
    /// <summary>
    /// Tag 50 is field 6, length-delimited (6 &lt;&lt; 3 | 2), and pairs with case 50 in MergeFrom.
    /// </summary>
    private static readonly pb::FieldCodec<global::GameProto.Map_object_data> _repeated_floatingList_codec
        = pb::FieldCodec.ForMessage(50, global::GameProto.Map_object_data.Parser);
    private readonly pbc::RepeatedField<global::GameProto.Map_object_data> floatingList_ = new pbc::RepeatedField<global::GameProto.Map_object_data>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::GameProto.Map_object_data> FloatingList {
      get { return floatingList_; }
    }

    /// <summary>Field number for the "chapter_info" field.</summary>
    public const int ChapterInfoFieldNumber = 7;
    /// <summary>
    /// Null means the field is absent. A non-null but empty Chapter_info is still written, as tag
    /// 58 followed by a zero length, so null and empty do not round-trip the same way.
    /// </summary>
    private global::GameProto.Chapter_info chapterInfo_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Chapter_info ChapterInfo {
      get { return chapterInfo_; }
      set {
        chapterInfo_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Finish_level_event);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Finish_level_event other) {
      // Null is never equal, and the same reference is always equal. Any other object is compared
      // field by field, then by unknown fields.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Level != other.Level) return false;
      if (BoxId != other.BoxId) return false;
      if (ConfigIndex != other.ConfigIndex) return false;
      if (SpendDiamond != other.SpendDiamond) return false;
      // RepeatedField equality compares element by element in order, so the same items in a
      // different order make the messages unequal.
      if(!objectList_.Equals(other.objectList_)) return false;
      if(!floatingList_.Equals(other.floatingList_)) return false;
      if (!object.Equals(ChapterInfo, other.ChapterInfo)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Default-valued fields are left out of the XOR. A message whose scalars are all zero
      // therefore hashes the same as a new one, which keeps the hash in line with Equals.
      int hash = 1;
      if (Level != 0) hash ^= Level.GetHashCode();
      if (BoxId != 0) hash ^= BoxId.GetHashCode();
      if (ConfigIndex != 0) hash ^= ConfigIndex.GetHashCode();
      if (SpendDiamond != 0) hash ^= SpendDiamond.GetHashCode();
      hash ^= objectList_.GetHashCode();
      hash ^= floatingList_.GetHashCode();
      if (chapterInfo_ != null) hash ^= ChapterInfo.GetHashCode();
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
      // Tag 8 is field 1 with wire type 0 (varint). Fields go out in field-number order, which is
      // the order CalculateSize counts them.
      if (Level != 0) {
        output.WriteRawTag(8);
        output.WriteUInt32(Level);
      }
      if (BoxId != 0) {
        output.WriteRawTag(16);
        output.WriteUInt32(BoxId);
      }
      if (ConfigIndex != 0) {
        output.WriteRawTag(24);
        output.WriteUInt32(ConfigIndex);
      }
      if (SpendDiamond != 0) {
        output.WriteRawTag(32);
        output.WriteUInt32(SpendDiamond);
      }
      // An empty list writes nothing, and each element is written with its own tag 42 and length
      // prefix.
      objectList_.WriteTo(output, _repeated_objectList_codec);
      floatingList_.WriteTo(output, _repeated_floatingList_codec);
      // Tag 58 is field 7, length-delimited. WriteMessage writes the nested length before the
      // nested bytes.
      if (chapterInfo_ != null) {
        output.WriteRawTag(58);
        output.WriteMessage(ChapterInfo);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must count exactly what WriteTo emits. Each tag takes one byte because every tag here is
      // below 128. For example, Level 300 needs a 2-byte varint, so it adds 1 + 2 = 3.
      int size = 0;
      if (Level != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Level);
      }
      if (BoxId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(BoxId);
      }
      if (ConfigIndex != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ConfigIndex);
      }
      if (SpendDiamond != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(SpendDiamond);
      }
      size += objectList_.CalculateSize(_repeated_objectList_codec);
      size += floatingList_.CalculateSize(_repeated_floatingList_codec);
      if (chapterInfo_ != null) {
        // ComputeMessageSize already includes the length prefix, so only the one tag byte is added
        // to it.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ChapterInfo);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Finish_level_event other) {
      // A null source does nothing. Non-zero scalars overwrite the current ones, but a zero in the
      // source can never clear a value already set here.
      if (other == null) {
        return;
      }
      if (other.Level != 0) {
        Level = other.Level;
      }
      if (other.BoxId != 0) {
        BoxId = other.BoxId;
      }
      if (other.ConfigIndex != 0) {
        ConfigIndex = other.ConfigIndex;
      }
      if (other.SpendDiamond != 0) {
        SpendDiamond = other.SpendDiamond;
      }
      // Lists are appended, not replaced: 2 existing objects merged with 3 incoming gives 5.
      objectList_.Add(other.objectList_);
      floatingList_.Add(other.floatingList_);
      if (other.chapterInfo_ != null) {
        // A target chapter is created before merging so that nested fields are combined one by
        // one, instead of the two messages sharing a reference.
        if (chapterInfo_ == null) {
          ChapterInfo = new global::GameProto.Chapter_info();
        }
        ChapterInfo.MergeFrom(other.ChapterInfo);
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or of the current length limit, which ends the
      // loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unrecognized tags are read and stored rather than skipped, so WriteTo can emit them
            // again.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            Level = input.ReadUInt32();
            break;
          }
          case 16: {
            BoxId = input.ReadUInt32();
            break;
          }
          case 24: {
            ConfigIndex = input.ReadUInt32();
            break;
          }
          case 32: {
            SpendDiamond = input.ReadUInt32();
            break;
          }
          case 42: {
            // Each occurrence of tag 42 appends entries, so repeated occurrences add up instead of
            // replacing earlier ones.
            objectList_.AddEntriesFrom(input, _repeated_objectList_codec);
            break;
          }
          case 50: {
            floatingList_.AddEntriesFrom(input, _repeated_floatingList_codec);
            break;
          }
          case 58: {
            // If tag 58 appears more than once, the later bytes are merged into the chapter
            // already read rather than replacing it.
            if (chapterInfo_ == null) {
              ChapterInfo = new global::GameProto.Chapter_info();
            }
            input.ReadMessage(ChapterInfo);
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
