/*
 * Describes one object placed on the map as a protobuf message, including nested child objects of
 * the same type and an optional building record, and converts it to and from the wire format. The
 * sixteen fields are read and set through properties. WriteTo and CalculateSize visit them in
 * field-number order, skipping defaults: zero numbers, empty Name, null BuildingData. The child
 * list writes one entry per element and nothing when empty. Field 16 is the only field whose tag
 * needs two bytes. MergeFrom(CodedInputStream) decodes tags until the input ends, and
 * MergeFrom(Map_object_data) overlays another object, appending its children. Unrecognised tags
 * are kept in _unknownFields so they are written back out and affect equality.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  /// <summary>
  /// 地图上的对象
  /// </summary>
  public sealed class Map_object_data : pb::IMessage<Map_object_data> {
    /// <summary>
    /// Shared parser whose factory supplies an empty instance. The child-list codec below also uses
    /// it to read each nested object.
    /// </summary>
    private static readonly pb::MessageParser<Map_object_data> _parser = new pb::MessageParser<Map_object_data>(() => new Map_object_data());
    /// <summary>
    /// Null until an unrecognised tag is read. Every member that uses it checks for null first.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Map_object_data> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Position 47 in the GameData descriptor's message list, directly after Grid_data at 46. The
      // index must track the schema's message order.
      get { return global::GameProto.GameDataReflection.Descriptor.MessageTypes[47]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Map_object_data() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Map_object_data(Map_object_data other) : this() {
      id_ = other.id_;
      name_ = other.name_;
      hp_ = other.hp_;
      leftTapCount_ = other.leftTapCount_;
      tapMaxMount_ = other.tapMaxMount_;
      leftCollectCount_ = other.leftCollectCount_;
      collectMaxCount_ = other.collectMaxCount_;
      leftSpawnCount_ = other.leftSpawnCount_;
      spawnMaxCount_ = other.spawnMaxCount_;
      remainAmount_ = other.remainAmount_;
      shopId_ = other.shopId_;
      // RepeatedField.Clone builds a new list, so adding or removing children on the copy leaves
      // the source list as it was.
      includeObjects_ = other.includeObjects_.Clone();
      // BuildingData is cloned only when present. Null stays null.
      BuildingData = other.buildingData_ != null ? other.BuildingData.Clone() : null;
      status_ = other.status_;
      deleteTime_ = other.deleteTime_;
      deadTime_ = other.deadTime_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Map_object_data Clone() {
      return new Map_object_data(this);
    }

    /// <summary>Field number for the "id" field.</summary>
    public const int IdFieldNumber = 1;
    private uint id_;
    /// <summary>
    ///对象配置表ID
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Id {
      get { return id_; }
      set {
        id_ = value;
      }
    }

    /// <summary>Field number for the "name" field.</summary>
    public const int NameFieldNumber = 2;
    /// <summary>
    /// Starts as an empty string and can never become null, because the setter rejects null. The
    /// Name.Length checks in GetHashCode, WriteTo, CalculateSize and MergeFrom rely on this.
    /// </summary>
    private string name_ = "";
    /// <summary>
    ///对象名字
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Name {
      get { return name_; }
      set {
        // CheckNotNull throws ArgumentNullException on null. To clear the name, assign an empty
        // string.
        name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "hp" field.</summary>
    public const int HpFieldNumber = 3;
    private uint hp_;
    /// <summary>
    ///血量
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Hp {
      get { return hp_; }
      set {
        hp_ = value;
      }
    }

    /// <summary>Field number for the "left_tap_count" field.</summary>
    public const int LeftTapCountFieldNumber = 4;
    /// <summary>
    /// The counters from here to field 9 are signed int. A negative value written with WriteInt32
    /// is sign-extended to a 10-byte varint, so -1 costs 11 bytes including the tag.
    /// </summary>
    private int leftTapCount_;
    /// <summary>
    ///剩余点妖次数
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int LeftTapCount {
      get { return leftTapCount_; }
      set {
        leftTapCount_ = value;
      }
    }

    /// <summary>Field number for the "tap_max_mount" field.</summary>
    public const int TapMaxMountFieldNumber = 5;
    private int tapMaxMount_;
    /// <summary>
    ///每次点妖数量
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int TapMaxMount {
      get { return tapMaxMount_; }
      set {
        tapMaxMount_ = value;
      }
    }

    /// <summary>Field number for the "left_collect_count" field.</summary>
    public const int LeftCollectCountFieldNumber = 6;
    private int leftCollectCount_;
    /// <summary>
    ///剩余采集次数
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int LeftCollectCount {
      get { return leftCollectCount_; }
      set {
        leftCollectCount_ = value;
      }
    }

    /// <summary>Field number for the "collect_max_count" field.</summary>
    public const int CollectMaxCountFieldNumber = 7;
    private int collectMaxCount_;
    /// <summary>
    ///每次采集数量
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CollectMaxCount {
      get { return collectMaxCount_; }
      set {
        collectMaxCount_ = value;
      }
    }

    /// <summary>Field number for the "left_spawn_count" field.</summary>
    public const int LeftSpawnCountFieldNumber = 8;
    private int leftSpawnCount_;
    /// <summary>
    ///剩余召唤次数
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int LeftSpawnCount {
      get { return leftSpawnCount_; }
      set {
        leftSpawnCount_ = value;
      }
    }

    /// <summary>Field number for the "spawn_max_count" field.</summary>
    public const int SpawnMaxCountFieldNumber = 9;
    private int spawnMaxCount_;
    /// <summary>
    ///每次召唤数量
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int SpawnMaxCount {
      get { return spawnMaxCount_; }
      set {
        spawnMaxCount_ = value;
      }
    }

    /// <summary>Field number for the "remain_amount" field.</summary>
    public const int RemainAmountFieldNumber = 10;
    private uint remainAmount_;
    /// <summary>
    ///对象剩余量
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint RemainAmount {
      get { return remainAmount_; }
      set {
        remainAmount_ = value;
      }
    }

    /// <summary>Field number for the "shop_id" field.</summary>
    public const int ShopIdFieldNumber = 11;
    private uint shopId_;
    /// <summary>
    ///商店id
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ShopId {
      get { return shopId_; }
      set {
        shopId_ = value;
      }
    }

    /// <summary>Field number for the "include_objects" field.</summary>
    public const int IncludeObjectsFieldNumber = 12;
    /// <summary>
    /// Tag 98 = (12&lt;&lt;3)|2 (length-delimited). One static codec serves every instance and
    /// reads each child through Map_object_data.Parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::GameProto.Map_object_data> _repeated_includeObjects_codec
        = pb::FieldCodec.ForMessage(98, global::GameProto.Map_object_data.Parser);
    /// <summary>
    /// Readonly and never null. The property below has no setter, so callers change the children in
    /// place through Add, Remove or Clear.
    /// </summary>
    private readonly pbc::RepeatedField<global::GameProto.Map_object_data> includeObjects_ = new pbc::RepeatedField<global::GameProto.Map_object_data>();
    /// <summary>
    ///子对象
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::GameProto.Map_object_data> IncludeObjects {
      get { return includeObjects_; }
    }

    /// <summary>Field number for the "building_data" field.</summary>
    public const int BuildingDataFieldNumber = 13;
    /// <summary>
    /// Null means no building data. Only a non-null value is written, under tag 106.
    /// </summary>
    private global::GameProto.Resting_building_data buildingData_;
    /// <summary>
    ///Nullable
    ///建造物数据
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Resting_building_data BuildingData {
      get { return buildingData_; }
      set {
        buildingData_ = value;
      }
    }

    /// <summary>Field number for the "status" field.</summary>
    public const int StatusFieldNumber = 14;
    /// <summary>
    /// Enum value 0 is the default and is left off the wire.
    /// </summary>
    private global::GameProto.MAP_OBJECT_STATUS status_ = 0;
    /// <summary>
    ///对象状态
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.MAP_OBJECT_STATUS Status {
      get { return status_; }
      set {
        status_ = value;
      }
    }

    /// <summary>Field number for the "delete_time" field.</summary>
    public const int DeleteTimeFieldNumber = 15;
    /// <summary>
    /// A 64-bit unsigned value, written with WriteUInt64 under tag 120. Zero means unset.
    /// </summary>
    private ulong deleteTime_;
    /// <summary>
    ///进入delete状态时间（一秒后删除)
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ulong DeleteTime {
      get { return deleteTime_; }
      set {
        deleteTime_ = value;
      }
    }

    /// <summary>Field number for the "dead_time" field.</summary>
    public const int DeadTimeFieldNumber = 16;
    private uint deadTime_;
    /// <summary>
    ///死亡回合，死亡3回合掉落祝福（目前品质是恒定的）
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint DeadTime {
      get { return deadTime_; }
      set {
        deadTime_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Map_object_data);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Map_object_data other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Id != other.Id) return false;
      // The string != operator compares ordinally and is case-sensitive.
      if (Name != other.Name) return false;
      if (Hp != other.Hp) return false;
      if (LeftTapCount != other.LeftTapCount) return false;
      if (TapMaxMount != other.TapMaxMount) return false;
      if (LeftCollectCount != other.LeftCollectCount) return false;
      if (CollectMaxCount != other.CollectMaxCount) return false;
      if (LeftSpawnCount != other.LeftSpawnCount) return false;
      if (SpawnMaxCount != other.SpawnMaxCount) return false;
      if (RemainAmount != other.RemainAmount) return false;
      if (ShopId != other.ShopId) return false;
      // RepeatedField.Equals compares the lists element by element in order, so the same children
      // in a different order make the messages unequal.
      if(!includeObjects_.Equals(other.includeObjects_)) return false;
      if (!object.Equals(BuildingData, other.BuildingData)) return false;
      if (Status != other.Status) return false;
      if (DeleteTime != other.DeleteTime) return false;
      if (DeadTime != other.DeadTime) return false;
      // Unknown fields count as well, so two objects with the same known fields can still differ.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (Id != 0) hash ^= Id.GetHashCode();
      // Each non-default field is XOR-ed into a seed of 1. Defaults are skipped, which keeps the
      // hash consistent with Equals.
      if (Name.Length != 0) hash ^= Name.GetHashCode();
      if (Hp != 0) hash ^= Hp.GetHashCode();
      if (LeftTapCount != 0) hash ^= LeftTapCount.GetHashCode();
      if (TapMaxMount != 0) hash ^= TapMaxMount.GetHashCode();
      if (LeftCollectCount != 0) hash ^= LeftCollectCount.GetHashCode();
      if (CollectMaxCount != 0) hash ^= CollectMaxCount.GetHashCode();
      if (LeftSpawnCount != 0) hash ^= LeftSpawnCount.GetHashCode();
      if (SpawnMaxCount != 0) hash ^= SpawnMaxCount.GetHashCode();
      if (RemainAmount != 0) hash ^= RemainAmount.GetHashCode();
      if (ShopId != 0) hash ^= ShopId.GetHashCode();
      // The child list is mixed in unconditionally, so an empty list also contributes its own hash
      // value.
      hash ^= includeObjects_.GetHashCode();
      if (buildingData_ != null) hash ^= BuildingData.GetHashCode();
      if (Status != 0) hash ^= Status.GetHashCode();
      if (DeleteTime != 0UL) hash ^= DeleteTime.GetHashCode();
      if (DeadTime != 0) hash ^= DeadTime.GetHashCode();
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
        // Tag 8 = (1<<3)|0, a varint. For example, Id 300 takes a one-byte tag plus a two-byte
        // varint, since 128 <= 300 < 16384, giving 3 bytes.
        output.WriteRawTag(8);
        output.WriteUInt32(Id);
      }
      if (Name.Length != 0) {
        // Tag 18 = (2<<3)|2. WriteString emits the UTF-8 length followed by the bytes.
        output.WriteRawTag(18);
        output.WriteString(Name);
      }
      if (Hp != 0) {
        output.WriteRawTag(24);
        output.WriteUInt32(Hp);
      }
      if (LeftTapCount != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(LeftTapCount);
      }
      if (TapMaxMount != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(TapMaxMount);
      }
      if (LeftCollectCount != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(LeftCollectCount);
      }
      if (CollectMaxCount != 0) {
        output.WriteRawTag(56);
        output.WriteInt32(CollectMaxCount);
      }
      if (LeftSpawnCount != 0) {
        output.WriteRawTag(64);
        output.WriteInt32(LeftSpawnCount);
      }
      if (SpawnMaxCount != 0) {
        output.WriteRawTag(72);
        output.WriteInt32(SpawnMaxCount);
      }
      if (RemainAmount != 0) {
        output.WriteRawTag(80);
        output.WriteUInt32(RemainAmount);
      }
      if (ShopId != 0) {
        output.WriteRawTag(88);
        output.WriteUInt32(ShopId);
      }
      // Writes each child with its own tag 98 and length prefix, in list order. An empty list
      // writes nothing. The children are written between field 11 and field 13, preserving
      // field-number order.
      includeObjects_.WriteTo(output, _repeated_includeObjects_codec);
      if (buildingData_ != null) {
        // Tag 106 = (13<<3)|2. BuildingData is written as a nested length-delimited message.
        output.WriteRawTag(106);
        output.WriteMessage(BuildingData);
      }
      if (Status != 0) {
        // Tag 112 = (14<<3)|0. The enum is written as its int value.
        output.WriteRawTag(112);
        output.WriteEnum((int) Status);
      }
      if (DeleteTime != 0UL) {
        output.WriteRawTag(120);
        output.WriteUInt64(DeleteTime);
      }
      if (DeadTime != 0) {
        // Field 16 gives tag (16<<3)|0 = 128. As a varint that value needs two bytes, 0x80 and
        // then 0x01, so both bytes are written here.
        output.WriteRawTag(128, 1);
        output.WriteUInt32(DeadTime);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Id != 0) {
        // Every tag through field 15 is below 128 and costs one byte, plus the varint size of the
        // value. This sum must match what WriteTo actually writes.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Id);
      }
      if (Name.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
      }
      if (Hp != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Hp);
      }
      if (LeftTapCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(LeftTapCount);
      }
      if (TapMaxMount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TapMaxMount);
      }
      if (LeftCollectCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(LeftCollectCount);
      }
      if (CollectMaxCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CollectMaxCount);
      }
      if (LeftSpawnCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(LeftSpawnCount);
      }
      if (SpawnMaxCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SpawnMaxCount);
      }
      if (RemainAmount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(RemainAmount);
      }
      if (ShopId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ShopId);
      }
      // Includes, for each child, one tag byte, the length prefix and the child's own
      // CalculateSize. An empty list adds 0.
      size += includeObjects_.CalculateSize(_repeated_includeObjects_codec);
      if (buildingData_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(BuildingData);
      }
      if (Status != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Status);
      }
      if (DeleteTime != 0UL) {
        size += 1 + pb::CodedOutputStream.ComputeUInt64Size(DeleteTime);
      }
      if (DeadTime != 0) {
        // The 2 here is the two-byte tag for field 16 written by WriteRawTag(128, 1) above.
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(DeadTime);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Map_object_data other) {
      // A null source leaves this object unchanged.
      if (other == null) {
        return;
      }
      // Scalars overwrite only when the source value is non-zero. For example, merging a source
      // with Hp 0 into an object with Hp 50 keeps 50, so merging can never reset a counter to
      // zero.
      if (other.Id != 0) {
        Id = other.Id;
      }
      // An empty source name leaves the current name in place.
      if (other.Name.Length != 0) {
        Name = other.Name;
      }
      if (other.Hp != 0) {
        Hp = other.Hp;
      }
      if (other.LeftTapCount != 0) {
        LeftTapCount = other.LeftTapCount;
      }
      if (other.TapMaxMount != 0) {
        TapMaxMount = other.TapMaxMount;
      }
      if (other.LeftCollectCount != 0) {
        LeftCollectCount = other.LeftCollectCount;
      }
      if (other.CollectMaxCount != 0) {
        CollectMaxCount = other.CollectMaxCount;
      }
      if (other.LeftSpawnCount != 0) {
        LeftSpawnCount = other.LeftSpawnCount;
      }
      if (other.SpawnMaxCount != 0) {
        SpawnMaxCount = other.SpawnMaxCount;
      }
      if (other.RemainAmount != 0) {
        RemainAmount = other.RemainAmount;
      }
      if (other.ShopId != 0) {
        ShopId = other.ShopId;
      }
      // Appends the source's children after the existing ones without any duplicate check. Merging
      // the same source twice therefore lists its children twice.
      includeObjects_.Add(other.includeObjects_);
      if (other.buildingData_ != null) {
        // Creates an empty BuildingData only when needed, then merges into it, so fields already
        // present here survive unless the source sets them.
        if (buildingData_ == null) {
          BuildingData = new global::GameProto.Resting_building_data();
        }
        BuildingData.MergeFrom(other.BuildingData);
      }
      if (other.Status != 0) {
        Status = other.Status;
      }
      if (other.DeleteTime != 0UL) {
        DeleteTime = other.DeleteTime;
      }
      if (other.DeadTime != 0) {
        DeadTime = other.DeadTime;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Loops until ReadTag returns 0 at the end of the input. Unrecognised tags fall through to
      // default and are stored instead of raising an error.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            Id = input.ReadUInt32();
            break;
          }
          case 18: {
            // ReadString returns a non-null string, so Name's null check passes.
            Name = input.ReadString();
            break;
          }
          case 24: {
            Hp = input.ReadUInt32();
            break;
          }
          case 32: {
            LeftTapCount = input.ReadInt32();
            break;
          }
          case 40: {
            TapMaxMount = input.ReadInt32();
            break;
          }
          case 48: {
            LeftCollectCount = input.ReadInt32();
            break;
          }
          case 56: {
            CollectMaxCount = input.ReadInt32();
            break;
          }
          case 64: {
            LeftSpawnCount = input.ReadInt32();
            break;
          }
          case 72: {
            SpawnMaxCount = input.ReadInt32();
            break;
          }
          case 80: {
            RemainAmount = input.ReadUInt32();
            break;
          }
          case 88: {
            ShopId = input.ReadUInt32();
            break;
          }
          case 98: {
            // Each occurrence of tag 98 carries one child. AddEntriesFrom parses it with the codec
            // and appends it, so children arrive in wire order.
            includeObjects_.AddEntriesFrom(input, _repeated_includeObjects_codec);
            break;
          }
          case 106: {
            // Repeated occurrences of field 13 merge into the same BuildingData instance instead
            // of replacing it.
            if (buildingData_ == null) {
              BuildingData = new global::GameProto.Resting_building_data();
            }
            input.ReadMessage(BuildingData);
            break;
          }
          case 112: {
            // Assigned straight to the field. The cast keeps any int from the wire, including
            // values with no named member.
            status_ = (global::GameProto.MAP_OBJECT_STATUS) input.ReadEnum();
            break;
          }
          case 120: {
            DeleteTime = input.ReadUInt64();
            break;
          }
          // ReadTag returns the decoded tag value, so the two wire bytes 0x80 0x01 arrive here as
          // the single number 128.
          case 128: {
            DeadTime = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
