/*
 * Holds a protobuf message that carries login-time state: a save index, an alliance id, six nested
 * data messages and a diamond-spent total. WriteTo and CalculateSize walk the same fields in the
 * same order and skip the same defaults, so the size they report matches what is written. Parsing
 * goes through Parser, which makes an empty instance and fills it with
 * MergeFrom(CodedInputStream). Fields whose tags this class does not know are kept in
 * _unknownFields, so they are written back out and the bytes round-trip. A zero scalar or a null
 * sub-message means "absent": it is not written, counted, hashed or merged over another value.
 */
namespace GameProto {
  
  public sealed class Login_data : Google.Protobuf.IMessage<Login_data> {
    /// <summary>
    /// Stays null until an unrecognised tag is read or merged in. WriteTo, CalculateSize, Equals
    /// and GetHashCode all take it into account, so unknown data changes equality as well as
    /// output.
    /// </summary>
    private global::Google.Protobuf.UnknownFieldSet _unknownFields;
    /// <summary>Field number for the "data_save_index" field.</summary>
    public const int DataSaveIndexFieldNumber = 1;
    private uint dataSaveIndex_;
    /// <summary>Field number for the "alliance_id" field.</summary>
    public const int AllianceIdFieldNumber = 2;
    private uint allianceId_;
    /// <summary>Field number for the "game_data" field.</summary>
    public const int GameDataFieldNumber = 3;
    /// <summary>
    /// Null means the field is absent on the wire. The other five sub-message fields below work the
    /// same way.
    /// </summary>
    private global::GameProto.Game_data gameData_;
    /// <summary>Field number for the "essential_data" field.</summary>
    public const int EssentialDataFieldNumber = 4;
    private global::GameProto.Essential_data essentialData_;
    /// <summary>Field number for the "player_data" field.</summary>
    public const int PlayerDataFieldNumber = 5;
    private global::GameProto.Player_data playerData_;
    /// <summary>Field number for the "army_data" field.</summary>
    public const int ArmyDataFieldNumber = 6;
    private global::GameProto.Plunder_army_data armyData_;
    /// <summary>Field number for the "plunder_data" field.</summary>
    public const int PlunderDataFieldNumber = 7;
    private global::GameProto.Plunder_data plunderData_;
    /// <summary>Field number for the "vip_data" field.</summary>
    public const int VipDataFieldNumber = 8;
    private global::GameProto.Vip_data vipData_;
    /// <summary>Field number for the "cost_diamond_total" field.</summary>
    public const int CostDiamondTotalFieldNumber = 9;
    private uint costDiamondTotal_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Login_data() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Login_data(Login_data other) : this() {
      // Scalars are copied as values. Each non-null sub-message is replaced by its own Clone
      // result instead of the shared reference, so changing a nested field on the copy does not
      // reach through to other through this class.
      dataSaveIndex_ = other.dataSaveIndex_;
      allianceId_ = other.allianceId_;
      GameData = other.gameData_ != null ? other.GameData.Clone() : null;
      EssentialData = other.essentialData_ != null ? other.EssentialData.Clone() : null;
      PlayerData = other.playerData_ != null ? other.PlayerData.Clone() : null;
      ArmyData = other.armyData_ != null ? other.ArmyData.Clone() : null;
      PlunderData = other.plunderData_ != null ? other.PlunderData.Clone() : null;
      VipData = other.vipData_ != null ? other.VipData.Clone() : null;
      costDiamondTotal_ = other.costDiamondTotal_;
      _unknownFields = global::Google.Protobuf.UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static global::Google.Protobuf.MessageParser<Login_data> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static global::Google.Protobuf.Reflection.MessageDescriptor Descriptor {
      // Relies on Login_data being message type 0 in the GameDataReflection file descriptor.
      get { return global::GameProto.GameDataReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    global::Google.Protobuf.Reflection.MessageDescriptor global::Google.Protobuf.IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Login_data Clone() {
      // Delegates to the copy constructor, so the same per-field cloning rules apply.
      return new Login_data(this);
    }
    
    /// <summary>
    ///存储索引
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint DataSaveIndex {
      get { return dataSaveIndex_; }
      set { dataSaveIndex_ = value; }
    }

    /// <summary>
    ///联盟 id
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint AllianceId {
      get { return allianceId_; }
      set { allianceId_ = value; }
    }

    /// <summary>
    ///通用 游戏数据
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Game_data GameData {
      get { return gameData_; }
      set {
        // No null check here: assigning null clears the field, and WriteTo then leaves it out.
        gameData_ = value;
      }
    }

    /// <summary>
    ///核心 游戏数据
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Essential_data EssentialData {
      get { return essentialData_; }
      set {
        essentialData_ = value;
      }
    }

    /// <summary>
    ///玩家 游戏数据
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Player_data PlayerData {
      get { return playerData_; }
      set {
        playerData_ = value;
      }
    }

    /// <summary>
    ///军队 游戏数据
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Plunder_army_data ArmyData {
      get { return armyData_; }
      set {
        armyData_ = value;
      }
    }

    /// <summary>
    ///掠夺 游戏数据
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Plunder_data PlunderData {
      get { return plunderData_; }
      set {
        plunderData_ = value;
      }
    }

    /// <summary>
    ///vip 游戏数据
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Vip_data VipData {
      get { return vipData_; }
      set {
        vipData_ = value;
      }
    }

    /// <summary>
    ///花费钻石总数
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint CostDiamondTotal {
      get { return costDiamondTotal_; }
      set {
        costDiamondTotal_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The as-cast gives null for any other type, so the typed overload returns false for it.
      return Equals(other as Login_data);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Login_data other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares field by field and returns at the first difference. object.Equals treats two null
      // sub-messages as equal, and null against a set one as unequal.
      if (DataSaveIndex != other.DataSaveIndex) return false;
      if (AllianceId != other.AllianceId) return false;
      if (!object.Equals(GameData, other.GameData)) return false;
      if (!object.Equals(EssentialData, other.EssentialData)) return false;
      if (!object.Equals(PlayerData, other.PlayerData)) return false;
      if (!object.Equals(ArmyData, other.ArmyData)) return false;
      if (!object.Equals(PlunderData, other.PlunderData)) return false;
      if (!object.Equals(VipData, other.VipData)) return false;
      if (CostDiamondTotal != other.CostDiamondTotal) return false;
      return object.Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts from 1 and XORs in the hash of each non-default field. Skipping zero and null
      // fields keeps the result consistent with Equals for default-valued messages. XOR ignores
      // order, so DataSaveIndex=5 with AllianceId=7 gives the same hash as 7 with 5.
      int hash = 1;
      if (DataSaveIndex != 0) hash ^= DataSaveIndex.GetHashCode();
      if (AllianceId != 0) hash ^= AllianceId.GetHashCode();
      if (gameData_ != null) hash ^= GameData.GetHashCode();
      if (essentialData_ != null) hash ^= EssentialData.GetHashCode();
      if (playerData_ != null) hash ^= PlayerData.GetHashCode();
      if (armyData_ != null) hash ^= ArmyData.GetHashCode();
      if (plunderData_ != null) hash ^= PlunderData.GetHashCode();
      if (vipData_ != null) hash ^= VipData.GetHashCode();
      if (CostDiamondTotal != 0) hash ^= CostDiamondTotal.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Produces the JSON form of the message for logging. It is not meant as a wire format.
      return global::Google.Protobuf.JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(global::Google.Protobuf.CodedOutputStream output) {
      // Fields go out in ascending field-number order. Each is preceded by its tag, (field number
      // << 3) | wire type. Here 8 = (1 << 3) | 0, a varint.
      if (DataSaveIndex != 0) {
        output.WriteRawTag(8);
        output.WriteUInt32(DataSaveIndex);
      }
      if (AllianceId != 0) {
        output.WriteRawTag(16);
        output.WriteUInt32(AllianceId);
      }
      if (gameData_ != null) {
        // 26 = (3 << 3) | 2, length-delimited. WriteMessage writes the nested size first, which it
        // gets from the sub-message's CalculateSize, and then its bytes.
        output.WriteRawTag(26);
        output.WriteMessage(GameData);
      }
      if (essentialData_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(EssentialData);
      }
      if (playerData_ != null) {
        output.WriteRawTag(42);
        output.WriteMessage(PlayerData);
      }
      if (armyData_ != null) {
        output.WriteRawTag(50);
        output.WriteMessage(ArmyData);
      }
      if (plunderData_ != null) {
        output.WriteRawTag(58);
        output.WriteMessage(PlunderData);
      }
      if (vipData_ != null) {
        output.WriteRawTag(66);
        output.WriteMessage(VipData);
      }
      if (CostDiamondTotal != 0) {
        // 72 = (9 << 3) | 0, the varint tag for the diamond total.
        output.WriteRawTag(72);
        output.WriteUInt32(CostDiamondTotal);
      }
      if (_unknownFields != null) {
        // Unknown fields are written after every known field, whatever their original position.
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must stay in step with WriteTo. Each tag costs 1 byte because every tag here is below 128.
      // For example, DataSaveIndex = 300 needs a 2-byte varint, so it adds 3; a value of 0 adds
      // nothing.
      int size = 0;
      if (DataSaveIndex != 0) {
        size += 1 + global::Google.Protobuf.CodedOutputStream.ComputeUInt32Size(DataSaveIndex);
      }
      if (AllianceId != 0) {
        size += 1 + global::Google.Protobuf.CodedOutputStream.ComputeUInt32Size(AllianceId);
      }
      if (gameData_ != null) {
        // ComputeMessageSize counts the length prefix as well as the nested message body.
        size += 1 + global::Google.Protobuf.CodedOutputStream.ComputeMessageSize(GameData);
      }
      if (essentialData_ != null) {
        size += 1 + global::Google.Protobuf.CodedOutputStream.ComputeMessageSize(EssentialData);
      }
      if (playerData_ != null) {
        size += 1 + global::Google.Protobuf.CodedOutputStream.ComputeMessageSize(PlayerData);
      }
      if (armyData_ != null) {
        size += 1 + global::Google.Protobuf.CodedOutputStream.ComputeMessageSize(ArmyData);
      }
      if (plunderData_ != null) {
        size += 1 + global::Google.Protobuf.CodedOutputStream.ComputeMessageSize(PlunderData);
      }
      if (vipData_ != null) {
        size += 1 + global::Google.Protobuf.CodedOutputStream.ComputeMessageSize(VipData);
      }
      if (CostDiamondTotal != 0) {
        size += 1 + global::Google.Protobuf.CodedOutputStream.ComputeUInt32Size(CostDiamondTotal);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Login_data other) {
      // A null source is a no-op. Scalars are overwritten only when the source is nonzero, so
      // merging cannot reset a value back to 0.
      if (other == null) {
        return;
      }
      if (other.DataSaveIndex != 0) {
        DataSaveIndex = other.DataSaveIndex;
      }
      if (other.AllianceId != 0) {
        AllianceId = other.AllianceId;
      }
      if (other.gameData_ != null) {
        // Creates an empty target before merging, so the source's nested fields are merged into an
        // instance this message owns rather than adopting other.GameData itself.
        if (gameData_ == null) {
          gameData_ = new global::GameProto.Game_data();
        }
        GameData.MergeFrom(other.GameData);
      }
      if (other.essentialData_ != null) {
        if (essentialData_ == null) {
          essentialData_ = new global::GameProto.Essential_data();
        }
        EssentialData.MergeFrom(other.EssentialData);
      }
      if (other.playerData_ != null) {
        if (playerData_ == null) {
          playerData_ = new global::GameProto.Player_data();
        }
        PlayerData.MergeFrom(other.PlayerData);
      }
      if (other.armyData_ != null) {
        if (armyData_ == null) {
          armyData_ = new global::GameProto.Plunder_army_data();
        }
        ArmyData.MergeFrom(other.ArmyData);
      }
      if (other.plunderData_ != null) {
        if (plunderData_ == null) {
          plunderData_ = new global::GameProto.Plunder_data();
        }
        PlunderData.MergeFrom(other.PlunderData);
      }
      if (other.vipData_ != null) {
        if (vipData_ == null) {
          vipData_ = new global::GameProto.Vip_data();
        }
        VipData.MergeFrom(other.VipData);
      }
      if (other.CostDiamondTotal != 0) {
        CostDiamondTotal = other.CostDiamondTotal;
      }
      // Combines both unknown-field sets, either of which may be null, and stores the result.
      _unknownFields = global::Google.Protobuf.UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(global::Google.Protobuf.CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at end of input, which ends the loop. Nothing is reset first, so parsing
      // into an existing instance merges over its current values.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any tag not listed below is kept, including a known field number arriving with an
            // unexpected wire type (for example 10, which is field 1 as length-delimited).
            _unknownFields = global::Google.Protobuf.UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            // If field 1 appears more than once in the input, the last value read wins.
            DataSaveIndex = input.ReadUInt32();
            break;
          }
          case 16: {
            AllianceId = input.ReadUInt32();
            break;
          }
          case 26: {
            // Repeated occurrences of a sub-message field are merged into the same instance
            // instead of replacing it, which matches MergeFrom(Login_data).
            if (gameData_ == null) {
              gameData_ = new global::GameProto.Game_data();
            }
            input.ReadMessage(gameData_);
            break;
          }
          case 34: {
            if (essentialData_ == null) {
              essentialData_ = new global::GameProto.Essential_data();
            }
            input.ReadMessage(essentialData_);
            break;
          }
          case 42: {
            if (playerData_ == null) {
              playerData_ = new global::GameProto.Player_data();
            }
            input.ReadMessage(playerData_);
            break;
          }
          case 50: {
            if (armyData_ == null) {
              armyData_ = new global::GameProto.Plunder_army_data();
            }
            input.ReadMessage(armyData_);
            break;
          }
          case 58: {
            if (plunderData_ == null) {
              plunderData_ = new global::GameProto.Plunder_data();
            }
            input.ReadMessage(plunderData_);
            break;
          }
          case 66: {
            if (vipData_ == null) {
              vipData_ = new global::GameProto.Vip_data();
            }
            input.ReadMessage(vipData_);
            break;
          }
          case 72: {
            // Written with tag 72, so this case must stay paired with the varint encoding used in
            // WriteTo.
            CostDiamondTotal = input.ReadUInt32();
            break;
          }
        }
      }
    }

    /// <summary>
    /// The factory gives each parse a new empty instance, so parsed messages never share state.
    /// </summary>
    private static readonly global::Google.Protobuf.MessageParser<Login_data> _parser = new global::Google.Protobuf.MessageParser<Login_data>(() => new Login_data());
  }

}
