/*
 * Wraps a single list of Monthly_card_info entries and converts it to and from the protobuf wire
 * format. Each entry is written as its own tagged, length-prefixed record. An empty list with no
 * unknown fields therefore encodes to zero bytes. Reading and merging only append, so a caller
 * that wants to replace the contents has to clear CardInfo first. Equality and hashing depend on
 * the order of the entries as well as on the entries themselves.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Monthly_card_data : pb::IMessage<Monthly_card_data> {
    private static readonly pb::MessageParser<Monthly_card_data> _parser = new pb::MessageParser<Monthly_card_data>(() => new Monthly_card_data());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Monthly_card_data> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Takes entry 78 of the GameData descriptor's message list.
      get { return global::GameProto.GameDataReflection.Descriptor.MessageTypes[78]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Monthly_card_data() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Monthly_card_data(Monthly_card_data other) : this() {
      // The list field is readonly, so the copy has to be assigned here in the constructor,
      // through the list's Clone method.
      cardInfo_ = other.cardInfo_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Monthly_card_data Clone() {
      return new Monthly_card_data(this);
    }

    /// <summary>Field number for the "card_info" field.</summary>
    public const int CardInfoFieldNumber = 1;
    /// <summary>
    /// Tag 10 is field 1 with the length-delimited type ((1 &lt;&lt; 3) | 2).
    /// </summary>
    private static readonly pb::FieldCodec<global::GameProto.Monthly_card_info> _repeated_cardInfo_codec
        = pb::FieldCodec.ForMessage(10, global::GameProto.Monthly_card_info.Parser);
    /// <summary>
    /// Getter only, so callers edit the list in place rather than swapping it.
    /// </summary>
    private readonly pbc::RepeatedField<global::GameProto.Monthly_card_info> cardInfo_ = new pbc::RepeatedField<global::GameProto.Monthly_card_info>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::GameProto.Monthly_card_info> CardInfo {
      get { return cardInfo_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Monthly_card_data);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Monthly_card_data other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // The comparison goes element by element in order, so the same entries in a different order
      // are unequal.
      if(!cardInfo_.Equals(other.cardInfo_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // The list hash is XORed into the seed 1 even when the list is empty.
      hash ^= cardInfo_.GetHashCode();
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
      // Writes one record per entry in list order; two entries with 8-byte bodies take 2 × (1 tag
      // + 1 length + 8) = 20 bytes.
      cardInfo_.WriteTo(output, _repeated_cardInfo_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // The codec sums the tag, length prefix and body of every entry, matching what WriteTo
      // emits.
      size += cardInfo_.CalculateSize(_repeated_cardInfo_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Monthly_card_data other) {
      if (other == null) {
        return;
      }
      // Appends other's entries after this instance's; merging the same message twice doubles its
      // entries, because nothing removes duplicates.
      cardInfo_.Add(other.cardInfo_);
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reads until ReadTag returns 0; each tag 10 record adds one entry.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Undeclared tags are kept and written back after the list.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            cardInfo_.AddEntriesFrom(input, _repeated_cardInfo_codec);
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
