/*
 * Holds an ordered list of Game_common_status values as one repeated protobuf field and converts
 * it to and from binary form through Google.Protobuf. The shared codec writes the list packed
 * under tag 10, while parsing also accepts the unpacked form under tag 8; either way the values
 * are appended to statusList_. Merging and parsing only ever append, so values from several
 * sources accumulate in arrival order. Unknown fields are kept aside and written back after the
 * list.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Game_common_response_list : pb::IMessage<Game_common_response_list> {
    /// <summary>
    /// One shared parser; its factory lambda supplies a fresh instance with an empty list for every
    /// parse.
    /// </summary>
    private static readonly pb::MessageParser<Game_common_response_list> _parser = new pb::MessageParser<Game_common_response_list>(() => new Game_common_response_list());
    /// <summary>
    /// Null until an unrecognised field is read or merged in; every use is guarded against null.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Game_common_response_list> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Looks this type up by its index in the file descriptor's message list; that index has to
      // match the list's order.
      get { return global::GameProto.NetworkReflection.Descriptor.MessageTypes[86]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Game_common_response_list() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Game_common_response_list(Game_common_response_list other) : this() {
      // Clone gives the copy its own RepeatedField, so adding a status to one leaves the other's
      // count unchanged.
      statusList_ = other.statusList_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Game_common_response_list Clone() {
      return new Game_common_response_list(this);
    }

    /// <summary>Field number for the "status_list" field.</summary>
    public const int StatusListFieldNumber = 1;
    /// <summary>
    /// Tag 10 is field 1 with wire type 2, so the list is written packed: one tag, one total
    /// length, then each value as a varint. For example, three values 1, 2 and 3 take 1 + 1 + 3 = 5
    /// bytes. The two lambdas convert between the enum and its integer for that encoding.
    /// </summary>
    private static readonly pb::FieldCodec<global::GameProto.Game_common_status> _repeated_statusList_codec
        = pb::FieldCodec.ForEnum(10, x => (int) x, x => (global::GameProto.Game_common_status) x);
    private readonly pbc::RepeatedField<global::GameProto.Game_common_status> statusList_ = new pbc::RepeatedField<global::GameProto.Game_common_status>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::GameProto.Game_common_status> StatusList {
      get { return statusList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Game_common_response_list);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Game_common_response_list other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // List equality compares count and elements in order, so the same statuses in a different
      // order are not equal.
      if(!statusList_.Equals(other.statusList_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      hash ^= statusList_.GetHashCode();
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
      // An empty list writes nothing, not even the tag, so an empty message encodes to zero bytes
      // plus any unknown fields.
      statusList_.WriteTo(output, _repeated_statusList_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // Uses the same codec as WriteTo, so the packed tag and length prefix are counted exactly as
      // they are written.
      size += statusList_.CalculateSize(_repeated_statusList_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Game_common_response_list other) {
      if (other == null) {
        return;
      }
      // Appends the source values after the current ones; nothing is replaced or de-duplicated.
      statusList_.Add(other.statusList_);
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          // Tag 10 is the packed form and tag 8 the single-value varint form of the same field.
          // AddEntriesFrom reads whichever arrived, so both encodings parse to the same list.
          case 10:
          case 8: {
            statusList_.AddEntriesFrom(input, _repeated_statusList_codec);
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
