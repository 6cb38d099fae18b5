/*
 * Batches two repeated submessage lists, Update_terrain_info entries in field 1 and
 * Map_object_data entries in field 2, and serializes them with protobuf. Each list has a static
 * FieldCodec that fixes its tag and element parser. WriteTo, CalculateSize and
 * MergeFrom(CodedInputStream) all go through those codecs, so a tag change must be made in the
 * codec and in the parsing switch together. The lists are readonly and never null, so callers add
 * or clear entries in place; an empty list writes no bytes.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Update_terrain_event : pb::IMessage<Update_terrain_event> {
    private static readonly pb::MessageParser<Update_terrain_event> _parser = new pb::MessageParser<Update_terrain_event>(() => new Update_terrain_event());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Update_terrain_event> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Position in NetworkReflection's message list; it must match this message's place in that
      // descriptor.
      get { return global::GameProto.NetworkReflection.Descriptor.MessageTypes[69]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Update_terrain_event() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Update_terrain_event(Update_terrain_event other) : this() {
      // RepeatedField.Clone copies the list and clones each message element, so the copy shares no
      // entries with the original.
      list_ = other.list_.Clone();
      object_ = other.object_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Update_terrain_event Clone() {
      return new Update_terrain_event(this);
    }

    /// <summary>Field number for the "list" field.</summary>
    public const int ListFieldNumber = 1;
    /// <summary>
    /// Tag 10 = (1 &lt;&lt; 3) | 2, field 1 length-delimited; each element is written as its own
    /// tag, length and body.
    /// </summary>
    private static readonly pb::FieldCodec<global::GameProto.Update_terrain_info> _repeated_list_codec
        = pb::FieldCodec.ForMessage(10, global::GameProto.Update_terrain_info.Parser);
    /// <summary>
    /// Readonly, so the list object never changes; parsing and merging only append to it.
    /// </summary>
    private readonly pbc::RepeatedField<global::GameProto.Update_terrain_info> list_ = new pbc::RepeatedField<global::GameProto.Update_terrain_info>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::GameProto.Update_terrain_info> List {
      get { return list_; }
    }

    /// <summary>Field number for the "object" field.</summary>
    public const int ObjectFieldNumber = 2;
    /// <summary>
    /// Tag 18 = (2 &lt;&lt; 3) | 2, field 2 length-delimited.
    /// </summary>
    private static readonly pb::FieldCodec<global::GameProto.Map_object_data> _repeated_object_codec
        = pb::FieldCodec.ForMessage(18, global::GameProto.Map_object_data.Parser);
    private readonly pbc::RepeatedField<global::GameProto.Map_object_data> object_ = new pbc::RepeatedField<global::GameProto.Map_object_data>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::GameProto.Map_object_data> Object {
      get { return object_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Update_terrain_event);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Update_terrain_event other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // RepeatedField equality compares elements pairwise in order, so the same entries in a
      // different order are unequal.
      if(!list_.Equals(other.list_)) return false;
      if(!object_.Equals(other.object_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      hash ^= list_.GetHashCode();
      hash ^= object_.GetHashCode();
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
      // Every list entry is written, then every object entry; an empty list contributes nothing.
      list_.WriteTo(output, _repeated_list_codec);
      object_.WriteTo(output, _repeated_object_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // Each element costs one tag byte, a length prefix and its body. For example, two list
      // entries of 5 bytes each add 2 × (1 + 1 + 5) = 14.
      size += list_.CalculateSize(_repeated_list_codec);
      size += object_.CalculateSize(_repeated_object_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Update_terrain_event other) {
      if (other == null) {
        return;
      }
      // Repeated fields merge by appending: merging 2 entries into a message that has 3 leaves 5,
      // with no deduplication.
      list_.Add(other.list_);
      object_.Add(other.object_);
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
            // Each occurrence of tag 10 carries one element; AddEntriesFrom parses it with the
            // codec's parser and appends it.
            list_.AddEntriesFrom(input, _repeated_list_codec);
            break;
          }
          case 18: {
            // Same as above for tag 18; entries of the two lists may arrive interleaved, and each
            // lands in its own list in arrival order.
            object_.AddEntriesFrom(input, _repeated_object_codec);
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
