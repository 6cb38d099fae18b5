/*
 * Wraps a repeated list of Shop_list_data entries as a protobuf message that can be cloned,
 * compared, sized, written and read back. CalculateSize must agree byte for byte with what WriteTo
 * emits, and both walk the list through the one shared codec for field 1. Reading loops over wire
 * tags and appends each list entry as it arrives. Any field it does not recognise goes into
 * _unknownFields, so a later WriteTo sends it back out unchanged.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Shop_data : pb::IMessage<Shop_data> {
    /// <summary>
    /// All callers share one parser. Its factory builds a fresh, empty Shop_data for every parse,
    /// so parsed messages never share state.
    /// </summary>
    private static readonly pb::MessageParser<Shop_data> _parser = new pb::MessageParser<Shop_data>(() => new Shop_data());
    /// <summary>
    /// Stays null until an unrecognised field is read or merged in, and every method checks for
    /// null before using it.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Shop_data> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Looks the type up by its position in the GameData file descriptor's message list, so the
      // index has to follow any reordering of messages there.
      get { return global::GameProto.GameDataReflection.Descriptor.MessageTypes[52]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Shop_data() {
      // When no other part of the partial class implements OnConstruction, the language drops this
      // call, so construction only runs the field initialisers.
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Shop_data(Shop_data other) : this() {
      // The copy gets its own list through Clone, so adding to or removing from the copy's list
      // leaves the source's list as it was.
      listData_ = other.listData_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Shop_data Clone() {
      return new Shop_data(this);
    }

    /// <summary>Field number for the "list_data" field.</summary>
    public const int ListDataFieldNumber = 1;
    /// <summary>
    /// Wire tag 10 is field 1 shifted left three bits with wire type 2 (length-delimited): (1
    /// &lt;&lt; 3) | 2 = 10. This is the tag MergeFrom matches.
    /// </summary>
    private static readonly pb::FieldCodec<global::GameProto.Shop_list_data> _repeated_listData_codec
        = pb::FieldCodec.ForMessage(10, global::GameProto.Shop_list_data.Parser);
    /// <summary>
    /// The field is readonly and created once, so ListData never returns null. Callers change the
    /// contents rather than replacing the list.
    /// </summary>
    private readonly pbc::RepeatedField<global::GameProto.Shop_list_data> listData_ = new pbc::RepeatedField<global::GameProto.Shop_list_data>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::GameProto.Shop_list_data> ListData {
      get { return listData_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Shop_data);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Shop_data other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // List equality compares element by element in order, so the same entries in a different
      // order make the messages unequal.
      if(!listData_.Equals(other.listData_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts from 1 and XORs in each part, so an empty list with no unknown fields still gives a
      // fixed value.
      int hash = 1;
      hash ^= listData_.GetHashCode();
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
      listData_.WriteTo(output, _repeated_listData_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      size += listData_.CalculateSize(_repeated_listData_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Shop_data other) {
      if (other == null) {
        return;
      }
      // Appends the other message's entries after the existing ones rather than replacing them, so
      // merging the same message twice duplicates its entries.
      listData_.Add(other.listData_);
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or of the current length limit, and that ends
      // the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            // Each occurrence of tag 10 carries one length-delimited Shop_list_data, which is
            // parsed and appended in arrival order.
            listData_.AddEntriesFrom(input, _repeated_listData_codec);
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
