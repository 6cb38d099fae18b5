/*
 * Stores two float prices, Dollar and Renminbi, each encoded as a fixed 32-bit protobuf field.
 * Writing, sizing, hashing and merging treat a value equal to 0F as unset. Equality instead
 * compares the raw bits of each float, so results can differ from the == operator. Unknown fields
 * read from a stream are kept and written back after the known ones.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Price_info : pb::IMessage<Price_info> {
    private static readonly pb::MessageParser<Price_info> _parser = new pb::MessageParser<Price_info>(() => new Price_info());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Price_info> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Schema found by position 130 in NetworkReflection's message list; it must match this
      // message's position there.
      get { return global::GameProto.NetworkReflection.Descriptor.MessageTypes[130]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Price_info() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Price_info(Price_info other) : this() {
      dollar_ = other.dollar_;
      renminbi_ = other.renminbi_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Price_info Clone() {
      return new Price_info(this);
    }

    /// <summary>Field number for the "dollar" field.</summary>
    public const int DollarFieldNumber = 1;
    /// <summary>
    /// 0F counts as unset and is skipped on write and on merge.
    /// </summary>
    private float dollar_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float Dollar {
      get { return dollar_; }
      set {
        dollar_ = value;
      }
    }

    /// <summary>Field number for the "renminbi" field.</summary>
    public const int RenminbiFieldNumber = 2;
    private float renminbi_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float Renminbi {
      get { return renminbi_; }
      set {
        renminbi_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Price_info);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Price_info other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // The bitwise comparer treats two NaNs with identical bits as equal and 0F and -0F as
      // different, unlike ==.
      if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(Dollar, other.Dollar)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(Renminbi, other.Renminbi)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // The check uses ==, so both 0F and -0F are left out of the hash.
      if (Dollar != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(Dollar);
      if (Renminbi != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(Renminbi);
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
      if (Dollar != 0F) {
        // Tag 13 is (1 << 3) | 5, the fixed 32-bit wire type. Since -0F == 0F, a negative zero is
        // not written and reads back as 0F.
        output.WriteRawTag(13);
        output.WriteFloat(Dollar);
      }
      if (Renminbi != 0F) {
        output.WriteRawTag(21);
        // Tag 21 is (2 << 3) | 5.
        output.WriteFloat(Renminbi);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Dollar != 0F) {
        // A float always takes one tag byte plus four data bytes, whatever its value; with both
        // prices set the total is 10 bytes.
        size += 1 + 4;
      }
      if (Renminbi != 0F) {
        size += 1 + 4;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Price_info other) {
      if (other == null) {
        return;
      }
      // A zero in other never overwrites a price already set here.
      if (other.Dollar != 0F) {
        Dollar = other.Dollar;
      }
      if (other.Renminbi != 0F) {
        Renminbi = other.Renminbi;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // A price sent under another wire type (for example, tag 8) lands here rather than in
            // Dollar.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 13: {
            // If tag 13 repeats, the last float read is kept.
            Dollar = input.ReadFloat();
            break;
          }
          case 21: {
            Renminbi = input.ReadFloat();
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
