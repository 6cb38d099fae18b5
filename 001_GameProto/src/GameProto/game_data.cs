/*
 * Defines two protobuf message classes: Game_data, which bundles a player's nested sub-messages,
 * three repeated lists, three uint counters and a tutorial string, and Sign_data, which pairs a
 * uint id with a bool flag. Both follow one cycle. The Parser creates an empty instance and fills
 * it through MergeFrom(CodedInputStream). WriteTo emits the fields in field-number order, and
 * CalculateSize must count exactly the bytes WriteTo produces. Clone, Equals and GetHashCode work
 * field by field. Tags that no case matches are kept in _unknownFields and written back after the
 * known fields, so data from a newer schema survives being read and written again.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  #region Messages
  /// <summary>
  /// 人物数据
  /// </summary>
  public sealed partial class Game_data : pb::IMessage<Game_data> {
    /// <summary>
    /// The factory lambda supplies a fresh empty Game_data for every parse, and the parser then
    /// fills it through MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<Game_data> _parser = new pb::MessageParser<Game_data>(() => new Game_data());
    /// <summary>
    /// Stays null until a tag with no matching case is read or merged in. WriteTo, CalculateSize,
    /// Equals and GetHashCode all include it when it is non-null.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    /// <summary>
    /// This attribute makes debuggers step over the member it marks by default. It has no effect on
    /// behaviour at run time.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Game_data> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 1 binds this class to the second message type listed in the file descriptor. The
      // index must follow any reordering of messages in the schema, or reflection and JSON
      // formatting would describe the wrong fields.
      get { return global::GameProto.GameDataReflection.Descriptor.MessageTypes[1]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Game_data() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Game_data(Game_data other) : this() {
      // Nested messages are copied with Clone only when the source holds one, so a null stays null
      // instead of becoming an empty message. Each repeated list gets its own RepeatedField
      // through Clone, so adding to the copy's list leaves the source's list unchanged.
      CampData = other.campData_ != null ? other.CampData.Clone() : null;
      chapterData_ = other.chapterData_.Clone();
      ApData = other.apData_ != null ? other.ApData.Clone() : null;
      monsterList_ = other.monsterList_.Clone();
      AttackData = other.attackData_ != null ? other.AttackData.Clone() : null;
      signData_ = other.signData_.Clone();
      TreasureData = other.treasureData_ != null ? other.TreasureData.Clone() : null;
      ShopData = other.shopData_ != null ? other.ShopData.Clone() : null;
      limitMoney_ = other.limitMoney_;
      limitStone_ = other.limitStone_;
      AvatarData = other.avatarData_ != null ? other.AvatarData.Clone() : null;
      VipData = other.vipData_ != null ? other.VipData.Clone() : null;
      PricePoolData = other.pricePoolData_ != null ? other.PricePoolData.Clone() : null;
      // Strings are immutable, so sharing the reference gives the same result as copying the text.
      tutorialData_ = other.tutorialData_;
      costDiamondTotal_ = other.costDiamondTotal_;
      // Cloning the unknown fields lets the copy write back the same unrecognized bytes that the
      // source would.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Game_data Clone() {
      // Delegates to the copy constructor, which does all the work.
      return new Game_data(this);
    }

    /// <summary>Field number for the "camp_data" field.</summary>
    public const int CampDataFieldNumber = 1;
    /// <summary>
    /// Null means the field is absent. The getter returns null, not an empty instance, so callers
    /// must check before reading sub-fields, and WriteTo skips the field entirely when it is null.
    /// </summary>
    private global::GameProto.Camp_data campData_;
    /// <summary>
    /// 阵营数据
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Camp_data CampData {
      get { return campData_; }
      set {
        // Any value is accepted, including null, which removes the field from the encoded output.
        campData_ = value;
      }
    }

    /// <summary>Field number for the "chapter_data" field.</summary>
    public const int ChapterDataFieldNumber = 2;
    /// <summary>
    /// 18 is the wire tag for field 2 with wire type 2, length-delimited: (2 &lt;&lt; 3) | 2 = 18.
    /// This one codec drives writing, size counting and parsing for every element, so all three
    /// agree on the tag.
    /// </summary>
    private static readonly pb::FieldCodec<global::GameProto.Chapter_data> _repeated_chapterData_codec
        = pb::FieldCodec.ForMessage(18, global::GameProto.Chapter_data.Parser);
    /// <summary>
    /// Readonly, never null, and has no setter. Callers change the list in place. An empty list
    /// contributes no bytes to the output.
    /// </summary>
    private readonly pbc::RepeatedField<global::GameProto.Chapter_data> chapterData_ = new pbc::RepeatedField<global::GameProto.Chapter_data>();
    /// <summary>
    /// 章节数据
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::GameProto.Chapter_data> ChapterData {
      get { return chapterData_; }
    }

    /// <summary>Field number for the "ap_data" field.</summary>
    public const int ApDataFieldNumber = 3;
    private global::GameProto.AP_data apData_;
    /// <summary>
    /// 体力数据
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.AP_data ApData {
      get { return apData_; }
      set {
        apData_ = value;
      }
    }

    /// <summary>Field number for the "monster_list" field.</summary>
    public const int MonsterListFieldNumber = 4;
    /// <summary>
    /// Tag 34 = (4 &lt;&lt; 3) | 2, field 4 with length-delimited encoding, shared by WriteTo,
    /// CalculateSize and AddEntriesFrom.
    /// </summary>
    private static readonly pb::FieldCodec<global::GameProto.Monster_id_data> _repeated_monsterList_codec
        = pb::FieldCodec.ForMessage(34, global::GameProto.Monster_id_data.Parser);
    private readonly pbc::RepeatedField<global::GameProto.Monster_id_data> monsterList_ = new pbc::RepeatedField<global::GameProto.Monster_id_data>();
    /// <summary>
    /// 英雄列表
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::GameProto.Monster_id_data> MonsterList {
      get { return monsterList_; }
    }

    /// <summary>Field number for the "attack_data" field.</summary>
    public const int AttackDataFieldNumber = 5;
    private global::GameProto.Plunder_history_list attackData_;
    /// <summary>
    /// 历史出征队伍
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Plunder_history_list AttackData {
      get { return attackData_; }
      set {
        attackData_ = value;
      }
    }

    /// <summary>Field number for the "sign_data" field.</summary>
    public const int SignDataFieldNumber = 6;
    /// <summary>
    /// Tag 50 = (6 &lt;&lt; 3) | 2, field 6 with length-delimited encoding.
    /// </summary>
    private static readonly pb::FieldCodec<global::GameProto.Sign_data> _repeated_signData_codec
        = pb::FieldCodec.ForMessage(50, global::GameProto.Sign_data.Parser);
    private readonly pbc::RepeatedField<global::GameProto.Sign_data> signData_ = new pbc::RepeatedField<global::GameProto.Sign_data>();
    /// <summary>
    /// 签到数据
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::GameProto.Sign_data> SignData {
      get { return signData_; }
    }

    /// <summary>Field number for the "treasure_data" field.</summary>
    public const int TreasureDataFieldNumber = 7;
    private global::GameProto.Treasure_data treasureData_;
    /// <summary>
    /// 10级奖励数据
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Treasure_data TreasureData {
      get { return treasureData_; }
      set {
        treasureData_ = value;
      }
    }

    /// <summary>Field number for the "shop_data" field.</summary>
    public const int ShopDataFieldNumber = 8;
    private global::GameProto.Shop_data shopData_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Shop_data ShopData {
      get { return shopData_; }
      set {
        shopData_ = value;
      }
    }

    /// <summary>Field number for the "limit_money" field.</summary>
    public const int LimitMoneyFieldNumber = 9;
    /// <summary>
    /// As a proto3 scalar, 0 is the default and is never written, so a received 0 cannot be told
    /// apart from an absent field.
    /// </summary>
    private uint limitMoney_;
    /// <summary>
    /// 体力上限
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint LimitMoney {
      get { return limitMoney_; }
      set {
        limitMoney_ = value;
      }
    }

    /// <summary>Field number for the "limit_stone" field.</summary>
    public const int LimitStoneFieldNumber = 10;
    private uint limitStone_;
    /// <summary>
    /// 钻石上限
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint LimitStone {
      get { return limitStone_; }
      set {
        limitStone_ = value;
      }
    }

    /// <summary>Field number for the "avatar_data" field.</summary>
    public const int AvatarDataFieldNumber = 11;
    private global::GameProto.Avatar_data avatarData_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Avatar_data AvatarData {
      get { return avatarData_; }
      set {
        avatarData_ = value;
      }
    }

    /// <summary>Field number for the "vip_data" field.</summary>
    public const int VipDataFieldNumber = 12;
    private global::GameProto.Vip_data vipData_;
    /// <summary>
    /// vip信息
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Vip_data VipData {
      get { return vipData_; }
      set {
        vipData_ = value;
      }
    }

    /// <summary>Field number for the "price_pool_data" field.</summary>
    public const int PricePoolDataFieldNumber = 13;
    private global::GameProto.Price_pool pricePoolData_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Price_pool PricePoolData {
      get { return pricePoolData_; }
      set {
        pricePoolData_ = value;
      }
    }

    /// <summary>Field number for the "tutorial_data" field.</summary>
    public const int TutorialDataFieldNumber = 14;
    /// <summary>
    /// Starts as the empty string and can never become null, because the setter rejects null. That
    /// lets Length be read elsewhere without a null check.
    /// </summary>
    private string tutorialData_ = "";
    /// <summary>
    /// 新手引导数据
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string TutorialData {
      get { return tutorialData_; }
      set {
        // CheckNotNull throws ArgumentNullException when value is null and otherwise returns value
        // unchanged. To clear the field, assign "" instead.
        tutorialData_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "cost_diamond_total" field.</summary>
    public const int CostDiamondTotalFieldNumber = 15;
    private uint costDiamondTotal_;
    /// <summary>
    /// 累计钻石购买数量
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
      // The as cast yields null for any other type, and the typed Equals returns false for null.
      return Equals(other as Game_data);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Game_data other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // The static object.Equals treats two nulls as equal and one null as unequal. When both are
      // present it defers to the nested message's own Equals.
      if (!object.Equals(CampData, other.CampData)) return false;
      // RepeatedField equality compares element by element in order, so equal sets in a different
      // order are unequal.
      if(!chapterData_.Equals(other.chapterData_)) return false;
      if (!object.Equals(ApData, other.ApData)) return false;
      if(!monsterList_.Equals(other.monsterList_)) return false;
      if (!object.Equals(AttackData, other.AttackData)) return false;
      if(!signData_.Equals(other.signData_)) return false;
      if (!object.Equals(TreasureData, other.TreasureData)) return false;
      if (!object.Equals(ShopData, other.ShopData)) return false;
      if (LimitMoney != other.LimitMoney) return false;
      if (LimitStone != other.LimitStone) return false;
      if (!object.Equals(AvatarData, other.AvatarData)) return false;
      if (!object.Equals(VipData, other.VipData)) return false;
      if (!object.Equals(PricePoolData, other.PricePoolData)) return false;
      // The C# string != operator compares by ordinal value, not by reference.
      if (TutorialData != other.TutorialData) return false;
      if (CostDiamondTotal != other.CostDiamondTotal) return false;
      // Two messages with no unknown fields have two nulls here, which compare equal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in each field that is not at its default, so an empty message hashes
      // to 1. Skipping defaults keeps the hash consistent with Equals, where a 0 scalar and an
      // absent field compare the same.
      int hash = 1;
      if (campData_ != null) hash ^= CampData.GetHashCode();
      hash ^= chapterData_.GetHashCode();
      if (apData_ != null) hash ^= ApData.GetHashCode();
      hash ^= monsterList_.GetHashCode();
      if (attackData_ != null) hash ^= AttackData.GetHashCode();
      hash ^= signData_.GetHashCode();
      if (treasureData_ != null) hash ^= TreasureData.GetHashCode();
      if (shopData_ != null) hash ^= ShopData.GetHashCode();
      if (LimitMoney != 0) hash ^= LimitMoney.GetHashCode();
      if (LimitStone != 0) hash ^= LimitStone.GetHashCode();
      if (avatarData_ != null) hash ^= AvatarData.GetHashCode();
      if (vipData_ != null) hash ^= VipData.GetHashCode();
      if (pricePoolData_ != null) hash ^= PricePoolData.GetHashCode();
      if (TutorialData.Length != 0) hash ^= TutorialData.GetHashCode();
      if (CostDiamondTotal != 0) hash ^= CostDiamondTotal.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Produces JSON-style text for logs and debugging. It is not the binary wire format.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 10 = (1 << 3) | 2. WriteMessage writes a varint length prefix and then the nested
      // message's bytes.
      if (campData_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(CampData);
      }
      // Writes each element with tag 18 as its own length-delimited record. An empty list writes
      // nothing.
      chapterData_.WriteTo(output, _repeated_chapterData_codec);
      if (apData_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(ApData);
      }
      monsterList_.WriteTo(output, _repeated_monsterList_codec);
      if (attackData_ != null) {
        output.WriteRawTag(42);
        output.WriteMessage(AttackData);
      }
      signData_.WriteTo(output, _repeated_signData_codec);
      if (treasureData_ != null) {
        output.WriteRawTag(58);
        output.WriteMessage(TreasureData);
      }
      if (shopData_ != null) {
        output.WriteRawTag(66);
        output.WriteMessage(ShopData);
      }
      // Tag 72 = (9 << 3) | 0, a varint. Zero is skipped, which matches the proto3 default rule in
      // CalculateSize and MergeFrom.
      if (LimitMoney != 0) {
        output.WriteRawTag(72);
        output.WriteUInt32(LimitMoney);
      }
      if (LimitStone != 0) {
        output.WriteRawTag(80);
        output.WriteUInt32(LimitStone);
      }
      if (avatarData_ != null) {
        output.WriteRawTag(90);
        output.WriteMessage(AvatarData);
      }
      if (vipData_ != null) {
        output.WriteRawTag(98);
        output.WriteMessage(VipData);
      }
      if (pricePoolData_ != null) {
        output.WriteRawTag(106);
        output.WriteMessage(PricePoolData);
      }
      // Tag 114 = (14 << 3) | 2. The string is written as a length prefix followed by its UTF-8
      // bytes.
      if (TutorialData.Length != 0) {
        output.WriteRawTag(114);
        output.WriteString(TutorialData);
      }
      // Tag 120 = (15 << 3) | 0, varint. Field 15 is the highest number that still fits its tag in
      // a single byte.
      if (CostDiamondTotal != 0) {
        output.WriteRawTag(120);
        output.WriteUInt32(CostDiamondTotal);
      }
      // Unknown fields go last, after all known fields, so their relative order among themselves
      // is preserved.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Every check here mirrors one in WriteTo. Each tag costs 1 byte because every tag used is
      // below 128. For example, LimitMoney = 300 adds 1 + 2 = 3 bytes, since 300 exceeds 127 and
      // needs two varint bytes.
      int size = 0;
      if (campData_ != null) {
        // ComputeMessageSize counts both the length prefix and the nested body. The extra 1 is the
        // tag byte.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(CampData);
      }
      // The codec adds one tag byte plus a length-prefixed body per element, so an empty list adds
      // 0.
      size += chapterData_.CalculateSize(_repeated_chapterData_codec);
      if (apData_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ApData);
      }
      size += monsterList_.CalculateSize(_repeated_monsterList_codec);
      if (attackData_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(AttackData);
      }
      size += signData_.CalculateSize(_repeated_signData_codec);
      if (treasureData_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(TreasureData);
      }
      if (shopData_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ShopData);
      }
      if (LimitMoney != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(LimitMoney);
      }
      if (LimitStone != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(LimitStone);
      }
      if (avatarData_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(AvatarData);
      }
      if (vipData_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(VipData);
      }
      if (pricePoolData_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(PricePoolData);
      }
      if (TutorialData.Length != 0) {
        // ComputeStringSize counts the length prefix plus the UTF-8 byte count, which can exceed
        // the character count for non-ASCII text.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(TutorialData);
      }
      if (CostDiamondTotal != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(CostDiamondTotal);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Game_data other) {
      // Merging from null leaves this message unchanged.
      if (other == null) {
        return;
      }
      // A nested message present in other is merged into ours, not assigned, so sub-fields that
      // other leaves at default keep our values. When ours is null, an empty one is created first.
      if (other.campData_ != null) {
        if (campData_ == null) {
          campData_ = new global::GameProto.Camp_data();
        }
        CampData.MergeFrom(other.CampData);
      }
      // Repeated fields append. Merging a list of 2 into a list of 3 gives 5 elements, with no
      // deduplication.
      chapterData_.Add(other.chapterData_);
      if (other.apData_ != null) {
        if (apData_ == null) {
          apData_ = new global::GameProto.AP_data();
        }
        ApData.MergeFrom(other.ApData);
      }
      monsterList_.Add(other.monsterList_);
      if (other.attackData_ != null) {
        if (attackData_ == null) {
          attackData_ = new global::GameProto.Plunder_history_list();
        }
        AttackData.MergeFrom(other.AttackData);
      }
      signData_.Add(other.signData_);
      if (other.treasureData_ != null) {
        if (treasureData_ == null) {
          treasureData_ = new global::GameProto.Treasure_data();
        }
        TreasureData.MergeFrom(other.TreasureData);
      }
      if (other.shopData_ != null) {
        if (shopData_ == null) {
          shopData_ = new global::GameProto.Shop_data();
        }
        ShopData.MergeFrom(other.ShopData);
      }
      // A scalar is copied only when other's value is non-zero. Merging can therefore never reset
      // LimitMoney to 0; assign the property directly for that.
      if (other.LimitMoney != 0) {
        LimitMoney = other.LimitMoney;
      }
      if (other.LimitStone != 0) {
        LimitStone = other.LimitStone;
      }
      if (other.avatarData_ != null) {
        if (avatarData_ == null) {
          avatarData_ = new global::GameProto.Avatar_data();
        }
        AvatarData.MergeFrom(other.AvatarData);
      }
      if (other.vipData_ != null) {
        if (vipData_ == null) {
          vipData_ = new global::GameProto.Vip_data();
        }
        VipData.MergeFrom(other.VipData);
      }
      if (other.pricePoolData_ != null) {
        if (pricePoolData_ == null) {
          pricePoolData_ = new global::GameProto.Price_pool();
        }
        PricePoolData.MergeFrom(other.PricePoolData);
      }
      // An empty TutorialData in other leaves ours unchanged, following the same rule as the
      // scalars.
      if (other.TutorialData.Length != 0) {
        TutorialData = other.TutorialData;
      }
      if (other.CostDiamondTotal != 0) {
        CostDiamondTotal = other.CostDiamondTotal;
      }
      // Unknown fields from both messages are combined, not replaced.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, or at the end of the current nested message's
      // length limit, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any unmatched tag is stored, not dropped. Because a tag includes the wire type, a
            // known field number arriving with a different wire type also lands here. For example,
            // field 9 sent length-delimited arrives as tag 74, not 72.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            // If field 1 appears more than once in the stream, later occurrences merge into the
            // same instance, as MergeFrom(Game_data) does.
            if (campData_ == null) {
              campData_ = new global::GameProto.Camp_data();
            }
            input.ReadMessage(campData_);
            break;
          }
          case 18: {
            // Each occurrence of tag 18 appends one parsed Chapter_data. Existing entries are
            // kept, so parsing into a non-empty message extends its list.
            chapterData_.AddEntriesFrom(input, _repeated_chapterData_codec);
            break;
          }
          case 26: {
            if (apData_ == null) {
              apData_ = new global::GameProto.AP_data();
            }
            input.ReadMessage(apData_);
            break;
          }
          case 34: {
            monsterList_.AddEntriesFrom(input, _repeated_monsterList_codec);
            break;
          }
          case 42: {
            if (attackData_ == null) {
              attackData_ = new global::GameProto.Plunder_history_list();
            }
            input.ReadMessage(attackData_);
            break;
          }
          case 50: {
            signData_.AddEntriesFrom(input, _repeated_signData_codec);
            break;
          }
          case 58: {
            if (treasureData_ == null) {
              treasureData_ = new global::GameProto.Treasure_data();
            }
            input.ReadMessage(treasureData_);
            break;
          }
          case 66: {
            if (shopData_ == null) {
              shopData_ = new global::GameProto.Shop_data();
            }
            input.ReadMessage(shopData_);
            break;
          }
          case 72: {
            // When tag 72 repeats, the last value read wins.
            LimitMoney = input.ReadUInt32();
            break;
          }
          case 80: {
            LimitStone = input.ReadUInt32();
            break;
          }
          case 90: {
            if (avatarData_ == null) {
              avatarData_ = new global::GameProto.Avatar_data();
            }
            input.ReadMessage(avatarData_);
            break;
          }
          case 98: {
            if (vipData_ == null) {
              vipData_ = new global::GameProto.Vip_data();
            }
            input.ReadMessage(vipData_);
            break;
          }
          case 106: {
            if (pricePoolData_ == null) {
              pricePoolData_ = new global::GameProto.Price_pool();
            }
            input.ReadMessage(pricePoolData_);
            break;
          }
          case 114: {
            // Goes through the property setter. ReadString never returns null, so the not-null
            // check passes.
            TutorialData = input.ReadString();
            break;
          }
          case 120: {
            CostDiamondTotal = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// 签到数据
  /// </summary>
  public sealed partial class Sign_data : pb::IMessage<Sign_data> {
    /// <summary>
    /// Fresh empty Sign_data per parse, filled by MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<Sign_data> _parser = new pb::MessageParser<Sign_data>(() => new Sign_data());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Sign_data> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 2 binds this class to the third message type in the same file descriptor.
      get { return global::GameProto.GameDataReflection.Descriptor.MessageTypes[2]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Sign_data() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Sign_data(Sign_data other) : this() {
      // Both fields are value types, so plain assignment gives an independent copy.
      id_ = other.id_;
      isView_ = other.isView_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Sign_data Clone() {
      return new Sign_data(this);
    }

    /// <summary>Field number for the "id" field.</summary>
    public const int IdFieldNumber = 1;
    /// <summary>
    /// Zero is the default and is not written, so an Id of 0 cannot be distinguished from an absent
    /// one on the wire.
    /// </summary>
    private uint id_;
    /// <summary>
    /// 华东数据id
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Id {
      get { return id_; }
      set {
        id_ = value;
      }
    }

    /// <summary>Field number for the "is_view" field.</summary>
    public const int IsViewFieldNumber = 2;
    /// <summary>
    /// False is the default and is omitted from the output. Only true is ever written.
    /// </summary>
    private bool isView_;
    /// <summary>
    /// 此次签到是否领取（true:已领取)
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsView {
      get { return isView_; }
      set {
        isView_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Sign_data);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Sign_data other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Id != other.Id) return false;
      if (IsView != other.IsView) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (Id != 0) hash ^= Id.GetHashCode();
      // Mirrors Equals: a false flag adds nothing to the hash, like an absent field.
      if (IsView != false) hash ^= IsView.GetHashCode();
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
        // Tag 8 = (1 << 3) | 0, a varint-encoded uint32.
        output.WriteRawTag(8);
        output.WriteUInt32(Id);
      }
      if (IsView != false) {
        // Tag 16 = (2 << 3) | 0. A bool is written as a one-byte varint, 1 for true.
        output.WriteRawTag(16);
        output.WriteBool(IsView);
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
      if (IsView != false) {
        // One tag byte plus one value byte, because a true bool always encodes as a single varint
        // byte.
        size += 1 + 1;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Sign_data other) {
      if (other == null) {
        return;
      }
      // A zero Id in other leaves ours unchanged, so merging cannot clear Id.
      if (other.Id != 0) {
        Id = other.Id;
      }
      // Merging can only set IsView to true. Resetting it to false needs a direct assignment.
      if (other.IsView != false) {
        IsView = other.IsView;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unmatched tags are kept and written back by WriteTo, as in Game_data.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            Id = input.ReadUInt32();
            break;
          }
          case 16: {
            // ReadBool treats any non-zero varint as true. A repeated tag 16 leaves the last value
            // read.
            IsView = input.ReadBool();
            break;
          }
        }
      }
    }

  }

  #endregion


}

#endregion Designer generated code
