/*
 * Pairs a RANK_TYPE with a repeated list of Rank_Info entries and serializes them as a protobuf
 * message. Type follows the scalar rules: RANK_TYPE.Null is the default and is not written. Info
 * is a list that always exists; it is written as one field-2 record per element and parsed by
 * appending. Info has no setter, so callers fill or clear it in place, and both merging and
 * parsing add to whatever it already holds.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Rank_Data : pb::IMessage<Rank_Data> {
    private static readonly pb::MessageParser<Rank_Data> _parser = new pb::MessageParser<Rank_Data>(() => new Rank_Data());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Rank_Data> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index into NetworkReflection's message list; it must match this message's position there.
      get { return global::GameProto.NetworkReflection.Descriptor.MessageTypes[92]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Rank_Data() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Rank_Data(Rank_Data other) : this() {
      type_ = other.type_;
      // Clone gives the copy its own list, so adding to or removing from one list does not change
      // the other.
      info_ = other.info_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Rank_Data Clone() {
      return new Rank_Data(this);
    }

    /// <summary>Field number for the "type" field.</summary>
    public const int TypeFieldNumber = 1;
    private global::GameProto.RANK_TYPE type_ = global::GameProto.RANK_TYPE.Null;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.RANK_TYPE Type {
      get { return type_; }
      set {
        type_ = value;
      }
    }

    /// <summary>Field number for the "info" field.</summary>
    public const int InfoFieldNumber = 2;
    /// <summary>
    /// Codec for field 2: tag 18 (field 2 shifted left three bits, with wire type 2), each
    /// Rank_Info length-prefixed and read by Rank_Info.Parser. Writing, sizing and reading all use
    /// this same codec, so they cannot disagree on the tag.
    /// </summary>
    private static readonly pb::FieldCodec<global::GameProto.Rank_Info> _repeated_info_codec
        = pb::FieldCodec.ForMessage(18, global::GameProto.Rank_Info.Parser);
    /// <summary>
    /// Readonly and never null; an empty list means no field-2 records are written.
    /// </summary>
    private readonly pbc::RepeatedField<global::GameProto.Rank_Info> info_ = new pbc::RepeatedField<global::GameProto.Rank_Info>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::GameProto.Rank_Info> Info {
      get { return info_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Rank_Data);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Rank_Data other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Type != other.Type) return false;
      // List equality checks the elements one by one in order, so the same entries in a different
      // order are not equal.
      if(!info_.Equals(other.info_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (Type != global::GameProto.RANK_TYPE.Null) hash ^= Type.GetHashCode();
      // Always mixed in, even when the list is empty, unlike the scalar Type, which is skipped at
      // its default.
      hash ^= info_.GetHashCode();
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
      if (Type != global::GameProto.RANK_TYPE.Null) {
        output.WriteRawTag(8);
        output.WriteEnum((int) Type);
      }
      // Writes one tag-18 record per element in list order; an empty list writes nothing.
      info_.WriteTo(output, _repeated_info_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Type != global::GameProto.RANK_TYPE.Null) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Type);
      }
      // For two entries whose bodies are 5 and 7 bytes, this adds (1 + 1 + 5) + (1 + 1 + 7) = 16:
      // a tag byte, a one-byte length and the body for each.
      size += info_.CalculateSize(_repeated_info_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Rank_Data other) {
      if (other == null) {
        return;
      }
      if (other.Type != global::GameProto.RANK_TYPE.Null) {
        Type = other.Type;
      }
      // Appends the source entries after the existing ones instead of replacing the list, so
      // merging the same source twice duplicates its entries.
      info_.Add(other.info_);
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
            // The cast keeps numbers that RANK_TYPE does not name, rather than rejecting them.
            Type = (global::GameProto.RANK_TYPE) input.ReadEnum();
            break;
          }
          case 18: {
            // Each tag-18 record adds elements to the list, so entries spread across the input
            // accumulate in arrival order.
            info_.AddEntriesFrom(input, _repeated_info_codec);
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
