/*
 * Groups the items of one shop into a protobuf message: a repeated list of Shop_item_data and the
 * Shop_type they belong to. Shop_data holds a list of these, so a shop's contents are read as
 * Shop_data, then each Shop_list_data, then each item. The list is always present and is only
 * appended to by merges and parsing. Type is written only when it differs from DefaultShop, and
 * unknown fields are carried through parsing and writing out again.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Shop_list_data : pb::IMessage<Shop_list_data> {
    private static readonly pb::MessageParser<Shop_list_data> _parser = new pb::MessageParser<Shop_list_data>(() => new Shop_list_data());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Shop_list_data> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Resolved by its position in the GameData file descriptor's message list, so the index has
      // to match that list's order.
      get { return global::GameProto.GameDataReflection.Descriptor.MessageTypes[53]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Shop_list_data() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Shop_list_data(Shop_list_data other) : this() {
      // The copy receives its own cloned list, so list changes on one side do not show on the
      // other. Type is a plain value copy.
      shopItem_ = other.shopItem_.Clone();
      type_ = other.type_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Shop_list_data Clone() {
      return new Shop_list_data(this);
    }

    /// <summary>Field number for the "shop_item" field.</summary>
    public const int ShopItemFieldNumber = 1;
    /// <summary>
    /// Tag 10 is (1 &lt;&lt; 3) | 2, meaning field 1 length-delimited. Each Shop_item_data is
    /// written under its own tag.
    /// </summary>
    private static readonly pb::FieldCodec<global::GameProto.Shop_item_data> _repeated_shopItem_codec
        = pb::FieldCodec.ForMessage(10, global::GameProto.Shop_item_data.Parser);
    private readonly pbc::RepeatedField<global::GameProto.Shop_item_data> shopItem_ = new pbc::RepeatedField<global::GameProto.Shop_item_data>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::GameProto.Shop_item_data> ShopItem {
      get { return shopItem_; }
    }

    /// <summary>Field number for the "type" field.</summary>
    public const int TypeFieldNumber = 2;
    /// <summary>
    /// DefaultShop is the zero member, so a list of that type sends no tag 16, and a list read
    /// without the tag comes back as DefaultShop.
    /// </summary>
    private global::GameProto.Shop_type type_ = global::GameProto.Shop_type.DefaultShop;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Shop_type Type {
      get { return type_; }
      set {
        type_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Shop_list_data);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Shop_list_data other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Items must match in count, order and content for the two lists to be equal.
      if(!shopItem_.Equals(other.shopItem_)) return false;
      if (Type != other.Type) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      hash ^= shopItem_.GetHashCode();
      if (Type != global::GameProto.Shop_type.DefaultShop) hash ^= Type.GetHashCode();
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
      // Items are written before Type. Readers accept fields in any order, but CalculateSize must
      // add up the same parts that are written here.
      shopItem_.WriteTo(output, _repeated_shopItem_codec);
      if (Type != global::GameProto.Shop_type.DefaultShop) {
        output.WriteRawTag(16);
        output.WriteEnum((int) Type);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      size += shopItem_.CalculateSize(_repeated_shopItem_codec);
      if (Type != global::GameProto.Shop_type.DefaultShop) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Type);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Shop_list_data other) {
      if (other == null) {
        return;
      }
      // Appends the other list's items, so merging in an identical message doubles the item list.
      shopItem_.Add(other.shopItem_);
      // A DefaultShop type in the other message never overwrites an existing type.
      if (other.Type != global::GameProto.Shop_type.DefaultShop) {
        Type = other.Type;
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
            shopItem_.AddEntriesFrom(input, _repeated_shopItem_codec);
            break;
          }
          case 16: {
            // Tag 16 is (2 << 3) | 0, meaning the enum as a varint. Numbers with no named
            // Shop_type member are kept as they are.
            Type = (global::GameProto.Shop_type) input.ReadEnum();
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
