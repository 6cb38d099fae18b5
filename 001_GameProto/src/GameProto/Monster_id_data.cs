/*
 * Holds one unsigned id and a list of Monster_data messages, and converts them to and from the
 * protobuf wire format. Parser creates empty instances that MergeFrom(CodedInputStream) fills.
 * WriteTo and CalculateSize visit the same fields in field-number order, and
 * MergeFrom(Monster_id_data) combines two in-memory values. A zero id and an empty list are never
 * written, so a default instance encodes to nothing except its unknown fields. Tags this message
 * does not declare are kept in _unknownFields and written back out.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Monster_id_data : pb::IMessage<Monster_id_data> {
    /// <summary>
    /// Shared parser whose factory gives each parse a fresh empty instance to merge into.
    /// </summary>
    private static readonly pb::MessageParser<Monster_id_data> _parser = new pb::MessageParser<Monster_id_data>(() => new Monster_id_data());
    /// <summary>
    /// Stays null until input carries an undeclared tag, or until it is copied or merged from an
    /// instance that has one, which is why every method below tests it for null first.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Monster_id_data> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Takes entry 12 of the GameData descriptor's message list, so this index is tied to the
      // order of messages in that descriptor.
      get { return global::GameProto.GameDataReflection.Descriptor.MessageTypes[12]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Monster_id_data() {
      // Runs the partial hook; the call does nothing unless another part of this partial class
      // implements it.
      OnConstruction();
    }

    partial void OnConstruction();

    /// <summary>
    /// Chains to the empty constructor so the hook also runs for copies, then copies the id and
    /// takes the list and unknown fields through their own Clone methods.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Monster_id_data(Monster_id_data other) : this() {
      monsterId_ = other.monsterId_;
      list_ = other.list_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Monster_id_data Clone() {
      return new Monster_id_data(this);
    }

    /// <summary>Field number for the "monster_id" field.</summary>
    public const int MonsterIdFieldNumber = 1;
    private uint monsterId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint MonsterId {
      get { return monsterId_; }
      set {
        monsterId_ = value;
      }
    }

    /// <summary>Field number for the "list" field.</summary>
    public const int ListFieldNumber = 2;
    /// <summary>
    /// Wire tag 18 is field 2 with the length-delimited type ((2 &lt;&lt; 3) | 2), so each
    /// Monster_data is written as its own tagged, length-prefixed record.
    /// </summary>
    private static readonly pb::FieldCodec<global::GameProto.Monster_data> _repeated_list_codec
        = pb::FieldCodec.ForMessage(18, global::GameProto.Monster_data.Parser);
    /// <summary>
    /// Readonly with a getter only, so callers change the list in place and cannot replace it.
    /// </summary>
    private readonly pbc::RepeatedField<global::GameProto.Monster_data> list_ = new pbc::RepeatedField<global::GameProto.Monster_data>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::GameProto.Monster_data> List {
      get { return list_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Monster_id_data);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Monster_id_data other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (MonsterId != other.MonsterId) return false;
      if(!list_.Equals(other.list_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts from 1 and XORs in each field's hash, skipping a zero id in line with zero meaning
      // unset.
      int hash = 1;
      if (MonsterId != 0) hash ^= MonsterId.GetHashCode();
      hash ^= list_.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Renders the fields as JSON text for diagnostics.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 8 is field 1 with the varint type; a zero id is skipped and reads back as the default
      // zero.
      if (MonsterId != 0) {
        output.WriteRawTag(8);
        output.WriteUInt32(MonsterId);
      }
      list_.WriteTo(output, _repeated_list_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (MonsterId != 0) {
        // One byte for tag 8 plus the varint length of the value; id 300 needs two varint bytes,
        // so it adds 3.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(MonsterId);
      }
      size += list_.CalculateSize(_repeated_list_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Monster_id_data other) {
      if (other == null) {
        return;
      }
      // A zero id in other counts as unset and leaves this id unchanged, while the list is
      // appended: merging A into B gives B's entries followed by A's.
      if (other.MonsterId != 0) {
        MonsterId = other.MonsterId;
      }
      list_.Add(other.list_);
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reads until ReadTag returns 0 at end of input; a repeated id overwrites with the last
      // value, and list records keep adding entries.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Undeclared tags are stored rather than dropped, so they survive a read-then-write
            // round trip.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            MonsterId = input.ReadUInt32();
            break;
          }
          case 18: {
            list_.AddEntriesFrom(input, _repeated_list_codec);
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
