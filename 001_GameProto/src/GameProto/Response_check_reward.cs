/*
 * Encodes a packed list of unsigned 32-bit indexes, an unsigned 64-bit timestamp and a
 * Game_common_status enum as a Google.Protobuf proto3 message. Parser builds an instance, and
 * MergeFrom(CodedInputStream) fills it. CalculateSize and WriteTo produce the bytes, each skipping
 * a zero timestamp, a zero status and an empty list. Merging appends to the index list and
 * overwrites the scalars only with non-zero values. Fields the parser has no case for are kept in
 * _unknownFields and written again on output.
 */
using proto = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

namespace GameProto {
  public sealed class Response_check_reward : proto::IMessage<Response_check_reward> {
    private proto::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Response_check_reward() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Response_check_reward(Response_check_reward other) : this() {
      // The index list is cloned so the copy owns its own list. The timestamp and status are
      // copied by value.
      index_ = other.index_.Clone();
      timestamp_ = other.timestamp_;
      status_ = other.status_;
      _unknownFields = proto::UnknownFieldSet.Clone(other._unknownFields);
    }

    private static readonly proto::MessageParser<Response_check_reward> _parser = new proto::MessageParser<Response_check_reward>(() => new Response_check_reward());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static proto::MessageParser<Response_check_reward> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Position of this message in NetworkReflection's descriptor list. It must match that list's
      // order.
      get { return global::GameProto.NetworkReflection.Descriptor.MessageTypes[122]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor proto::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Response_check_reward Clone() {
      return new Response_check_reward(this);
    }

    /// <summary>Field number for the "index" field.</summary>
    public const int IndexFieldNumber = 1;
    /// <summary>
    /// Tag 10 is field 1 with wire type 2, so the indexes are written packed, under one tag and one
    /// length prefix.
    /// </summary>
    private static readonly proto::FieldCodec<uint> _repeated_index_codec
        = proto::FieldCodec.ForUInt32(10);
    private readonly pbc::RepeatedField<uint> index_ = new pbc::RepeatedField<uint>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<uint> Index {
      get { return index_; }
    }

    /// <summary>Field number for the "timestamp" field.</summary>
    public const int TimestampFieldNumber = 2;
    /// <summary>
    /// Written as a plain varint: a value below 2^63 takes at most 9 bytes, and values from 2^63
    /// upward take 10.
    /// </summary>
    private ulong timestamp_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ulong Timestamp {
      get { return timestamp_; }
      set {
        timestamp_ = value;
      }
    }

    /// <summary>Field number for the "status" field.</summary>
    public const int StatusFieldNumber = 3;
    private global::GameProto.Game_common_status status_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Game_common_status Status {
      get { return status_; }
      set {
        status_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Response_check_reward);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Response_check_reward other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // List equality is element by element and depends on order.
      if(!index_.Equals(other.index_)) return false;
      if (Timestamp != other.Timestamp) return false;
      if (Status != other.Status) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      hash ^= index_.GetHashCode();
      if (Timestamp != 0UL) hash ^= Timestamp.GetHashCode();
      if (Status != 0) hash ^= Status.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return proto::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(proto::CodedOutputStream output) {
      // Output follows field-number order: the packed list, then tag 16 (field 2 varint), then tag
      // 24 (field 3 varint).
      index_.WriteTo(output, _repeated_index_codec);
      if (Timestamp != 0UL) {
        output.WriteRawTag(16);
        output.WriteUInt64(Timestamp);
      }
      if (Status != 0) {
        output.WriteRawTag(24);
        output.WriteEnum((int) Status);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      size += index_.CalculateSize(_repeated_index_codec);
      if (Timestamp != 0UL) {
        // Example: Timestamp = 1000 needs a 2-byte varint, so 1 + 2 = 3 bytes are added.
        size += 1 + proto::CodedOutputStream.ComputeUInt64Size(Timestamp);
      }
      if (Status != 0) {
        size += 1 + proto::CodedOutputStream.ComputeEnumSize((int) Status);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Response_check_reward other) {
      if (other == null) {
        return;
      }
      // Appends other's indexes after the existing ones and keeps duplicates.
      index_.Add(other.index_);
      if (other.Timestamp != 0UL) {
        Timestamp = other.Timestamp;
      }
      // A zero status in other cannot overwrite a status already set here.
      if (other.Status != 0) {
        Status = other.Status;
      }
      _unknownFields = proto::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(proto::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            _unknownFields = proto::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          // Both tags for field 1 are accepted: 10 for packed data and 8 for a single unpacked
          // value. Either way the indexes are appended.
          case 10:
          case 8: {
            index_.AddEntriesFrom(input, _repeated_index_codec);
            break;
          }
          case 16: {
            Timestamp = input.ReadUInt64();
            break;
          }
          case 24: {
            // Assigns the field directly. An enum number not defined in Game_common_status is kept
            // as the raw cast value.
            status_ = (global::GameProto.Game_common_status) input.ReadEnum();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
