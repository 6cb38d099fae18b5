/*
 * Carries three lists, of Product_info, Group_data and Price_info entries, and moves them to and
 * from the protobuf wire format. Each list is a readonly RepeatedField created with the instance,
 * so its property never returns null; callers change a list's contents but cannot replace the
 * list. Each static FieldCodec holds the tag and parser for one list and is passed to every write,
 * size and read call on that list, which keeps those three operations consistent. Merging, whether
 * from another instance or from a stream, appends entries, so both order and duplicates are kept.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class All_product_data : pb::IMessage<All_product_data> {
    private static readonly pb::MessageParser<All_product_data> _parser = new pb::MessageParser<All_product_data>(() => new All_product_data());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<All_product_data> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Entry 129 of the Network descriptor's message list describes this type.
      get { return global::GameProto.NetworkReflection.Descriptor.MessageTypes[129]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public All_product_data() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public All_product_data(All_product_data other) : this() {
      // Each list is copied with RepeatedField.Clone, which gives the copy its own list, so adding
      // or removing entries in one list does not change the other.
      list_ = other.list_.Clone();
      groupList_ = other.groupList_.Clone();
      priceList_ = other.priceList_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public All_product_data Clone() {
      return new All_product_data(this);
    }

    /// <summary>Field number for the "list" field.</summary>
    public const int ListFieldNumber = 1;
    /// <summary>
    /// Tag 10 is field 1 with wire type 2 (length-delimited); each Product_info is written under
    /// its own tag and length, and read back with Product_info.Parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::GameProto.Product_info> _repeated_list_codec
        = pb::FieldCodec.ForMessage(10, global::GameProto.Product_info.Parser);
    /// <summary>
    /// Declared readonly and exposed without a setter, so this list object lives as long as the
    /// message and is only ever filled or emptied.
    /// </summary>
    private readonly pbc::RepeatedField<global::GameProto.Product_info> list_ = new pbc::RepeatedField<global::GameProto.Product_info>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::GameProto.Product_info> List {
      get { return list_; }
    }

    /// <summary>Field number for the "group_list" field.</summary>
    public const int GroupListFieldNumber = 2;
    /// <summary>
    /// Tag 18 is field 2 with wire type 2: 2 &lt;&lt; 3 | 2 = 18.
    /// </summary>
    private static readonly pb::FieldCodec<global::GameProto.Group_data> _repeated_groupList_codec
        = pb::FieldCodec.ForMessage(18, global::GameProto.Group_data.Parser);
    private readonly pbc::RepeatedField<global::GameProto.Group_data> groupList_ = new pbc::RepeatedField<global::GameProto.Group_data>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::GameProto.Group_data> GroupList {
      get { return groupList_; }
    }

    /// <summary>Field number for the "price_list" field.</summary>
    public const int PriceListFieldNumber = 3;
    /// <summary>
    /// Tag 26 is field 3 with wire type 2: 3 &lt;&lt; 3 | 2 = 26.
    /// </summary>
    private static readonly pb::FieldCodec<global::GameProto.Price_info> _repeated_priceList_codec
        = pb::FieldCodec.ForMessage(26, global::GameProto.Price_info.Parser);
    private readonly pbc::RepeatedField<global::GameProto.Price_info> priceList_ = new pbc::RepeatedField<global::GameProto.Price_info>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::GameProto.Price_info> PriceList {
      get { return priceList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as All_product_data);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(All_product_data other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // RepeatedField equality compares the count and then the elements in order, so the same
      // entries in a different order are unequal.
      if(!list_.Equals(other.list_)) return false;
      if(!groupList_.Equals(other.groupList_)) return false;
      if(!priceList_.Equals(other.priceList_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Every list is hashed, even when it is empty; an empty list is never skipped here the way a
      // zero scalar field is.
      hash ^= list_.GetHashCode();
      hash ^= groupList_.GetHashCode();
      hash ^= priceList_.GetHashCode();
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
      // An empty list writes nothing; otherwise each element is written in list order, and the
      // lists are written in field-number order.
      list_.WriteTo(output, _repeated_list_codec);
      groupList_.WriteTo(output, _repeated_groupList_codec);
      priceList_.WriteTo(output, _repeated_priceList_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // For each element, a list's size adds the tag byte, the length prefix and the element's own
      // size.
      size += list_.CalculateSize(_repeated_list_codec);
      size += groupList_.CalculateSize(_repeated_groupList_codec);
      size += priceList_.CalculateSize(_repeated_priceList_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(All_product_data other) {
      if (other == null) {
        return;
      }
      // Appends other's entries after the existing ones; nothing is replaced or deduplicated, so
      // merging the same data twice doubles each list.
      list_.Add(other.list_);
      groupList_.Add(other.groupList_);
      priceList_.Add(other.priceList_);
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        // Entries for one list may be spread through the input; each occurrence appends, so the
        // order within a list follows the order in the stream.
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            list_.AddEntriesFrom(input, _repeated_list_codec);
            break;
          }
          case 18: {
            groupList_.AddEntriesFrom(input, _repeated_groupList_codec);
            break;
          }
          case 26: {
            priceList_.AddEntriesFrom(input, _repeated_priceList_codec);
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
