/*
 * Holds a two-field protobuf message, an unsigned ap count and a 64-bit next_ap_time value, and
 * converts it to and from the protobuf wire format. The static Parser builds empty instances, and
 * MergeFrom(CodedInputStream) then fills them tag by tag. WriteTo and CalculateSize walk the same
 * fields in field-number order, so their byte counts agree. A field holding zero is treated as
 * absent everywhere: it is not written, not hashed and not copied by MergeFrom. Tags this type
 * does not recognise are kept in _unknownFields and written back out, so a round trip keeps them.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class AP_data : pb::IMessage<AP_data> {
    private static readonly pb::MessageParser<AP_data> _parser = new pb::MessageParser<AP_data>(() => new AP_data());
    /// <summary>
    /// Stays null until MergeFrom meets a tag other than 8 or 16, and every member checks for null
    /// before using it.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<AP_data> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // The descriptor is picked by position from GameDataReflection's message list, so this index
      // has to match where this message sits in that list.
      get { return global::GameProto.GameDataReflection.Descriptor.MessageTypes[9]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AP_data() {
      OnConstruction();
    }

    /// <summary>
    /// A partial hook with no body here; if no other part of the class implements it, C# drops the
    /// call in the constructor.
    /// </summary>
    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AP_data(AP_data other) : this() {
      ap_ = other.ap_;
      nextApTime_ = other.nextApTime_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AP_data Clone() {
      return new AP_data(this);
    }

    /// <summary>Field number for the "ap" field.</summary>
    public const int ApFieldNumber = 1;
    private uint ap_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Ap {
      get { return ap_; }
      set {
        ap_ = value;
      }
    }

    /// <summary>Field number for the "next_ap_time" field.</summary>
    public const int NextApTimeFieldNumber = 2;
    private ulong nextApTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ulong NextApTime {
      get { return nextApTime_; }
      set {
        nextApTime_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as AP_data);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(AP_data other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Ap != other.Ap) return false;
      if (NextApTime != other.NextApTime) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // The hash starts at 1 and XORs only non-zero fields. For example, Ap = 5 with NextApTime =
      // 0 gives 1 ^ 5 = 4.
      if (Ap != 0) hash ^= Ap.GetHashCode();
      if (NextApTime != 0UL) hash ^= NextApTime.GetHashCode();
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
      if (Ap != 0) {
        // Tag 8 is field 1 with the varint wire type (1 << 3 | 0), and tag 16 below is field 2, (2
        // << 3 | 0).
        output.WriteRawTag(8);
        output.WriteUInt32(Ap);
      }
      if (NextApTime != 0UL) {
        output.WriteRawTag(16);
        output.WriteUInt64(NextApTime);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Ap != 0) {
        // Adds one byte for the tag plus the varint length of the value. Ap = 300 needs two varint
        // bytes, so this adds 3.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Ap);
      }
      if (NextApTime != 0UL) {
        size += 1 + pb::CodedOutputStream.ComputeUInt64Size(NextApTime);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(AP_data other) {
      if (other == null) {
        return;
      }
      if (other.Ap != 0) {
        Ap = other.Ap;
      }
      // Because zero means unset, a merge can never reset Ap or NextApTime back to 0; a non-zero
      // value in other simply overwrites.
      if (other.NextApTime != 0UL) {
        NextApTime = other.NextApTime;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop; if a tag repeats, the
      // later value wins.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            Ap = input.ReadUInt32();
            break;
          }
          case 16: {
            NextApTime = input.ReadUInt64();
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
