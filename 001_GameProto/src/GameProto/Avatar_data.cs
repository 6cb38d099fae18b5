/*
 * Holds two independent lists of Icon_data messages, index data (field 1) and frame data (field
 * 2), and converts them to and from the Protocol Buffers binary format. Each list has its own
 * static codec, so its elements carry the tag of their own field, and the reader routes each entry
 * to the right list by that tag. Both lists are readonly and created empty. Copying, equality,
 * hashing, sizing and writing each handle the index list first and then the frame list, and
 * merging appends to each list separately.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Avatar_data : pb::IMessage<Avatar_data> {
    private static readonly pb::MessageParser<Avatar_data> _parser = new pb::MessageParser<Avatar_data>(() => new Avatar_data());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Avatar_data> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 55 in GameDataReflection's descriptor message list identifies this type for
      // reflection and JSON formatting.
      get { return global::GameProto.GameDataReflection.Descriptor.MessageTypes[55]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Avatar_data() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Avatar_data(Avatar_data other) : this() {
      // Each list is cloned separately, with its Icon_data elements cloned too, so the copy shares
      // no list or element with the source.
      indexData_ = other.indexData_.Clone();
      frameData_ = other.frameData_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Avatar_data Clone() {
      return new Avatar_data(this);
    }

    /// <summary>Field number for the "index_data" field.</summary>
    public const int IndexDataFieldNumber = 1;
    /// <summary>
    /// Tag 10 = field 1 &lt;&lt; 3 | 2: index entries are length-prefixed embedded messages.
    /// </summary>
    private static readonly pb::FieldCodec<global::GameProto.Icon_data> _repeated_indexData_codec
        = pb::FieldCodec.ForMessage(10, global::GameProto.Icon_data.Parser);
    private readonly pbc::RepeatedField<global::GameProto.Icon_data> indexData_ = new pbc::RepeatedField<global::GameProto.Icon_data>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::GameProto.Icon_data> IndexData {
      get { return indexData_; }
    }

    /// <summary>Field number for the "frame_data" field.</summary>
    public const int FrameDataFieldNumber = 2;
    /// <summary>
    /// Tag 18 = field 2 &lt;&lt; 3 | 2, which is how frame entries are told apart from index
    /// entries on the wire.
    /// </summary>
    private static readonly pb::FieldCodec<global::GameProto.Icon_data> _repeated_frameData_codec
        = pb::FieldCodec.ForMessage(18, global::GameProto.Icon_data.Parser);
    private readonly pbc::RepeatedField<global::GameProto.Icon_data> frameData_ = new pbc::RepeatedField<global::GameProto.Icon_data>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::GameProto.Icon_data> FrameData {
      get { return frameData_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Avatar_data);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Avatar_data other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Both lists must match element by element and in order; equal contents held under the other
      // field do not count as equal.
      if(!indexData_.Equals(other.indexData_)) return false;
      if(!frameData_.Equals(other.frameData_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // XOR mixing means that swapping the two lists' contents gives the same hash, even though
      // Equals would report the objects as different.
      hash ^= indexData_.GetHashCode();
      hash ^= frameData_.GetHashCode();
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
      // Every index entry is written before any frame entry; reading does not rely on that order,
      // because each entry's tag picks its list.
      indexData_.WriteTo(output, _repeated_indexData_codec);
      frameData_.WriteTo(output, _repeated_frameData_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // For each element, the codec's size counts one tag byte, the length prefix and the
      // element's own size.
      size += indexData_.CalculateSize(_repeated_indexData_codec);
      size += frameData_.CalculateSize(_repeated_frameData_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Avatar_data other) {
      if (other == null) {
        return;
      }
      // Appends rather than replaces: merging 1 index entry into a list of 2 gives 3.
      indexData_.Add(other.indexData_);
      frameData_.Add(other.frameData_);
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Tags this class does not declare are kept, so they pass through a read and a later
            // write unchanged.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            indexData_.AddEntriesFrom(input, _repeated_indexData_codec);
            break;
          }
          // Tag 18 routes the entry to frame data; entries of both tags may interleave in the
          // input, and each lands in its own list in arrival order.
          case 18: {
            frameData_.AddEntriesFrom(input, _repeated_frameData_codec);
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
