/*
 * Groups two optional submessages, Vip_reward_data in field 1 and Vip_shop_data in field 2, and
 * handles their protobuf encoding. Both fields follow the same rules. Null means absent, so
 * WriteTo, CalculateSize and GetHashCode skip it. Clones copy each field deeply, and merges and
 * parsing fold incoming data into an existing instance, creating an empty one first when needed.
 * Unknown tags are kept in _unknownFields and written back after the known fields.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Vip_data : pb::IMessage<Vip_data> {
    private static readonly pb::MessageParser<Vip_data> _parser = new pb::MessageParser<Vip_data>(() => new Vip_data());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Vip_data> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // This descriptor comes from GameDataReflection, not NetworkReflection; the index must match
      // this message's position in that descriptor's list.
      get { return global::GameProto.GameDataReflection.Descriptor.MessageTypes[61]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Vip_data() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Vip_data(Vip_data other) : this() {
      // Each present submessage is cloned, so the copy and the original never share reward or shop
      // data.
      rewardData_ = other.rewardData_ != null ? other.rewardData_.Clone() : null;
      shopData_ = other.shopData_ != null ? other.shopData_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Vip_data Clone() {
      return new Vip_data(this);
    }

    /// <summary>Field number for the "reward_data" field.</summary>
    public const int RewardDataFieldNumber = 1;
    /// <summary>
    /// Null until assigned or read from input; setting it to null removes field 1 from the output.
    /// </summary>
    private global::GameProto.Vip_reward_data rewardData_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Vip_reward_data RewardData {
      get { return rewardData_; }
      set {
        rewardData_ = value;
      }
    }

    /// <summary>Field number for the "shop_data" field.</summary>
    public const int ShopDataFieldNumber = 2;
    private global::GameProto.Vip_shop_data shopData_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Vip_shop_data ShopData {
      get { return shopData_; }
      set {
        shopData_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Vip_data);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Vip_data other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Each submessage is compared by value, and two nulls count as equal.
      if (!object.Equals(RewardData, other.RewardData)) return false;
      if (!object.Equals(ShopData, other.ShopData)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (rewardData_ != null) hash ^= RewardData.GetHashCode();
      if (shopData_ != null) hash ^= ShopData.GetHashCode();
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
      // Fields go out in ascending field-number order. The parser accepts any order, because it
      // switches on each tag as it arrives.
      if (rewardData_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(RewardData);
      }
      if (shopData_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(ShopData);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (rewardData_ != null) {
        // For example, a reward submessage with a 20-byte body costs 1 tag byte + 1 length byte +
        // 20 = 22 bytes.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(RewardData);
      }
      if (shopData_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ShopData);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Vip_data other) {
      if (other == null) {
        return;
      }
      if (other.rewardData_ != null) {
        // Creates an empty instance so the other's reward data is merged into this message's own
        // object, never shared by reference.
        if (rewardData_ == null) {
          RewardData = new global::GameProto.Vip_reward_data();
        }
        RewardData.MergeFrom(other.RewardData);
      }
      if (other.shopData_ != null) {
        if (shopData_ == null) {
          ShopData = new global::GameProto.Vip_shop_data();
        }
        ShopData.MergeFrom(other.ShopData);
      }
      // Unknown fields from both messages are combined, so neither side's unrecognized data is
      // lost.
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
            // A second field-1 occurrence on the wire merges into the reward data already read
            // rather than discarding it; field 2 behaves the same way.
            if (rewardData_ == null) {
              RewardData = new global::GameProto.Vip_reward_data();
            }
            input.ReadMessage(RewardData);
            break;
          }
          case 18: {
            if (shopData_ == null) {
              ShopData = new global::GameProto.Vip_shop_data();
            }
            input.ReadMessage(ShopData);
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
