/*
 * Wraps a list of plunder history records in a message whose only field, history_info, is a
 * repeated Plunder_history. Each element is written and read through one shared codec as a tagged,
 * length-prefixed Plunder_history. Unknown tags are kept so they are written back unchanged.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Plunder_history_list : pb::IMessage<Plunder_history_list> {
    /// <summary>
    /// Shared parser whose factory produces an empty list, which MergeFrom then fills.
    /// </summary>
    private static readonly pb::MessageParser<Plunder_history_list> _parser = new pb::MessageParser<Plunder_history_list>(() => new Plunder_history_list());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Plunder_history_list> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Looked up by position in the GameDataReflection message list, so the index must match this
      // message's place in that schema.
      get { return global::GameProto.GameDataReflection.Descriptor.MessageTypes[39]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Plunder_history_list() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Plunder_history_list(Plunder_history_list other) : this() {
      // The list is cloned, so the copy can be changed without affecting the source's list object.
      historyInfo_ = other.historyInfo_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Plunder_history_list Clone() {
      return new Plunder_history_list(this);
    }

    /// <summary>Field number for the "history_info" field.</summary>
    public const int HistoryInfoFieldNumber = 1;
    /// <summary>
    /// Tag 10 is field 1 with wire type 2 (1&lt;&lt;3|2). The codec reads each element with
    /// Plunder_history.Parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::GameProto.Plunder_history> _repeated_historyInfo_codec
        = pb::FieldCodec.ForMessage(10, global::GameProto.Plunder_history.Parser);
    /// <summary>
    /// Readonly and created with the instance, so HistoryInfo is never null. Callers change the
    /// contents, not the list reference.
    /// </summary>
    private readonly pbc::RepeatedField<global::GameProto.Plunder_history> historyInfo_ = new pbc::RepeatedField<global::GameProto.Plunder_history>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::GameProto.Plunder_history> HistoryInfo {
      get { return historyInfo_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Plunder_history_list);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Plunder_history_list other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Two lists are equal only if they have the same count and equal elements in the same order.
      if(!historyInfo_.Equals(other.historyInfo_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Hashed unconditionally, so even an empty list contributes.
      hash ^= historyInfo_.GetHashCode();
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
      // Each element is written as its own tag 10 entry, in list order. An empty list writes
      // nothing.
      historyInfo_.WriteTo(output, _repeated_historyInfo_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // Adds up the tag, length prefix and body of every element, matching what WriteTo emits.
      size += historyInfo_.CalculateSize(_repeated_historyInfo_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Plunder_history_list other) {
      if (other == null) {
        return;
      }
      // Appends the other list's entries after the current ones. Merging the same source twice
      // therefore duplicates its records.
      historyInfo_.Add(other.historyInfo_);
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
            // Each tag 10 occurrence adds one element, so entries scattered through the input
            // accumulate in the order read.
            historyInfo_.AddEntriesFrom(input, _repeated_historyInfo_codec);
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
