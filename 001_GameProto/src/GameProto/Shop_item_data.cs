/*
 * Describes one shop item as a protobuf message of six scalar fields: an id, a purchase count, a
 * Shop_item_state, a count limit, a 64-bit time limit and an object id. Every field follows proto3
 * presence rules, where zero (or ItemStateLocked for the state) means unset. An unset field is
 * skipped by WriteTo, CalculateSize and GetHashCode, and MergeFrom(Shop_item_data) never copies
 * it. The same message is the nested Data of Shop_event and the repeated element of
 * Shop_list_data, so a wire-format change here affects both. Unknown fields read from input are
 * kept and written back after the known ones.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Shop_item_data : pb::IMessage<Shop_item_data> {
    private static readonly pb::MessageParser<Shop_item_data> _parser = new pb::MessageParser<Shop_item_data>(() => new Shop_item_data());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Shop_item_data> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Resolved by its position in the GameData file descriptor's message list, so the index has
      // to match that list's order.
      get { return global::GameProto.GameDataReflection.Descriptor.MessageTypes[54]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Shop_item_data() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Shop_item_data(Shop_item_data other) : this() {
      // All six fields are value types, so the copy is independent of the source. The
      // unknown-field set is cloned separately.
      id_ = other.id_;
      buyCount_ = other.buyCount_;
      state_ = other.state_;
      limitCount_ = other.limitCount_;
      limitTime_ = other.limitTime_;
      objectId_ = other.objectId_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Shop_item_data Clone() {
      return new Shop_item_data(this);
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

    /// <summary>Field number for the "buy_count" field.</summary>
    public const int BuyCountFieldNumber = 2;
    private uint buyCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint BuyCount {
      get { return buyCount_; }
      set {
        buyCount_ = value;
      }
    }

    /// <summary>Field number for the "state" field.</summary>
    public const int StateFieldNumber = 3;
    /// <summary>
    /// ItemStateLocked is the zero member and therefore the wire default, so an item whose state is
    /// locked sends no tag 24 at all.
    /// </summary>
    private global::GameProto.Shop_item_state state_ = global::GameProto.Shop_item_state.ItemStateLocked;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Shop_item_state State {
      get { return state_; }
      set {
        state_ = value;
      }
    }

    /// <summary>Field number for the "limit_count" field.</summary>
    public const int LimitCountFieldNumber = 4;
    private uint limitCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint LimitCount {
      get { return limitCount_; }
      set {
        limitCount_ = value;
      }
    }

    /// <summary>Field number for the "limit_time" field.</summary>
    public const int LimitTimeFieldNumber = 5;
    /// <summary>
    /// This is the only 64-bit field. It is written and read with the UInt64 varint methods, so
    /// values above uint.MaxValue come back unchanged after a write and read.
    /// </summary>
    private ulong limitTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ulong LimitTime {
      get { return limitTime_; }
      set {
        limitTime_ = value;
      }
    }

    /// <summary>Field number for the "object_id" field.</summary>
    public const int ObjectIdFieldNumber = 6;
    private uint objectId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ObjectId {
      get { return objectId_; }
      set {
        objectId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Shop_item_data);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Shop_item_data other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares every field, unknown fields included, so two items with equal known fields but
      // different unrecognised data are unequal.
      if (Id != other.Id) return false;
      if (BuyCount != other.BuyCount) return false;
      if (State != other.State) return false;
      if (LimitCount != other.LimitCount) return false;
      if (LimitTime != other.LimitTime) return false;
      if (ObjectId != other.ObjectId) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Zero fields are left out, so an all-default item with no unknown fields hashes to 1.
      if (Id != 0) hash ^= Id.GetHashCode();
      if (BuyCount != 0) hash ^= BuyCount.GetHashCode();
      if (State != global::GameProto.Shop_item_state.ItemStateLocked) hash ^= State.GetHashCode();
      if (LimitCount != 0) hash ^= LimitCount.GetHashCode();
      if (LimitTime != 0UL) hash ^= LimitTime.GetHashCode();
      if (ObjectId != 0) hash ^= ObjectId.GetHashCode();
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
        // Tag 8 is (1 << 3) | 0, meaning field 1 as a varint. The other tags follow the same rule:
        // 16, 24, 32, 40 and 48 for fields 2 to 6.
        output.WriteRawTag(8);
        output.WriteUInt32(Id);
      }
      if (BuyCount != 0) {
        output.WriteRawTag(16);
        output.WriteUInt32(BuyCount);
      }
      if (State != global::GameProto.Shop_item_state.ItemStateLocked) {
        output.WriteRawTag(24);
        output.WriteEnum((int) State);
      }
      if (LimitCount != 0) {
        output.WriteRawTag(32);
        output.WriteUInt32(LimitCount);
      }
      // Compared against 0UL because LimitTime is a ulong.
      if (LimitTime != 0UL) {
        output.WriteRawTag(40);
        output.WriteUInt64(LimitTime);
      }
      if (ObjectId != 0) {
        output.WriteRawTag(48);
        output.WriteUInt32(ObjectId);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Id != 0) {
        // For example, Id = 5 fits in one varint byte and adds 1 + 1 = 2 bytes, while Id = 128
        // needs two varint bytes and adds 3.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Id);
      }
      if (BuyCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(BuyCount);
      }
      if (State != global::GameProto.Shop_item_state.ItemStateLocked) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) State);
      }
      if (LimitCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(LimitCount);
      }
      if (LimitTime != 0UL) {
        // A 64-bit varint can take up to ten bytes, so the limit time alone may add up to eleven
        // bytes counting its tag.
        size += 1 + pb::CodedOutputStream.ComputeUInt64Size(LimitTime);
      }
      if (ObjectId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ObjectId);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Shop_item_data other) {
      if (other == null) {
        return;
      }
      // Only nonzero values overwrite. Merging an item whose BuyCount is 0 keeps this item's
      // existing BuyCount, so clearing a field needs a direct assignment.
      if (other.Id != 0) {
        Id = other.Id;
      }
      if (other.BuyCount != 0) {
        BuyCount = other.BuyCount;
      }
      // For example, merging in State = ItemStateLocked from another item leaves this item's state
      // as it was.
      if (other.State != global::GameProto.Shop_item_state.ItemStateLocked) {
        State = other.State;
      }
      if (other.LimitCount != 0) {
        LimitCount = other.LimitCount;
      }
      if (other.LimitTime != 0UL) {
        LimitTime = other.LimitTime;
      }
      if (other.ObjectId != 0) {
        ObjectId = other.ObjectId;
      }
      // Unknown fields from both sides are combined rather than replaced.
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
            Id = input.ReadUInt32();
            break;
          }
          case 16: {
            BuyCount = input.ReadUInt32();
            break;
          }
          case 24: {
            // Enum numbers with no named member survive the cast, and WriteTo writes them back
            // unchanged.
            State = (global::GameProto.Shop_item_state) input.ReadEnum();
            break;
          }
          case 32: {
            LimitCount = input.ReadUInt32();
            break;
          }
          case 40: {
            // Fields may arrive in any order and may repeat. For a scalar field, the last value
            // read wins.
            LimitTime = input.ReadUInt64();
            break;
          }
          case 48: {
            ObjectId = input.ReadUInt32();
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
