/*
 * Carries the defen_list field, a single repeated Plunder_history, as its own message. Elements
 * are written and read through a shared codec built on Plunder_history.Parser. Unrecognised tags
 * are kept so they are written back unchanged.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Plunder_login_data : pb::IMessage<Plunder_login_data> {
    /// <summary>
    /// Shared parser whose factory produces an empty message, which MergeFrom then fills.
    /// </summary>
    private static readonly pb::MessageParser<Plunder_login_data> _parser = new pb::MessageParser<Plunder_login_data>(() => new Plunder_login_data());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Plunder_login_data> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // The descriptor comes from NetworkReflection rather than GameDataReflection, even though
      // the elements are Plunder_history records. The index must match this message's position in
      // that list.
      get { return global::GameProto.NetworkReflection.Descriptor.MessageTypes[81]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Plunder_login_data() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Plunder_login_data(Plunder_login_data other) : this() {
      // Cloning the list gives the copy its own list object, independent of the source.
      defenList_ = other.defenList_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Plunder_login_data Clone() {
      return new Plunder_login_data(this);
    }

    /// <summary>Field number for the "defen_list" field.</summary>
    public const int DefenListFieldNumber = 1;
    /// <summary>
    /// Tag 10 is field 1, length-delimited (1&lt;&lt;3|2), the same encoding the history list uses
    /// for its elements.
    /// </summary>
    private static readonly pb::FieldCodec<global::GameProto.Plunder_history> _repeated_defenList_codec
        = pb::FieldCodec.ForMessage(10, global::GameProto.Plunder_history.Parser);
    /// <summary>
    /// Readonly and never null. DefenList exposes the list for in-place changes only.
    /// </summary>
    private readonly pbc::RepeatedField<global::GameProto.Plunder_history> defenList_ = new pbc::RepeatedField<global::GameProto.Plunder_history>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::GameProto.Plunder_history> DefenList {
      get { return defenList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Plunder_login_data);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Plunder_login_data other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Equal only with the same count and equal elements in the same order.
      if(!defenList_.Equals(other.defenList_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Hashed even when empty.
      hash ^= defenList_.GetHashCode();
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
      // Writes one tag 10 entry per element, in list order. An empty list writes no bytes.
      defenList_.WriteTo(output, _repeated_defenList_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // Must match WriteTo byte for byte: for each element, a tag, a length prefix and the
      // element's size.
      size += defenList_.CalculateSize(_repeated_defenList_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Plunder_login_data other) {
      if (other == null) {
        return;
      }
      // Appends rather than replaces, so repeated merges keep earlier entries and can duplicate
      // records.
      defenList_.Add(other.defenList_);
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
            // Every tag 10 met in the input adds one element, preserving input order.
            defenList_.AddEntriesFrom(input, _repeated_defenList_codec);
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
