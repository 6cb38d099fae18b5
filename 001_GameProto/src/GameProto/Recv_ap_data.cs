/*
 * Carries a user id and a flag, and converts them to and from the protobuf wire format. Both
 * fields are plain scalars whose defaults, 0 and false, count as unset: they are skipped when
 * writing, sizing and hashing, and the object MergeFrom never copies them. Reading from a stream
 * sets each field from tags 8 and 16 and keeps any other tag as an unknown field for later
 * writing.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Recv_ap_data : pb::IMessage<Recv_ap_data> {
    private static readonly pb::MessageParser<Recv_ap_data> _parser = new pb::MessageParser<Recv_ap_data>(() => new Recv_ap_data());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Recv_ap_data> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::GameProto.NetworkReflection.Descriptor.MessageTypes[12]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Recv_ap_data() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Recv_ap_data(Recv_ap_data other) : this() {
      // Both fields are value types, so plain assignment gives an independent copy; only the
      // unknown fields need cloning.
      userId_ = other.userId_;
      isGet_ = other.isGet_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Recv_ap_data Clone() {
      return new Recv_ap_data(this);
    }

    /// <summary>Field number for the "user_id" field.</summary>
    public const int UserIdFieldNumber = 1;
    /// <summary>
    /// Unsigned, written as a varint: values up to 127 take one byte.
    /// </summary>
    private uint userId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint UserId {
      get { return userId_; }
      set {
        userId_ = value;
      }
    }

    /// <summary>Field number for the "is_get" field.</summary>
    public const int IsGetFieldNumber = 2;
    private bool isGet_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsGet {
      get { return isGet_; }
      set {
        isGet_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Recv_ap_data);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Recv_ap_data other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (UserId != other.UserId) return false;
      if (IsGet != other.IsGet) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Zero and false add nothing to the hash, matching WriteTo, which omits them.
      if (UserId != 0) hash ^= UserId.GetHashCode();
      if (IsGet != false) hash ^= IsGet.GetHashCode();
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
      if (UserId != 0) {
        // Tag 8 is field 1 with varint wire type 0.
        output.WriteRawTag(8);
        output.WriteUInt32(UserId);
      }
      if (IsGet != false) {
        // Tag 16 is field 2 shifted left by three with wire type 0; the bool is written as a
        // one-byte varint.
        output.WriteRawTag(16);
        output.WriteBool(IsGet);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (UserId != 0) {
        // For UserId 300 the varint needs 2 bytes, so the field costs 3 with its tag.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(UserId);
      }
      if (IsGet != false) {
        // One byte for tag 16 and one for the value, which is only written when true.
        size += 1 + 1;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Recv_ap_data other) {
      if (other == null) {
        return;
      }
      // Zero and false in other are ignored, so merging can set UserId or IsGet but never clear
      // them; merging IsGet false into true leaves true.
      if (other.UserId != 0) {
        UserId = other.UserId;
      }
      if (other.IsGet != false) {
        IsGet = other.IsGet;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Runs until ReadTag returns 0 at the end of input; a repeated tag overwrites the earlier
      // value.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            UserId = input.ReadUInt32();
            break;
          }
          case 16: {
            // Reads a varint and treats any non-zero value as true.
            IsGet = input.ReadBool();
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
