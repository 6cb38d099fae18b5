/*
 * Pairs an unsigned Id with a SellFlag bool as a protobuf message, the element type of the
 * Vip_shop_data list. Both fields are proto3 scalars, so 0 and false count as unset: they are not
 * written, not hashed and not copied by MergeFrom. Parsing through MergeFrom(CodedInputStream)
 * sets the two fields and keeps any other tag in _unknownFields, which WriteTo puts back after the
 * known fields.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Vip_shop_info : pb::IMessage<Vip_shop_info> {
    private static readonly pb::MessageParser<Vip_shop_info> _parser = new pb::MessageParser<Vip_shop_info>(() => new Vip_shop_info());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Vip_shop_info> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Position 60 in the GameData descriptor's message list.
      get { return global::GameProto.GameDataReflection.Descriptor.MessageTypes[60]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Vip_shop_info() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Vip_shop_info(Vip_shop_info other) : this() {
      // Both fields are value types, so only the unknown-field set needs cloning.
      id_ = other.id_;
      sellFlag_ = other.sellFlag_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Vip_shop_info Clone() {
      return new Vip_shop_info(this);
    }

    /// <summary>Field number for the "id" field.</summary>
    public const int IdFieldNumber = 1;
    private uint id_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Id {
      get { return id_; }
      set {
        id_ = value;
      }
    }

    /// <summary>Field number for the "sell_flag" field.</summary>
    public const int SellFlagFieldNumber = 2;
    private bool sellFlag_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool SellFlag {
      get { return sellFlag_; }
      set {
        sellFlag_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Vip_shop_info);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Vip_shop_info other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Id != other.Id) return false;
      if (SellFlag != other.SellFlag) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Leaving out the defaults keeps the hash the same for a new message and for one whose
      // fields were set back to 0 and false, in line with Equals.
      if (Id != 0) hash ^= Id.GetHashCode();
      if (SellFlag != false) hash ^= SellFlag.GetHashCode();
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
      if (Id != 0) {
        // Tag 8 is field 1 as a varint (1 << 3 | 0); tag 16 below is field 2 as a varint (2 << 3 |
        // 0).
        output.WriteRawTag(8);
        output.WriteUInt32(Id);
      }
      if (SellFlag != false) {
        output.WriteRawTag(16);
        output.WriteBool(SellFlag);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Id != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Id);
      }
      if (SellFlag != false) {
        // A true bool always takes one tag byte and one value byte, so no size call is needed.
        size += 1 + 1;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Vip_shop_info other) {
      if (other == null) {
        return;
      }
      if (other.Id != 0) {
        Id = other.Id;
      }
      // Merging can turn SellFlag on but never off, because a false in other is skipped.
      if (other.SellFlag != false) {
        SellFlag = other.SellFlag;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reads tags until ReadTag returns 0 at the end of the input; the last Id or SellFlag seen
      // wins.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            Id = input.ReadUInt32();
            break;
          }
          case 16: {
            SellFlag = input.ReadBool();
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
