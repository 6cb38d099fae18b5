/*
 * Carries one shop action as a protobuf message: an operation code, a repeated list of
 * Shop_act_data, an optional single Shop_item_data, a shop type and an unsigned level index.
 * Scalar and enum fields follow proto3 rules: a value equal to its default (zero or the zero enum
 * member) is not written, not counted in the size and not copied by a merge. Data is tracked by
 * null rather than by value. CalculateSize and WriteTo test the same conditions in the same order,
 * which keeps the computed length equal to the bytes written. Parsing goes through
 * MergeFrom(CodedInputStream), which dispatches on wire tags and keeps unrecognised fields so they
 * are written out again.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Shop_event : pb::IMessage<Shop_event> {
    private static readonly pb::MessageParser<Shop_event> _parser = new pb::MessageParser<Shop_event>(() => new Shop_event());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Shop_event> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Unlike the item and list messages, this type is found by its position in the Network file
      // descriptor's message list, not the GameData one.
      get { return global::GameProto.NetworkReflection.Descriptor.MessageTypes[82]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Shop_event() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Shop_event(Shop_event other) : this() {
      // The enums and the uint are copied by value. The list is cloned, and Data is copied through
      // Shop_item_data.Clone, so changing the copy's Data leaves the source's Data unchanged.
      operate_ = other.operate_;
      objectList_ = other.objectList_.Clone();
      // A null Data stays null in the copy, which keeps "not set" distinct from an empty
      // Shop_item_data.
      data_ = other.data_ != null ? other.data_.Clone() : null;
      type_ = other.type_;
      levelIndex_ = other.levelIndex_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Shop_event Clone() {
      return new Shop_event(this);
    }

    /// <summary>Field number for the "operate" field.</summary>
    public const int OperateFieldNumber = 1;
    /// <summary>
    /// Starts at the zero member, which also counts as unset: WriteTo skips it, and MergeFrom never
    /// copies it over another value.
    /// </summary>
    private global::GameProto.Shop_operate operate_ = global::GameProto.Shop_operate.ShopDefault;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Shop_operate Operate {
      get { return operate_; }
      set {
        operate_ = value;
      }
    }

    /// <summary>Field number for the "object_list" field.</summary>
    public const int ObjectListFieldNumber = 2;
    /// <summary>
    /// Tag 18 is (2 &lt;&lt; 3) | 2, meaning field 2 with the length-delimited wire type. Each list
    /// element is written under its own tag.
    /// </summary>
    private static readonly pb::FieldCodec<global::GameProto.Shop_act_data> _repeated_objectList_codec
        = pb::FieldCodec.ForMessage(18, global::GameProto.Shop_act_data.Parser);
    private readonly pbc::RepeatedField<global::GameProto.Shop_act_data> objectList_ = new pbc::RepeatedField<global::GameProto.Shop_act_data>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::GameProto.Shop_act_data> ObjectList {
      get { return objectList_; }
    }

    /// <summary>Field number for the "data" field.</summary>
    public const int DataFieldNumber = 3;
    /// <summary>
    /// Null means the field is absent. Assigning null clears it, and WriteTo then leaves out tag 26
    /// entirely.
    /// </summary>
    private global::GameProto.Shop_item_data data_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Shop_item_data Data {
      get { return data_; }
      set {
        data_ = value;
      }
    }

    /// <summary>Field number for the "type" field.</summary>
    public const int TypeFieldNumber = 4;
    private global::GameProto.Shop_type type_ = global::GameProto.Shop_type.DefaultShop;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Shop_type Type {
      get { return type_; }
      set {
        type_ = value;
      }
    }

    /// <summary>Field number for the "level_index" field.</summary>
    public const int LevelIndexFieldNumber = 5;
    private uint levelIndex_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint LevelIndex {
      get { return levelIndex_; }
      set {
        levelIndex_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Shop_event);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Shop_event other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Operate != other.Operate) return false;
      if(!objectList_.Equals(other.objectList_)) return false;
      // object.Equals handles the case where one or both Data values are null before it calls
      // Shop_item_data.Equals.
      if (!object.Equals(Data, other.Data)) return false;
      if (Type != other.Type) return false;
      if (LevelIndex != other.LevelIndex) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Default values are left out of the hash, the same way they are left off the wire.
      if (Operate != global::GameProto.Shop_operate.ShopDefault) hash ^= Operate.GetHashCode();
      hash ^= objectList_.GetHashCode();
      if (data_ != null) hash ^= Data.GetHashCode();
      if (Type != global::GameProto.Shop_type.DefaultShop) hash ^= Type.GetHashCode();
      if (LevelIndex != 0) hash ^= LevelIndex.GetHashCode();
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
      if (Operate != global::GameProto.Shop_operate.ShopDefault) {
        // Tag 8 is (1 << 3) | 0, meaning field 1 sent as a varint, which is how enum numbers are
        // encoded.
        output.WriteRawTag(8);
        output.WriteEnum((int) Operate);
      }
      objectList_.WriteTo(output, _repeated_objectList_codec);
      if (data_ != null) {
        output.WriteRawTag(26);
        // WriteMessage writes the nested message's length before its bytes. That is why
        // CalculateSize counts Data through ComputeMessageSize.
        output.WriteMessage(Data);
      }
      if (Type != global::GameProto.Shop_type.DefaultShop) {
        output.WriteRawTag(32);
        output.WriteEnum((int) Type);
      }
      if (LevelIndex != 0) {
        // Tag 40 is (5 << 3) | 0, meaning field 5 sent as a varint.
        output.WriteRawTag(40);
        output.WriteUInt32(LevelIndex);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Operate != global::GameProto.Shop_operate.ShopDefault) {
        // Each tag here fits in one byte because the field number is below 16, hence the leading
        // 1. For example, Operate = ShopBuy (3) adds 1 + 1 = 2 bytes.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Operate);
      }
      size += objectList_.CalculateSize(_repeated_objectList_codec);
      if (data_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Data);
      }
      if (Type != global::GameProto.Shop_type.DefaultShop) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Type);
      }
      if (LevelIndex != 0) {
        // For example, LevelIndex = 300 needs a two-byte varint, so this adds 1 + 2 = 3 bytes.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(LevelIndex);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Shop_event other) {
      if (other == null) {
        return;
      }
      // Unset and zero look the same, so a merge can never reset Operate back to ShopDefault. Only
      // non-default values overwrite.
      if (other.Operate != global::GameProto.Shop_operate.ShopDefault) {
        Operate = other.Operate;
      }
      objectList_.Add(other.objectList_);
      if (other.data_ != null) {
        // Merges field by field into the existing Data rather than replacing it, and creates an
        // empty one first when this message has none.
        if (data_ == null) {
          Data = new global::GameProto.Shop_item_data();
        }
        Data.MergeFrom(other.Data);
      }
      if (other.Type != global::GameProto.Shop_type.DefaultShop) {
        Type = other.Type;
      }
      if (other.LevelIndex != 0) {
        LevelIndex = other.LevelIndex;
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
            // Casting the raw number keeps values that have no named Shop_operate member as plain
            // numbers instead of rejecting them.
            Operate = (global::GameProto.Shop_operate) input.ReadEnum();
            break;
          }
          case 18: {
            objectList_.AddEntriesFrom(input, _repeated_objectList_codec);
            break;
          }
          case 26: {
            // A repeated tag 26 merges into the Data already read, so a later occurrence
            // overwrites only the item fields it sets.
            if (data_ == null) {
              Data = new global::GameProto.Shop_item_data();
            }
            input.ReadMessage(Data);
            break;
          }
          case 32: {
            Type = (global::GameProto.Shop_type) input.ReadEnum();
            break;
          }
          case 40: {
            LevelIndex = input.ReadUInt32();
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
