/*
 * Carries a uint CostMount and an optional nested Vip_shop_data message, and reads and writes them
 * in the protobuf wire format. Both fields follow the default-value rule: a CostMount of 0 or a
 * null Data is never written, hashed or merged, so absence and the default look the same. Parsing
 * through Parser feeds MergeFrom(CodedInputStream). Serialising uses CalculateSize for the length
 * and WriteTo for the bytes. Unrecognised fields go into _unknownFields and are written back out
 * unchanged.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Refresh_vip_shop_event : pb::IMessage<Refresh_vip_shop_event> {
    private static readonly pb::MessageParser<Refresh_vip_shop_event> _parser = new pb::MessageParser<Refresh_vip_shop_event>(() => new Refresh_vip_shop_event());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Refresh_vip_shop_event> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::GameProto.NetworkReflection.Descriptor.MessageTypes[110]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Refresh_vip_shop_event() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Refresh_vip_shop_event(Refresh_vip_shop_event other) : this() {
      costMount_ = other.costMount_;
      // The nested message is cloned rather than shared, so a later change to the copy's Data
      // leaves the source untouched; null stays null.
      data_ = other.data_ != null ? other.data_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Refresh_vip_shop_event Clone() {
      return new Refresh_vip_shop_event(this);
    }

    /// <summary>Field number for the "cost_mount" field.</summary>
    public const int CostMountFieldNumber = 1;
    private uint costMount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint CostMount {
      get { return costMount_; }
      set {
        costMount_ = value;
      }
    }

    /// <summary>Field number for the "data" field.</summary>
    public const int DataFieldNumber = 2;
    /// <summary>
    /// Null means field 2 is absent. Nothing in the setter stops a caller from assigning null to
    /// clear it.
    /// </summary>
    private global::GameProto.Vip_shop_data data_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Vip_shop_data Data {
      get { return data_; }
      set {
        data_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Refresh_vip_shop_event);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Refresh_vip_shop_event other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (CostMount != other.CostMount) return false;
      // object.Equals treats two null Data values as equal and otherwise defers to Vip_shop_data's
      // own Equals.
      if (!object.Equals(Data, other.Data)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Only non-default values feed the hash, matching WriteTo's rule that 0 and null are left
      // off the wire.
      if (CostMount != 0) hash ^= CostMount.GetHashCode();
      if (data_ != null) hash ^= Data.GetHashCode();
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
      // Tag 8 is field 1 with wire type 0 (varint): (1 << 3) | 0 = 8. A value of 0 is skipped, and
      // a reader then sees the field as 0 anyway.
      if (CostMount != 0) {
        output.WriteRawTag(8);
        output.WriteUInt32(CostMount);
      }
      if (data_ != null) {
        // Tag 18 is field 2 with wire type 2: (2 << 3) | 2 = 18. WriteMessage puts the nested
        // length before its bytes.
        output.WriteRawTag(18);
        output.WriteMessage(Data);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (CostMount != 0) {
        // One byte for the tag plus the varint length of the value. For example, CostMount 300
        // takes 2 varint bytes, so 3 in all.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(CostMount);
      }
      if (data_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Data);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Refresh_vip_shop_event other) {
      if (other == null) {
        return;
      }
      // A zero in the source never overwrites: merging CostMount 0 into an instance holding 5
      // leaves 5.
      if (other.CostMount != 0) {
        CostMount = other.CostMount;
      }
      // A present nested message is merged into the existing one field by field, not swapped in.
      // An empty target is created first so there is something to merge into.
      if (other.data_ != null) {
        if (data_ == null) {
          Data = new global::GameProto.Vip_shop_data();
        }
        Data.MergeFrom(other.Data);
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
            CostMount = input.ReadUInt32();
            break;
          }
          case 18: {
            // If field 2 appears more than once in the stream, each copy merges into the same Data
            // instance instead of replacing it.
            if (data_ == null) {
              Data = new global::GameProto.Vip_shop_data();
            }
            input.ReadMessage(Data);
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
