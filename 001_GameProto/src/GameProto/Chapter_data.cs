/*
 * Pairs a level number with an optional nested Chapter_info and converts the pair to and from
 * protobuf binary form. The nested message is held by reference: null means absent, and Clone
 * copies it deeply. Both merge paths fold incoming data into the existing Chapter_info instead of
 * replacing it. WriteTo and CalculateSize visit level, then info, then unknown fields, so their
 * results agree. Zero levels and unrecognised tags are handled the same way as in the other
 * messages here.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Chapter_data : pb::IMessage<Chapter_data> {
    private static readonly pb::MessageParser<Chapter_data> _parser = new pb::MessageParser<Chapter_data>(() => new Chapter_data());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Chapter_data> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Found by position in the game-data schema descriptor's message list, so it depends on the
      // order of message types there.
      get { return global::GameProto.GameDataReflection.Descriptor.MessageTypes[8]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Chapter_data() {
      OnConstruction();
    }

    partial void OnConstruction();

    /// <summary>
    /// Info is copied through its own Clone, so changing the copy's Info never affects the source.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Chapter_data(Chapter_data other) : this() {
      level_ = other.level_;
      info_ = other.info_ != null ? other.info_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Chapter_data Clone() {
      return new Chapter_data(this);
    }

    /// <summary>Field number for the "level" field.</summary>
    public const int LevelFieldNumber = 1;
    private uint level_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Level {
      get { return level_; }
      set {
        level_ = value;
      }
    }

    /// <summary>Field number for the "info" field.</summary>
    public const int InfoFieldNumber = 2;
    /// <summary>
    /// The setter has no null check; assigning null removes the field from the encoding, from
    /// equality and from the hash.
    /// </summary>
    private global::GameProto.Chapter_info info_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Chapter_info Info {
      get { return info_; }
      set {
        info_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Chapter_data);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Chapter_data other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Level != other.Level) return false;
      // object.Equals treats two null Infos as equal and otherwise uses Chapter_info's
      // field-by-field equality.
      if (!object.Equals(Info, other.Info)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (Level != 0) hash ^= Level.GetHashCode();
      if (info_ != null) hash ^= Info.GetHashCode();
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
      if (Level != 0) {
        output.WriteRawTag(8);
        output.WriteUInt32(Level);
      }
      if (info_ != null) {
        // Tag 18 is field 2 with wire type 2 (length-delimited), so the nested message is written
        // behind a length prefix.
        output.WriteRawTag(18);
        output.WriteMessage(Info);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Level != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Level);
      }
      if (info_ != null) {
        // ComputeMessageSize already counts the length prefix and the nested CalculateSize; the
        // extra 1 is the tag byte.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Info);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Chapter_data other) {
      if (other == null) {
        return;
      }
      if (other.Level != 0) {
        Level = other.Level;
      }
      // Merges into the existing Info field by field, creating one first if needed. A nonzero
      // value already in this Info therefore survives when the incoming value is zero.
      if (other.info_ != null) {
        if (info_ == null) {
          Info = new global::GameProto.Chapter_info();
        }
        Info.MergeFrom(other.Info);
      }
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
            Level = input.ReadUInt32();
            break;
          }
          case 18: {
            // Reuses an existing Info, so if field 2 appears twice in the input the two parts are
            // merged rather than the second replacing the first.
            if (info_ == null) {
              Info = new global::GameProto.Chapter_info();
            }
            input.ReadMessage(Info);
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
