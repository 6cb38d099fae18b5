/*
 * Serializes and parses a protobuf message with seven fields. They are a Game_common_status (field
 * 1), five optional nested messages (Player_data, Essential_data, Plunder_army_data,
 * Alliance_base_data and Alliance_black_tech on fields 2 to 5 and 7) and a uint32 DstUserId (field
 * 6). WriteTo, CalculateSize and MergeFrom(CodedInputStream) share one tag per field: 8, 18, 26,
 * 34, 42, 48 and 58. A null nested message, a Nil status or a zero id counts as absent, so it is
 * skipped in output, in the hash and as a merge source. Nested messages are merged field by field
 * instead of replaced, and unknown tags are kept.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Get_more_info_response : pb::IMessage<Get_more_info_response> {
    private static readonly pb::MessageParser<Get_more_info_response> _parser = new pb::MessageParser<Get_more_info_response>(() => new Get_more_info_response());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Get_more_info_response> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // The index has to match this message's position in NetworkReflection's message list.
      get { return global::GameProto.NetworkReflection.Descriptor.MessageTypes[19]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Get_more_info_response() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Get_more_info_response(Get_more_info_response other) : this() {
      status_ = other.status_;
      // Each nested message is deep-cloned only when present, so the copy shares no nested objects
      // with the original and absent fields stay null.
      player_ = other.player_ != null ? other.player_.Clone() : null;
      essential_ = other.essential_ != null ? other.essential_.Clone() : null;
      plunderArmyData_ = other.plunderArmyData_ != null ? other.plunderArmyData_.Clone() : null;
      allianceBase_ = other.allianceBase_ != null ? other.allianceBase_.Clone() : null;
      dstUserId_ = other.dstUserId_;
      blackTech_ = other.blackTech_ != null ? other.blackTech_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Get_more_info_response Clone() {
      return new Get_more_info_response(this);
    }

    /// <summary>Field number for the "status" field.</summary>
    public const int StatusFieldNumber = 1;
    private global::GameProto.Game_common_status status_ = global::GameProto.Game_common_status.Nil;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Game_common_status Status {
      get { return status_; }
      set {
        status_ = value;
      }
    }

    /// <summary>Field number for the "player" field.</summary>
    public const int PlayerFieldNumber = 2;
    /// <summary>
    /// A null value means field 2 is absent; the setter stores the given reference as it is.
    /// </summary>
    private global::GameProto.Player_data player_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Player_data Player {
      get { return player_; }
      set {
        player_ = value;
      }
    }

    /// <summary>Field number for the "essential" field.</summary>
    public const int EssentialFieldNumber = 3;
    private global::GameProto.Essential_data essential_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Essential_data Essential {
      get { return essential_; }
      set {
        essential_ = value;
      }
    }

    /// <summary>Field number for the "plunder_army_data" field.</summary>
    public const int PlunderArmyDataFieldNumber = 4;
    /// <summary>
    /// Holds field 4, which goes on the wire under tag 34.
    /// </summary>
    private global::GameProto.Plunder_army_data plunderArmyData_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Plunder_army_data PlunderArmyData {
      get { return plunderArmyData_; }
      set {
        plunderArmyData_ = value;
      }
    }

    /// <summary>Field number for the "alliance_base" field.</summary>
    public const int AllianceBaseFieldNumber = 5;
    private global::GameProto.Alliance_base_data allianceBase_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Alliance_base_data AllianceBase {
      get { return allianceBase_; }
      set {
        allianceBase_ = value;
      }
    }

    /// <summary>Field number for the "dst_user_id" field.</summary>
    public const int DstUserIdFieldNumber = 6;
    /// <summary>
    /// Field 6 is the only plain number besides the status; 0 means unset.
    /// </summary>
    private uint dstUserId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint DstUserId {
      get { return dstUserId_; }
      set {
        dstUserId_ = value;
      }
    }

    /// <summary>Field number for the "black_tech" field.</summary>
    public const int BlackTechFieldNumber = 7;
    /// <summary>
    /// Field 7 is written last, under tag 58.
    /// </summary>
    private global::GameProto.Alliance_black_tech blackTech_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Alliance_black_tech BlackTech {
      get { return blackTech_; }
      set {
        blackTech_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Get_more_info_response);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Get_more_info_response other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Status != other.Status) return false;
      // Each nested comparison uses object.Equals, so two nulls match and a null never equals a
      // set message.
      if (!object.Equals(Player, other.Player)) return false;
      if (!object.Equals(Essential, other.Essential)) return false;
      if (!object.Equals(PlunderArmyData, other.PlunderArmyData)) return false;
      if (!object.Equals(AllianceBase, other.AllianceBase)) return false;
      if (DstUserId != other.DstUserId) return false;
      if (!object.Equals(BlackTech, other.BlackTech)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (Status != global::GameProto.Game_common_status.Nil) hash ^= Status.GetHashCode();
      // Absent nested messages add nothing to the hash, and a present one adds its own content
      // hash.
      if (player_ != null) hash ^= Player.GetHashCode();
      if (essential_ != null) hash ^= Essential.GetHashCode();
      if (plunderArmyData_ != null) hash ^= PlunderArmyData.GetHashCode();
      if (allianceBase_ != null) hash ^= AllianceBase.GetHashCode();
      if (DstUserId != 0) hash ^= DstUserId.GetHashCode();
      if (blackTech_ != null) hash ^= BlackTech.GetHashCode();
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
      if (Status != global::GameProto.Game_common_status.Nil) {
        // The fields are written in field-number order, and each tag is the field number shifted
        // left 3 bits OR the wire type: 8 and 48 are varints (type 0), while 18, 26, 34, 42 and 58
        // are length-delimited messages (type 2).
        output.WriteRawTag(8);
        output.WriteEnum((int) Status);
      }
      if (player_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(Player);
      }
      if (essential_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(Essential);
      }
      if (plunderArmyData_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(PlunderArmyData);
      }
      if (allianceBase_ != null) {
        output.WriteRawTag(42);
        output.WriteMessage(AllianceBase);
      }
      if (DstUserId != 0) {
        // Tag 48 is field 6 as a varint, computed as (6 << 3) | 0.
        output.WriteRawTag(48);
        output.WriteUInt32(DstUserId);
      }
      if (blackTech_ != null) {
        output.WriteRawTag(58);
        output.WriteMessage(BlackTech);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Status != global::GameProto.Game_common_status.Nil) {
        // Every tag fits in one byte because all field numbers are 15 or less, so each present
        // field costs 1 byte plus its value.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Status);
      }
      if (player_ != null) {
        // ComputeMessageSize includes the length prefix. A 130-byte Player therefore adds 1 + 2 +
        // 130 = 133 bytes, since 130 needs a two-byte varint length.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Player);
      }
      if (essential_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Essential);
      }
      if (plunderArmyData_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(PlunderArmyData);
      }
      if (allianceBase_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(AllianceBase);
      }
      if (DstUserId != 0) {
        // For example, a DstUserId of 127 fits in one varint byte and adds 2 bytes, while 128
        // needs two and adds 3.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(DstUserId);
      }
      if (blackTech_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(BlackTech);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Get_more_info_response other) {
      if (other == null) {
        return;
      }
      // Merging overwrites the status only with a non-Nil value, so a reply that leaves the status
      // unset keeps the current one.
      if (other.Status != global::GameProto.Game_common_status.Nil) {
        Status = other.Status;
      }
      if (other.player_ != null) {
        // When the receiver has no Player, an empty one is created first, so the receiver never
        // takes other's object by reference.
        if (player_ == null) {
          Player = new global::GameProto.Player_data();
        }
        Player.MergeFrom(other.Player);
      }
      if (other.essential_ != null) {
        if (essential_ == null) {
          Essential = new global::GameProto.Essential_data();
        }
        Essential.MergeFrom(other.Essential);
      }
      if (other.plunderArmyData_ != null) {
        if (plunderArmyData_ == null) {
          PlunderArmyData = new global::GameProto.Plunder_army_data();
        }
        PlunderArmyData.MergeFrom(other.PlunderArmyData);
      }
      if (other.allianceBase_ != null) {
        if (allianceBase_ == null) {
          AllianceBase = new global::GameProto.Alliance_base_data();
        }
        AllianceBase.MergeFrom(other.AllianceBase);
      }
      // A zero id in other leaves the current id in place.
      if (other.DstUserId != 0) {
        DstUserId = other.DstUserId;
      }
      if (other.blackTech_ != null) {
        if (blackTech_ == null) {
          BlackTech = new global::GameProto.Alliance_black_tech();
        }
        BlackTech.MergeFrom(other.BlackTech);
      }
      // The unknown fields of both messages are combined into the receiver.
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
            // ReadEnum's int is cast without checking, so status values with no named member are
            // kept as they are.
            Status = (global::GameProto.Game_common_status) input.ReadEnum();
            break;
          }
          case 18: {
            // A repeated tag 18 merges into the existing Player instead of replacing it; cases 26,
            // 34, 42 and 58 handle their nested messages the same way.
            if (player_ == null) {
              Player = new global::GameProto.Player_data();
            }
            input.ReadMessage(Player);
            break;
          }
          case 26: {
            if (essential_ == null) {
              Essential = new global::GameProto.Essential_data();
            }
            input.ReadMessage(Essential);
            break;
          }
          case 34: {
            if (plunderArmyData_ == null) {
              PlunderArmyData = new global::GameProto.Plunder_army_data();
            }
            input.ReadMessage(PlunderArmyData);
            break;
          }
          case 42: {
            if (allianceBase_ == null) {
              AllianceBase = new global::GameProto.Alliance_base_data();
            }
            input.ReadMessage(AllianceBase);
            break;
          }
          case 48: {
            // If tag 48 appears more than once, the last value read wins.
            DstUserId = input.ReadUInt32();
            break;
          }
          case 58: {
            if (blackTech_ == null) {
              BlackTech = new global::GameProto.Alliance_black_tech();
            }
            // ReadMessage reads the length prefix and parses only that many bytes into BlackTech,
            // then continues with the outer loop.
            input.ReadMessage(BlackTech);
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
