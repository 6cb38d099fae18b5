/*
 * Holds an ordered list of Alliance_member_data messages and converts it to and from the protobuf
 * wire format. Reading goes through MergeFrom(CodedInputStream), which appends each field-1 record
 * to list_ using the shared static codec. Writing goes through WriteTo, and CalculateSize counts
 * the same bytes with the same codec. Tags the parser does not recognise are kept in
 * _unknownFields, so they survive a read-then-write round trip. Equality, hashing, cloning and
 * merging all include those unknown fields.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Alliance_member_list : pb::IMessage<Alliance_member_list> {
    /// <summary>
    /// Parser builds every instance through the parameterless constructor, so OnConstruction also
    /// runs for parsed messages.
    /// </summary>
    private static readonly pb::MessageParser<Alliance_member_list> _parser = new pb::MessageParser<Alliance_member_list>(() => new Alliance_member_list());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Alliance_member_list> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // The descriptor is found by its position in the GameData reflection's message type list, so
      // this index must match where the message sits there.
      get { return global::GameProto.GameDataReflection.Descriptor.MessageTypes[20]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Alliance_member_list() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Alliance_member_list(Alliance_member_list other) : this() {
      // The copy gets its own list instance, so adding or removing entries on one list leaves the
      // other unchanged.
      list_ = other.list_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Alliance_member_list Clone() {
      return new Alliance_member_list(this);
    }

    /// <summary>Field number for the "list" field.</summary>
    public const int ListFieldNumber = 1;
    /// <summary>
    /// Tag 10 is field number 1 with wire type 2 (length-delimited): 1 &lt;&lt; 3 | 2 = 10. Each
    /// element is written as its own tagged, length-prefixed record. WriteTo, CalculateSize and the
    /// parser all share this one codec.
    /// </summary>
    private static readonly pb::FieldCodec<global::GameProto.Alliance_member_data> _repeated_list_codec
        = pb::FieldCodec.ForMessage(10, global::GameProto.Alliance_member_data.Parser);
    /// <summary>
    /// The field is readonly and never null. Callers change its contents through List but cannot
    /// replace the collection.
    /// </summary>
    private readonly pbc::RepeatedField<global::GameProto.Alliance_member_data> list_ = new pbc::RepeatedField<global::GameProto.Alliance_member_data>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::GameProto.Alliance_member_data> List {
      get { return list_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Alliance_member_list);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Alliance_member_list other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Lists are compared element by element in order, so the same members in a different order
      // make the messages unequal.
      if(!list_.Equals(other.list_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // The hash starts at 1 and XORs in each part. A null unknown-field set adds nothing.
      int hash = 1;
      hash ^= list_.GetHashCode();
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
      // An empty list writes nothing; otherwise it writes one tag-10 record per element.
      list_.WriteTo(output, _repeated_list_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // This mirrors WriteTo, with the same codec and the same unknown-field bytes, so the
      // reported size matches what is actually written.
      size += list_.CalculateSize(_repeated_list_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Alliance_member_list other) {
      if (other == null) {
        return;
      }
      // Merging appends the other message's entries after this one's rather than replacing them.
      // If this list holds 2 members and other holds 3, the result holds 5 in that order.
      list_.Add(other.list_);
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unrecognised tags are stored rather than dropped, so WriteTo emits them again.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            // AddEntriesFrom appends. A stream with several tag-10 records accumulates all of
            // them, and parsing into a non-empty list adds to what it already holds.
            list_.AddEntriesFrom(input, _repeated_list_codec);
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
