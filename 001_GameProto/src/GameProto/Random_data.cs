/*
 * Holds a pair of bounds (RandomMinValue, RandomMaxValue), a Random_action, a Random_result and a
 * RandomResultValue, and moves them across the protobuf wire format. Decoding runs Parser into
 * MergeFrom(CodedInputStream). Encoding runs CalculateSize and then WriteTo, which must agree on
 * which fields are present. Presence is judged by default value: 0 for the numbers, MergeNormal
 * for RandomAction and ObjectId for RandomResult. Those values never reach the wire and come back
 * only as defaults.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Random_data : pb::IMessage<Random_data> {
    private static readonly pb::MessageParser<Random_data> _parser = new pb::MessageParser<Random_data>(() => new Random_data());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Random_data> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index into NetworkReflection's message list; it must match this message's position there.
      get { return global::GameProto.NetworkReflection.Descriptor.MessageTypes[73]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Random_data() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Random_data(Random_data other) : this() {
      // All five fields are value types and are copied directly; the unknown-field set is cloned
      // rather than shared.
      randomMinValue_ = other.randomMinValue_;
      randomMaxValue_ = other.randomMaxValue_;
      randomAction_ = other.randomAction_;
      randomResult_ = other.randomResult_;
      randomResultValue_ = other.randomResultValue_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Random_data Clone() {
      return new Random_data(this);
    }

    /// <summary>Field number for the "random_min_value" field.</summary>
    public const int RandomMinValueFieldNumber = 1;
    /// <summary>
    /// Field 1, a varint; 0 means absent.
    /// </summary>
    private uint randomMinValue_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint RandomMinValue {
      get { return randomMinValue_; }
      set {
        randomMinValue_ = value;
      }
    }

    /// <summary>Field number for the "random_max_value" field.</summary>
    public const int RandomMaxValueFieldNumber = 2;
    private uint randomMaxValue_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint RandomMaxValue {
      get { return randomMaxValue_; }
      set {
        randomMaxValue_ = value;
      }
    }

    /// <summary>Field number for the "random_action" field.</summary>
    public const int RandomActionFieldNumber = 3;
    /// <summary>
    /// Defaults to MergeNormal, and that value is treated as absent everywhere below, so setting it
    /// explicitly cannot be told apart on the wire from leaving it unset.
    /// </summary>
    private global::GameProto.Random_action randomAction_ = global::GameProto.Random_action.MergeNormal;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Random_action RandomAction {
      get { return randomAction_; }
      set {
        randomAction_ = value;
      }
    }

    /// <summary>Field number for the "random_result" field.</summary>
    public const int RandomResultFieldNumber = 4;
    /// <summary>
    /// Defaults to ObjectId, which, like MergeNormal above, is skipped when writing, hashing and
    /// merging.
    /// </summary>
    private global::GameProto.Random_result randomResult_ = global::GameProto.Random_result.ObjectId;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Random_result RandomResult {
      get { return randomResult_; }
      set {
        randomResult_ = value;
      }
    }

    /// <summary>Field number for the "random_result_value" field.</summary>
    public const int RandomResultValueFieldNumber = 5;
    /// <summary>
    /// Field 5, a varint; 0 means absent, so a stored result of 0 is not sent.
    /// </summary>
    private uint randomResultValue_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint RandomResultValue {
      get { return randomResultValue_; }
      set {
        randomResultValue_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Random_data);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Random_data other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares all five fields in order, stopping at the first difference, before the unknown
      // fields are compared.
      if (RandomMinValue != other.RandomMinValue) return false;
      if (RandomMaxValue != other.RandomMaxValue) return false;
      if (RandomAction != other.RandomAction) return false;
      if (RandomResult != other.RandomResult) return false;
      if (RandomResultValue != other.RandomResultValue) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (RandomMinValue != 0) hash ^= RandomMinValue.GetHashCode();
      if (RandomMaxValue != 0) hash ^= RandomMaxValue.GetHashCode();
      // Each enum is tested against its own default member, the same one WriteTo and MergeFrom
      // skip, so equal objects hash equally.
      if (RandomAction != global::GameProto.Random_action.MergeNormal) hash ^= RandomAction.GetHashCode();
      if (RandomResult != global::GameProto.Random_result.ObjectId) hash ^= RandomResult.GetHashCode();
      if (RandomResultValue != 0) hash ^= RandomResultValue.GetHashCode();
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
      // Tags 8, 16, 24, 32 and 40 are fields 1–5, each with wire type 0, because all five values
      // are varints.
      if (RandomMinValue != 0) {
        output.WriteRawTag(8);
        output.WriteUInt32(RandomMinValue);
      }
      if (RandomMaxValue != 0) {
        output.WriteRawTag(16);
        output.WriteUInt32(RandomMaxValue);
      }
      if (RandomAction != global::GameProto.Random_action.MergeNormal) {
        output.WriteRawTag(24);
        output.WriteEnum((int) RandomAction);
      }
      if (RandomResult != global::GameProto.Random_result.ObjectId) {
        output.WriteRawTag(32);
        output.WriteEnum((int) RandomResult);
      }
      if (RandomResultValue != 0) {
        output.WriteRawTag(40);
        output.WriteUInt32(RandomResultValue);
      }
      // Unknown fields follow the five known fields.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // For example, RandomMinValue = 1 and RandomMaxValue = 100, with every other field at its
      // default, gives (1 + 1) + (1 + 1) = 4 bytes. RandomMaxValue = 1000 needs a 2-byte varint
      // and raises that to 5.
      int size = 0;
      if (RandomMinValue != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(RandomMinValue);
      }
      if (RandomMaxValue != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(RandomMaxValue);
      }
      if (RandomAction != global::GameProto.Random_action.MergeNormal) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) RandomAction);
      }
      if (RandomResult != global::GameProto.Random_result.ObjectId) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) RandomResult);
      }
      if (RandomResultValue != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(RandomResultValue);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Random_data other) {
      if (other == null) {
        return;
      }
      // Only non-default source values are copied, so a merge cannot set a bound back to 0 or an
      // enum back to its default.
      if (other.RandomMinValue != 0) {
        RandomMinValue = other.RandomMinValue;
      }
      if (other.RandomMaxValue != 0) {
        RandomMaxValue = other.RandomMaxValue;
      }
      if (other.RandomAction != global::GameProto.Random_action.MergeNormal) {
        RandomAction = other.RandomAction;
      }
      if (other.RandomResult != global::GameProto.Random_result.ObjectId) {
        RandomResult = other.RandomResult;
      }
      if (other.RandomResultValue != 0) {
        RandomResultValue = other.RandomResultValue;
      }
      // Merges unknown fields from both sides instead of keeping only one set.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Tags not listed below, including a known field number sent with an unexpected wire
            // type, are kept as unknown fields.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            RandomMinValue = input.ReadUInt32();
            break;
          }
          case 16: {
            RandomMaxValue = input.ReadUInt32();
            break;
          }
          case 24: {
            // The cast keeps enum numbers that Random_action does not name, instead of rejecting
            // them.
            RandomAction = (global::GameProto.Random_action) input.ReadEnum();
            break;
          }
          case 32: {
            // The same applies to Random_result: any int read here is stored as is.
            RandomResult = (global::GameProto.Random_result) input.ReadEnum();
            break;
          }
          case 40: {
            RandomResultValue = input.ReadUInt32();
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
