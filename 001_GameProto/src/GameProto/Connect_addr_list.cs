/*
 * Holds an ordered list of strings and converts it to and from the protobuf binary format. The
 * list is a single readonly RepeatedField that callers change in place. Serialising, sizing and
 * parsing all go through one shared string codec bound to field 1, so the tag used to write and
 * the tag expected on read come from the same place. Copying clones the list, and merging appends
 * to it.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Connect_addr_list : pb::IMessage<Connect_addr_list> {
    private static readonly pb::MessageParser<Connect_addr_list> _parser = new pb::MessageParser<Connect_addr_list>(() => new Connect_addr_list());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Connect_addr_list> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::GameProto.NetworkReflection.Descriptor.MessageTypes[131]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Connect_addr_list() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Connect_addr_list(Connect_addr_list other) : this() {
      // The list is cloned, so adding to the copy's Addr leaves the original's list unchanged.
      addr_ = other.addr_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Connect_addr_list Clone() {
      return new Connect_addr_list(this);
    }

    /// <summary>Field number for the "addr" field.</summary>
    public const int AddrFieldNumber = 1;
    /// <summary>
    /// Tag 10 is field 1 with length-delimited wire type (1 &lt;&lt; 3 | 2). The codec writes each
    /// element as its own tagged, length-prefixed UTF-8 string.
    /// </summary>
    private static readonly pb::FieldCodec<string> _repeated_addr_codec
        = pb::FieldCodec.ForString(10);
    /// <summary>
    /// The field is readonly and the property has no setter. Callers add, remove or clear entries
    /// on the returned list, and the same instance lives for the whole life of the message.
    /// </summary>
    private readonly pbc::RepeatedField<string> addr_ = new pbc::RepeatedField<string>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<string> Addr {
      get { return addr_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Connect_addr_list);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Connect_addr_list other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // RepeatedField compares element by element in order, so ["a","b"] does not equal ["b","a"].
      if(!addr_.Equals(other.addr_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // The list's hash is always included, even when the list is empty.
      hash ^= addr_.GetHashCode();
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
      // Writes one tag-and-string entry per element. An empty list writes nothing.
      addr_.WriteTo(output, _repeated_addr_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      size += addr_.CalculateSize(_repeated_addr_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Connect_addr_list other) {
      if (other == null) {
        return;
      }
      // Merging appends and does not check for duplicates. Merging ["x"] into ["x","y"] gives
      // ["x","y","x"].
      addr_.Add(other.addr_);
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
            // Each occurrence of tag 10 appends one element, so the order of entries in the input
            // becomes the order of the list.
            addr_.AddEntriesFrom(input, _repeated_addr_codec);
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
