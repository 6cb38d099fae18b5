/*
 * Carries a list of Coord values as a protobuf message with a single repeated field. The list is
 * written as one tag-10 entry per coord, so an empty list produces no bytes apart from any kept
 * unknown fields. An instance with no coords and no unknown fields equals any other such instance.
 * Reading and merging both append to the list, so parsing into an instance that already holds
 * coords adds to them rather than replacing them.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Plunder_del_dark : pb::IMessage<Plunder_del_dark> {
    private static readonly pb::MessageParser<Plunder_del_dark> _parser = new pb::MessageParser<Plunder_del_dark>(() => new Plunder_del_dark());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Plunder_del_dark> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // The descriptor is index 79 in NetworkReflection's message list; reordering that schema's
      // messages would change which descriptor this returns.
      get { return global::GameProto.NetworkReflection.Descriptor.MessageTypes[79]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Plunder_del_dark() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Plunder_del_dark(Plunder_del_dark other) : this() {
      // The copy gets its own list; coordList_ can be set only in a constructor because it is
      // readonly.
      coordList_ = other.coordList_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Plunder_del_dark Clone() {
      return new Plunder_del_dark(this);
    }

    /// <summary>Field number for the "coord_list" field.</summary>
    public const int CoordListFieldNumber = 1;
    /// <summary>
    /// Tag 10 is field 1, length-delimited (1 &lt;&lt; 3 | 2). WriteTo, CalculateSize and
    /// AddEntriesFrom all use this codec, so they agree on the encoding.
    /// </summary>
    private static readonly pb::FieldCodec<global::GameProto.Coord> _repeated_coordList_codec
        = pb::FieldCodec.ForMessage(10, global::GameProto.Coord.Parser);
    private readonly pbc::RepeatedField<global::GameProto.Coord> coordList_ = new pbc::RepeatedField<global::GameProto.Coord>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::GameProto.Coord> CoordList {
      get { return coordList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Plunder_del_dark);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Plunder_del_dark other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Lists are compared entry by entry, so [a, b] and [b, a] are not equal.
      if(!coordList_.Equals(other.coordList_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      hash ^= coordList_.GetHashCode();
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
      coordList_.WriteTo(output, _repeated_coordList_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // If each of two coords encodes to 5 bytes, this adds 2 × (1 tag byte + 1 length byte + 5) =
      // 14.
      size += coordList_.CalculateSize(_repeated_coordList_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Plunder_del_dark other) {
      if (other == null) {
        return;
      }
      // Appends other's coords after this list's own; nothing is deduplicated.
      coordList_.Add(other.coordList_);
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
          // Only field 1 as a length-delimited entry is recognised. Any other tag, including field
          // 1 with a different wire type, goes to _unknownFields.
          case 10: {
            coordList_.AddEntriesFrom(input, _repeated_coordList_codec);
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
