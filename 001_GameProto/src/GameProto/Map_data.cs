/*
 * Wraps a list of Grid_data messages as a protobuf message with one repeated field, grid. The list
 * object is created once, is readonly and has no setter, so callers add, remove or clear entries
 * through Grid rather than replacing the list. All wire work on the list goes through one static
 * codec that pairs tag 10 with Grid_data.Parser. As a result, WriteTo, CalculateSize and
 * MergeFrom(CodedInputStream) all use the same tag and element format.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Map_data : pb::IMessage<Map_data> {
    private static readonly pb::MessageParser<Map_data> _parser = new pb::MessageParser<Map_data>(() => new Map_data());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Map_data> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::GameProto.GameDataReflection.Descriptor.MessageTypes[44]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Map_data() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Map_data(Map_data other) : this() {
      // The list goes through RepeatedField.Clone instead of sharing the reference, because grid_
      // is readonly and each instance must own its own list.
      grid_ = other.grid_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Map_data Clone() {
      return new Map_data(this);
    }

    /// <summary>Field number for the "grid" field.</summary>
    public const int GridFieldNumber = 1;
    /// <summary>
    /// Tag 10 is field 1 with wire type 2. Each element is written as its own tag, length and
    /// bytes, one after another.
    /// </summary>
    private static readonly pb::FieldCodec<global::GameProto.Grid_data> _repeated_grid_codec
        = pb::FieldCodec.ForMessage(10, global::GameProto.Grid_data.Parser);
    private readonly pbc::RepeatedField<global::GameProto.Grid_data> grid_ = new pbc::RepeatedField<global::GameProto.Grid_data>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::GameProto.Grid_data> Grid {
      get { return grid_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Map_data);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Map_data other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // The lists are equal only with the same elements in the same order. An empty list equals
      // another empty list.
      if(!grid_.Equals(other.grid_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Always mixed into the hash, even when the list is empty.
      hash ^= grid_.GetHashCode();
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
      // Writes nothing for an empty list; three grids produce three tag-10 records.
      grid_.WriteTo(output, _repeated_grid_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // Each element costs one tag byte, a varint length and its own CalculateSize: a 5-byte
      // Grid_data takes 1 + 1 + 5 = 7.
      size += grid_.CalculateSize(_repeated_grid_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Map_data other) {
      if (other == null) {
        return;
      }
      // Appends rather than replaces: merging a message with 2 grids into one with 3 leaves 5.
      grid_.Add(other.grid_);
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
            // Runs once per tag-10 record and adds one Grid_data each time, so the list grows in
            // input order across the whole stream.
            grid_.AddEntriesFrom(input, _repeated_grid_codec);
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
