/*
 * Describes one player with two strings, five unsigned integers, a float and an optional nested
 * Monthly_card_data, and converts them to and from protobuf format. Every scalar follows proto3
 * rules: an empty string, 0 or 0F counts as absent and is skipped by WriteTo, CalculateSize,
 * GetHashCode and MergeFrom. The nested message is absent when null, is created on demand when
 * parsing or merging, and merges field by field into any instance already present. Parser drives
 * MergeFrom(CodedInputStream), and CalculateSize must mirror WriteTo exactly because parents such
 * as Plunder_change_info use it as this message's length prefix.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Player_data : pb::IMessage<Player_data> {
    /// <summary>
    /// Shared parser whose factory gives each parse a fresh instance.
    /// </summary>
    private static readonly pb::MessageParser<Player_data> _parser = new pb::MessageParser<Player_data>(() => new Player_data());
    /// <summary>
    /// Unknown fields from parsing are kept here and written back by WriteTo; null until one is
    /// seen.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Player_data> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Fixed index into the GameDataReflection descriptor's message list.
      get { return global::GameProto.GameDataReflection.Descriptor.MessageTypes[3]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Player_data() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Player_data(Player_data other) : this() {
      name_ = other.name_;
      urlIcon_ = other.urlIcon_;
      icon_ = other.icon_;
      vipLevel_ = other.vipLevel_;
      allianceId_ = other.allianceId_;
      vipScore_ = other.vipScore_;
      changeNameCount_ = other.changeNameCount_;
      rechargeCount_ = other.rechargeCount_;
      // MonthlyData is deep-cloned when present, so the copy shares no mutable sub-message; the
      // strings are immutable and can be shared as they are.
      monthlyData_ = other.monthlyData_ != null ? other.monthlyData_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Player_data Clone() {
      return new Player_data(this);
    }

    /// <summary>Field number for the "name" field.</summary>
    public const int NameFieldNumber = 1;
    /// <summary>
    /// Strings start empty rather than null, and the setter rejects null, so the Length checks
    /// elsewhere never meet a null.
    /// </summary>
    private string name_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Name {
      get { return name_; }
      set {
        // ProtoPreconditions.CheckNotNull throws ArgumentNullException for null; assign an empty
        // string to clear the field instead.
        name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "url_icon" field.</summary>
    public const int UrlIconFieldNumber = 2;
    private string urlIcon_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string UrlIcon {
      get { return urlIcon_; }
      set {
        urlIcon_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "icon" field.</summary>
    public const int IconFieldNumber = 3;
    /// <summary>
    /// Like the other uint fields, 0 means absent and is neither written nor merged.
    /// </summary>
    private uint icon_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Icon {
      get { return icon_; }
      set {
        icon_ = value;
      }
    }

    /// <summary>Field number for the "vip_level" field.</summary>
    public const int VipLevelFieldNumber = 4;
    private uint vipLevel_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint VipLevel {
      get { return vipLevel_; }
      set {
        vipLevel_ = value;
      }
    }

    /// <summary>Field number for the "alliance_id" field.</summary>
    public const int AllianceIdFieldNumber = 5;
    private uint allianceId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint AllianceId {
      get { return allianceId_; }
      set {
        allianceId_ = value;
      }
    }

    /// <summary>Field number for the "vip_score" field.</summary>
    public const int VipScoreFieldNumber = 6;
    private uint vipScore_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint VipScore {
      get { return vipScore_; }
      set {
        vipScore_ = value;
      }
    }

    /// <summary>Field number for the "change_name_count" field.</summary>
    public const int ChangeNameCountFieldNumber = 7;
    private uint changeNameCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ChangeNameCount {
      get { return changeNameCount_; }
      set {
        changeNameCount_ = value;
      }
    }

    /// <summary>Field number for the "recharge_count" field.</summary>
    public const int RechargeCountFieldNumber = 8;
    /// <summary>
    /// Stored as a 32-bit float and encoded as four fixed bytes rather than as a varint.
    /// </summary>
    private float rechargeCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float RechargeCount {
      get { return rechargeCount_; }
      set {
        rechargeCount_ = value;
      }
    }

    /// <summary>Field number for the "monthly_data" field.</summary>
    public const int MonthlyDataFieldNumber = 9;
    /// <summary>
    /// Null means the sub-message is absent; WriteTo, CalculateSize and GetHashCode skip it, and
    /// both MergeFrom overloads create it on demand.
    /// </summary>
    private global::GameProto.Monthly_card_data monthlyData_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Monthly_card_data MonthlyData {
      get { return monthlyData_; }
      set {
        monthlyData_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Player_data);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Player_data other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Name != other.Name) return false;
      if (UrlIcon != other.UrlIcon) return false;
      if (Icon != other.Icon) return false;
      if (VipLevel != other.VipLevel) return false;
      if (AllianceId != other.AllianceId) return false;
      if (VipScore != other.VipScore) return false;
      if (ChangeNameCount != other.ChangeNameCount) return false;
      // Floats are compared by bit pattern, so two NaNs with the same bits are equal while 0.0 and
      // -0.0 are not.
      if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(RechargeCount, other.RechargeCount)) return false;
      // object.Equals treats two nulls as equal and otherwise uses Monthly_card_data's own Equals.
      if (!object.Equals(MonthlyData, other.MonthlyData)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Only non-default fields feed the hash, mirroring WriteTo, so an empty name and an unset
      // name hash alike.
      if (Name.Length != 0) hash ^= Name.GetHashCode();
      if (UrlIcon.Length != 0) hash ^= UrlIcon.GetHashCode();
      if (Icon != 0) hash ^= Icon.GetHashCode();
      if (VipLevel != 0) hash ^= VipLevel.GetHashCode();
      if (AllianceId != 0) hash ^= AllianceId.GetHashCode();
      if (VipScore != 0) hash ^= VipScore.GetHashCode();
      if (ChangeNameCount != 0) hash ^= ChangeNameCount.GetHashCode();
      // Hashes the float by its bits, consistent with the bitwise comparison in Equals.
      if (RechargeCount != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(RechargeCount);
      if (monthlyData_ != null) hash ^= MonthlyData.GetHashCode();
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
      if (Name.Length != 0) {
        // Tag 10 = (1 << 3) | 2 for the length-delimited field 1; UrlIcon's 18 follows the same
        // rule as (2 << 3) | 2.
        output.WriteRawTag(10);
        output.WriteString(Name);
      }
      if (UrlIcon.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(UrlIcon);
      }
      if (Icon != 0) {
        // Tags 24, 32, 40, 48 and 56 are fields 3 to 7 with wire type 0 (varint); for example
        // AllianceId gives (5 << 3) | 0 = 40.
        output.WriteRawTag(24);
        output.WriteUInt32(Icon);
      }
      if (VipLevel != 0) {
        output.WriteRawTag(32);
        output.WriteUInt32(VipLevel);
      }
      if (AllianceId != 0) {
        output.WriteRawTag(40);
        output.WriteUInt32(AllianceId);
      }
      if (VipScore != 0) {
        output.WriteRawTag(48);
        output.WriteUInt32(VipScore);
      }
      if (ChangeNameCount != 0) {
        output.WriteRawTag(56);
        output.WriteUInt32(ChangeNameCount);
      }
      // -0.0 compares equal to 0F here, so it is not written and reads back as +0.
      if (RechargeCount != 0F) {
        // 69 = (8 << 3) | 5: field 8 with wire type 5, a fixed 32-bit value.
        output.WriteRawTag(69);
        output.WriteFloat(RechargeCount);
      }
      if (monthlyData_ != null) {
        // 74 = (9 << 3) | 2; WriteMessage writes the nested message's size as a length prefix
        // before its bytes.
        output.WriteRawTag(74);
        output.WriteMessage(MonthlyData);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must count exactly the bytes WriteTo emits, under the same conditions; any change to one
      // needs the same change in the other.
      int size = 0;
      if (Name.Length != 0) {
        // One tag byte, the length varint, then the UTF-8 bytes; for example a 5-byte name adds 1
        // + 1 + 5 = 7.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
      }
      if (UrlIcon.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UrlIcon);
      }
      if (Icon != 0) {
        // One tag byte plus 1 to 5 varint bytes; for example Icon = 200 needs 2 bytes, so this
        // adds 3.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Icon);
      }
      if (VipLevel != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(VipLevel);
      }
      if (AllianceId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(AllianceId);
      }
      if (VipScore != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(VipScore);
      }
      if (ChangeNameCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ChangeNameCount);
      }
      if (RechargeCount != 0F) {
        // One tag byte and four data bytes, whatever the float value is.
        size += 1 + 4;
      }
      if (monthlyData_ != null) {
        // ComputeMessageSize covers the nested body and its length prefix; the 1 is the tag byte.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(MonthlyData);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Player_data other) {
      if (other == null) {
        return;
      }
      // Only non-default values overwrite, so a merge can set fields but never clear one back to
      // empty or 0.
      if (other.Name.Length != 0) {
        Name = other.Name;
      }
      if (other.UrlIcon.Length != 0) {
        UrlIcon = other.UrlIcon;
      }
      if (other.Icon != 0) {
        Icon = other.Icon;
      }
      if (other.VipLevel != 0) {
        VipLevel = other.VipLevel;
      }
      if (other.AllianceId != 0) {
        AllianceId = other.AllianceId;
      }
      if (other.VipScore != 0) {
        VipScore = other.VipScore;
      }
      if (other.ChangeNameCount != 0) {
        ChangeNameCount = other.ChangeNameCount;
      }
      if (other.RechargeCount != 0F) {
        RechargeCount = other.RechargeCount;
      }
      // A present sub-message is merged field by field into the existing one, created first if
      // missing, rather than replacing it.
      if (other.monthlyData_ != null) {
        if (monthlyData_ == null) {
          MonthlyData = new global::GameProto.Monthly_card_data();
        }
        MonthlyData.MergeFrom(other.MonthlyData);
      }
      // Unknown fields from both sides are combined, not replaced.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or of the enclosing sub-message, which ends the
      // loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unrecognised tags, or known fields sent with an unexpected wire type, are kept as
            // unknown fields.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            // If tag 10 appears twice, the later name wins.
            Name = input.ReadString();
            break;
          }
          case 18: {
            UrlIcon = input.ReadString();
            break;
          }
          case 24: {
            Icon = input.ReadUInt32();
            break;
          }
          case 32: {
            VipLevel = input.ReadUInt32();
            break;
          }
          case 40: {
            AllianceId = input.ReadUInt32();
            break;
          }
          case 48: {
            VipScore = input.ReadUInt32();
            break;
          }
          case 56: {
            ChangeNameCount = input.ReadUInt32();
            break;
          }
          case 69: {
            // Reads four little-endian bytes, matching wire type 5 used by WriteTo.
            RechargeCount = input.ReadFloat();
            break;
          }
          case 74: {
            // Repeated occurrences of tag 74 merge into the same Monthly_card_data instead of
            // replacing it.
            if (monthlyData_ == null) {
              MonthlyData = new global::GameProto.Monthly_card_data();
            }
            input.ReadMessage(MonthlyData);
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
