/*
 * Carries an unsigned Index, an optional Map_object_data and a list of Monster_data as one
 * protobuf message that can be read from and written to the wire format. On writing, Index is left
 * out when zero, Data when null, and the list emits one entry per element; CalculateSize mirrors
 * WriteTo so a caller can size a buffer before writing. Both MergeFrom overloads follow the same
 * rules. A non-zero Index overwrites the current one, Data is merged into an existing instance
 * rather than replaced, and list elements are appended. Unrecognised wire fields are kept and
 * written back out.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Buy_vip_shop_article_event : pb::IMessage<Buy_vip_shop_article_event> {
    private static readonly pb::MessageParser<Buy_vip_shop_article_event> _parser = new pb::MessageParser<Buy_vip_shop_article_event>(() => new Buy_vip_shop_article_event());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Buy_vip_shop_article_event> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // The descriptor is looked up by its position in the network reflection descriptor's message
      // list, so this index has to match that list.
      get { return global::GameProto.NetworkReflection.Descriptor.MessageTypes[109]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Buy_vip_shop_article_event() {
      OnConstruction();
    }

    partial void OnConstruction();

    /// <summary>
    /// Data is copied through its own Clone when it is present and stays null otherwise. The list
    /// is copied with RepeatedField.Clone, so adding to or removing from the copy's list leaves the
    /// source's list as it was.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Buy_vip_shop_article_event(Buy_vip_shop_article_event other) : this() {
      index_ = other.index_;
      data_ = other.data_ != null ? other.data_.Clone() : null;
      monsterList_ = other.monsterList_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Buy_vip_shop_article_event Clone() {
      return new Buy_vip_shop_article_event(this);
    }

    /// <summary>Field number for the "index" field.</summary>
    public const int IndexFieldNumber = 1;
    private uint index_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Index {
      get { return index_; }
      set {
        index_ = value;
      }
    }

    /// <summary>Field number for the "data" field.</summary>
    public const int DataFieldNumber = 2;
    /// <summary>
    /// Null means the field is absent. WriteTo, CalculateSize, GetHashCode and both MergeFrom
    /// overloads all test data_ for null rather than comparing against an empty message.
    /// </summary>
    private global::GameProto.Map_object_data data_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Map_object_data Data {
      get { return data_; }
      set {
        data_ = value;
      }
    }

    /// <summary>Field number for the "monster_list" field.</summary>
    public const int MonsterListFieldNumber = 3;
    /// <summary>
    /// Tag 26 is field 3 with the length-delimited wire type, (3 &lt;&lt; 3) | 2. Each element is
    /// written under this tag with its own length prefix, and the same codec parses each one back
    /// with Monster_data.Parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::GameProto.Monster_data> _repeated_monsterList_codec
        = pb::FieldCodec.ForMessage(26, global::GameProto.Monster_data.Parser);
    /// <summary>
    /// The list is readonly and has no setter, so it is never null. Callers change its contents
    /// through the MonsterList property.
    /// </summary>
    private readonly pbc::RepeatedField<global::GameProto.Monster_data> monsterList_ = new pbc::RepeatedField<global::GameProto.Monster_data>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::GameProto.Monster_data> MonsterList {
      get { return monsterList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Buy_vip_shop_article_event);
    }

    /// <summary>
    /// Data is compared with object.Equals, so two nulls count as equal while null against a
    /// present message does not. The list must match element by element in the same order.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Buy_vip_shop_article_event other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Index != other.Index) return false;
      if (!object.Equals(Data, other.Data)) return false;
      if(!monsterList_.Equals(other.monsterList_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (Index != 0) hash ^= Index.GetHashCode();
      if (data_ != null) hash ^= Data.GetHashCode();
      hash ^= monsterList_.GetHashCode();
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
    /// Fields are written in field-number order: Index as a varint under tag 8, then Data
    /// length-prefixed under tag 18, then each list element under tag 26, and finally the unknown
    /// fields.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Index != 0) {
        output.WriteRawTag(8);
        output.WriteUInt32(Index);
      }
      if (data_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(Data);
      }
      monsterList_.WriteTo(output, _repeated_monsterList_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    /// <summary>
    /// ComputeMessageSize already includes Data's length prefix, so only the one tag byte is added.
    /// The list's codec counts a tag and a length prefix for every element, and an empty list adds
    /// 0.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Index != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Index);
      }
      if (data_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Data);
      }
      size += monsterList_.CalculateSize(_repeated_monsterList_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Buy_vip_shop_article_event other) {
      if (other == null) {
        return;
      }
      if (other.Index != 0) {
        Index = other.Index;
      }
      if (other.data_ != null) {
        // An empty Data is created first so that the source's values are merged into it field by
        // field. A Data that is already present keeps any values the source leaves at their
        // defaults.
        if (data_ == null) {
          Data = new global::GameProto.Map_object_data();
        }
        Data.MergeFrom(other.Data);
      }
      monsterList_.Add(other.monsterList_);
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
            Index = input.ReadUInt32();
            break;
          }
          // If field 2 appears more than once in the input, each later occurrence merges into the
          // same Data instance instead of replacing it.
          case 18: {
            if (data_ == null) {
              Data = new global::GameProto.Map_object_data();
            }
            input.ReadMessage(Data);
            break;
          }
          case 26: {
            // Entries are appended to the list, so elements from repeated occurrences of field 3
            // add up rather than overwrite each other.
            monsterList_.AddEntriesFrom(input, _repeated_monsterList_codec);
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
