/*
 * Holds one activity record as a protobuf message and converts it to and from the binary wire
 * format. Scalar and string fields keep proto3 defaults (zero, empty, false, ActivityNull).
 * WriteTo, CalculateSize, GetHashCode and both MergeFrom overloads skip any field at its default,
 * so a default value is never sent and can't overwrite a set value during a merge. CalculateSize
 * must count exactly the bytes WriteTo emits, because an enclosing message writes that count as a
 * length prefix. Parsing goes through Parser, which builds an empty instance and fills it with
 * MergeFrom(CodedInputStream). Tags the class doesn't recognise are kept in _unknownFields and
 * written back out after the known fields.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Activity_base_data : pb::IMessage<Activity_base_data> {
    /// <summary>
    /// One parser is shared by all callers; its factory gives each parse a fresh, empty instance,
    /// which MergeFrom(CodedInputStream) then fills.
    /// </summary>
    private static readonly pb::MessageParser<Activity_base_data> _parser = new pb::MessageParser<Activity_base_data>(() => new Activity_base_data());
    /// <summary>
    /// Stays null until an unrecognised tag is read or merged in, so every method that uses it
    /// checks for null first.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Activity_base_data> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Selects this message by its position in the file descriptor's list of message types, so it
      // depends on that list's order.
      get { return global::GameProto.GameDataReflection.Descriptor.MessageTypes[63]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Activity_base_data() {
      // Partial hook: if nothing implements it, the call is dropped and every field stays at its
      // declared default.
      OnConstruction();
    }

    partial void OnConstruction();

    /// <summary>
    /// Copy constructor. Scalars are copied by value and strings share their immutable references.
    /// The repeated list and both nested messages are cloned, so the copy can be changed without
    /// affecting the source. A null nested message stays null.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Activity_base_data(Activity_base_data other) : this() {
      onlyId_ = other.onlyId_;
      activityType_ = other.activityType_;
      nameCn_ = other.nameCn_;
      nameEn_ = other.nameEn_;
      desCn_ = other.desCn_;
      desEn_ = other.desEn_;
      endTime_ = other.endTime_;
      startTime_ = other.startTime_;
      rechargeCode_ = other.rechargeCode_;
      discount_ = other.discount_;
      maxCount_ = other.maxCount_;
      vipExp_ = other.vipExp_;
      url_ = other.url_;
      stepId_ = other.stepId_;
      rewardDataList_ = other.rewardDataList_.Clone();
      prizepoolData_ = other.prizepoolData_ != null ? other.prizepoolData_.Clone() : null;
      randBiologySell_ = other.randBiologySell_ != null ? other.randBiologySell_.Clone() : null;
      priceCn_ = other.priceCn_;
      priceEn_ = other.priceEn_;
      status_ = other.status_;
      price_ = other.price_;
      count_ = other.count_;
      // The source's unknown set may be null; cloning it keeps any unrecognised raw fields, so the
      // copy writes them out again.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Activity_base_data Clone() {
      return new Activity_base_data(this);
    }

    /// <summary>Field number for the "only_id" field.</summary>
    public const int OnlyIdFieldNumber = 1;
    /// <summary>
    /// Zero means unset: WriteTo omits it and MergeFrom never copies a zero over a set value.
    /// </summary>
    private uint onlyId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint OnlyId {
      get { return onlyId_; }
      set {
        onlyId_ = value;
      }
    }

    /// <summary>Field number for the "activity_type" field.</summary>
    public const int ActivityTypeFieldNumber = 2;
    /// <summary>
    /// Starts at ActivityNull, which every method below treats as the unset value.
    /// </summary>
    private global::GameProto.ACTIVITY_TYPE activityType_ = global::GameProto.ACTIVITY_TYPE.ActivityNull;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.ACTIVITY_TYPE ActivityType {
      get { return activityType_; }
      set {
        activityType_ = value;
      }
    }

    /// <summary>Field number for the "name_cn" field.</summary>
    public const int NameCnFieldNumber = 3;
    /// <summary>
    /// Strings start empty and never become null, because the setter rejects null. This lets the
    /// other methods test Length without a null check.
    /// </summary>
    private string nameCn_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string NameCn {
      get { return nameCn_; }
      set {
        // Throws ArgumentNullException on null, which keeps the never-null rule that the Length
        // checks elsewhere depend on.
        nameCn_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "name_en" field.</summary>
    public const int NameEnFieldNumber = 4;
    private string nameEn_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string NameEn {
      get { return nameEn_; }
      set {
        nameEn_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "des_cn" field.</summary>
    public const int DesCnFieldNumber = 5;
    private string desCn_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string DesCn {
      get { return desCn_; }
      set {
        desCn_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "des_en" field.</summary>
    public const int DesEnFieldNumber = 6;
    private string desEn_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string DesEn {
      get { return desEn_; }
      set {
        desEn_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "end_time" field.</summary>
    public const int EndTimeFieldNumber = 7;
    /// <summary>
    /// Sent as a varint, so its wire size grows with the value: 0 to 127 takes one byte, and the
    /// largest values take ten.
    /// </summary>
    private ulong endTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ulong EndTime {
      get { return endTime_; }
      set {
        endTime_ = value;
      }
    }

    /// <summary>Field number for the "start_time" field.</summary>
    public const int StartTimeFieldNumber = 8;
    private ulong startTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ulong StartTime {
      get { return startTime_; }
      set {
        startTime_ = value;
      }
    }

    /// <summary>Field number for the "recharge_code" field.</summary>
    public const int RechargeCodeFieldNumber = 9;
    private string rechargeCode_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string RechargeCode {
      get { return rechargeCode_; }
      set {
        rechargeCode_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "discount" field.</summary>
    public const int DiscountFieldNumber = 10;
    /// <summary>
    /// Sent as a fixed 4-byte value (wire type 5). That gives tag 85 = 10 &lt;&lt; 3 | 5, and a
    /// flat 1 + 4 bytes in CalculateSize.
    /// </summary>
    private float discount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float Discount {
      get { return discount_; }
      set {
        discount_ = value;
      }
    }

    /// <summary>Field number for the "max_count" field.</summary>
    public const int MaxCountFieldNumber = 12;
    private uint maxCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint MaxCount {
      get { return maxCount_; }
      set {
        maxCount_ = value;
      }
    }

    /// <summary>Field number for the "vip_exp" field.</summary>
    public const int VipExpFieldNumber = 13;
    private uint vipExp_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint VipExp {
      get { return vipExp_; }
      set {
        vipExp_ = value;
      }
    }

    /// <summary>Field number for the "url" field.</summary>
    public const int UrlFieldNumber = 14;
    private string url_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Url {
      get { return url_; }
      set {
        url_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "step_id" field.</summary>
    public const int StepIdFieldNumber = 15;
    private uint stepId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint StepId {
      get { return stepId_; }
      set {
        stepId_ = value;
      }
    }

    /// <summary>Field number for the "reward_data_list" field.</summary>
    public const int RewardDataListFieldNumber = 16;
    /// <summary>
    /// Codec for field 16 as length-delimited messages: tag 130 = 16 &lt;&lt; 3 | 2. Each list
    /// element is written as a separate tagged entry.
    /// </summary>
    private static readonly pb::FieldCodec<global::GameProto.Common_item> _repeated_rewardDataList_codec
        = pb::FieldCodec.ForMessage(130, global::GameProto.Common_item.Parser);
    /// <summary>
    /// Readonly and exposed only through a getter, so it is never null and can't be replaced;
    /// callers change its contents in place.
    /// </summary>
    private readonly pbc::RepeatedField<global::GameProto.Common_item> rewardDataList_ = new pbc::RepeatedField<global::GameProto.Common_item>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::GameProto.Common_item> RewardDataList {
      get { return rewardDataList_; }
    }

    /// <summary>Field number for the "prizepool_data" field.</summary>
    public const int PrizepoolDataFieldNumber = 17;
    /// <summary>
    /// Null means absent. Presence of a nested message is tracked by null rather than by a default
    /// value, so an empty instance is still written.
    /// </summary>
    private global::GameProto.Activity_prize_pool_data prizepoolData_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Activity_prize_pool_data PrizepoolData {
      get { return prizepoolData_; }
      set {
        prizepoolData_ = value;
      }
    }

    /// <summary>Field number for the "rand_biology_sell" field.</summary>
    public const int RandBiologySellFieldNumber = 18;
    /// <summary>
    /// Like PrizepoolData, absent when null; once set, even an empty instance costs a tag and a
    /// zero length on the wire.
    /// </summary>
    private global::GameProto.Activity_rand_biology_sell randBiologySell_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Activity_rand_biology_sell RandBiologySell {
      get { return randBiologySell_; }
      set {
        randBiologySell_ = value;
      }
    }

    /// <summary>Field number for the "price_cn" field.</summary>
    public const int PriceCnFieldNumber = 22;
    /// <summary>
    /// Fields numbered 16 and up need a two-byte tag. For example, 22 &lt;&lt; 3 | 5 = 181, encoded
    /// as the bytes 181, 1.
    /// </summary>
    private float priceCn_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float PriceCn {
      get { return priceCn_; }
      set {
        priceCn_ = value;
      }
    }

    /// <summary>Field number for the "price_en" field.</summary>
    public const int PriceEnFieldNumber = 23;
    private float priceEn_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float PriceEn {
      get { return priceEn_; }
      set {
        priceEn_ = value;
      }
    }

    /// <summary>Field number for the "status" field.</summary>
    public const int StatusFieldNumber = 24;
    private bool status_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Status {
      get { return status_; }
      set {
        status_ = value;
      }
    }

    /// <summary>Field number for the "price" field.</summary>
    public const int PriceFieldNumber = 25;
    private uint price_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Price {
      get { return price_; }
      set {
        price_ = value;
      }
    }

    /// <summary>Field number for the "count" field.</summary>
    public const int CountFieldNumber = 26;
    /// <summary>
    /// Highest field number here; its tag 26 &lt;&lt; 3 | 0 = 208 also needs two bytes.
    /// </summary>
    private uint count_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Count {
      get { return count_; }
      set {
        count_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The as-cast turns an object of any other type into null, which the typed overload reports
      // as unequal.
      return Equals(other as Activity_base_data);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Activity_base_data other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares fields in declaration order and returns at the first difference.
      if (OnlyId != other.OnlyId) return false;
      if (ActivityType != other.ActivityType) return false;
      if (NameCn != other.NameCn) return false;
      if (NameEn != other.NameEn) return false;
      if (DesCn != other.DesCn) return false;
      if (DesEn != other.DesEn) return false;
      if (EndTime != other.EndTime) return false;
      if (StartTime != other.StartTime) return false;
      if (RechargeCode != other.RechargeCode) return false;
      // Floats compare by bit pattern: two NaNs with the same bits are equal, while 0.0 and -0.0
      // are not.
      if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(Discount, other.Discount)) return false;
      if (MaxCount != other.MaxCount) return false;
      if (VipExp != other.VipExp) return false;
      if (Url != other.Url) return false;
      if (StepId != other.StepId) return false;
      // List equality is element by element and depends on order.
      if(!rewardDataList_.Equals(other.rewardDataList_)) return false;
      // object.Equals treats two nulls as equal and otherwise calls the nested message's Equals.
      if (!object.Equals(PrizepoolData, other.PrizepoolData)) return false;
      if (!object.Equals(RandBiologySell, other.RandBiologySell)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(PriceCn, other.PriceCn)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(PriceEn, other.PriceEn)) return false;
      if (Status != other.Status) return false;
      if (Price != other.Price) return false;
      if (Count != other.Count) return false;
      // Unknown fields count too, so two messages with equal known fields but different
      // unrecognised data are unequal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in only non-default fields, so an unset field adds nothing, matching
      // Equals, where default equals default.
      int hash = 1;
      if (OnlyId != 0) hash ^= OnlyId.GetHashCode();
      if (ActivityType != global::GameProto.ACTIVITY_TYPE.ActivityNull) hash ^= ActivityType.GetHashCode();
      if (NameCn.Length != 0) hash ^= NameCn.GetHashCode();
      if (NameEn.Length != 0) hash ^= NameEn.GetHashCode();
      if (DesCn.Length != 0) hash ^= DesCn.GetHashCode();
      if (DesEn.Length != 0) hash ^= DesEn.GetHashCode();
      if (EndTime != 0UL) hash ^= EndTime.GetHashCode();
      if (StartTime != 0UL) hash ^= StartTime.GetHashCode();
      if (RechargeCode.Length != 0) hash ^= RechargeCode.GetHashCode();
      // Uses the same bitwise comparer as Equals, so floats that Equals treats as equal also hash
      // the same.
      if (Discount != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(Discount);
      if (MaxCount != 0) hash ^= MaxCount.GetHashCode();
      if (VipExp != 0) hash ^= VipExp.GetHashCode();
      if (Url.Length != 0) hash ^= Url.GetHashCode();
      if (StepId != 0) hash ^= StepId.GetHashCode();
      // Always mixed in, even when the list is empty.
      hash ^= rewardDataList_.GetHashCode();
      if (prizepoolData_ != null) hash ^= PrizepoolData.GetHashCode();
      if (randBiologySell_ != null) hash ^= RandBiologySell.GetHashCode();
      if (PriceCn != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(PriceCn);
      if (PriceEn != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(PriceEn);
      if (Status != false) hash ^= Status.GetHashCode();
      if (Price != 0) hash ^= Price.GetHashCode();
      if (Count != 0) hash ^= Count.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Produces diagnostic JSON text for logging and debugging.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Writes fields in ascending field-number order, each as a tag followed by its value, and
    /// skips defaults. For example, OnlyId 5 becomes the bytes 8, 5, since tag 1 &lt;&lt; 3 | 0 =
    /// 8. The raw tag bytes must match the cases in MergeFrom(CodedInputStream).
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (OnlyId != 0) {
        output.WriteRawTag(8);
        output.WriteUInt32(OnlyId);
      }
      // Enums go out as their int value, written as a varint.
      if (ActivityType != global::GameProto.ACTIVITY_TYPE.ActivityNull) {
        output.WriteRawTag(16);
        output.WriteEnum((int) ActivityType);
      }
      if (NameCn.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(NameCn);
      }
      if (NameEn.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(NameEn);
      }
      if (DesCn.Length != 0) {
        output.WriteRawTag(42);
        output.WriteString(DesCn);
      }
      if (DesEn.Length != 0) {
        output.WriteRawTag(50);
        output.WriteString(DesEn);
      }
      if (EndTime != 0UL) {
        output.WriteRawTag(56);
        output.WriteUInt64(EndTime);
      }
      if (StartTime != 0UL) {
        output.WriteRawTag(64);
        output.WriteUInt64(StartTime);
      }
      if (RechargeCode.Length != 0) {
        output.WriteRawTag(74);
        output.WriteString(RechargeCode);
      }
      if (Discount != 0F) {
        output.WriteRawTag(85);
        output.WriteFloat(Discount);
      }
      if (MaxCount != 0) {
        output.WriteRawTag(96);
        output.WriteUInt32(MaxCount);
      }
      if (VipExp != 0) {
        output.WriteRawTag(104);
        output.WriteUInt32(VipExp);
      }
      if (Url.Length != 0) {
        output.WriteRawTag(114);
        output.WriteString(Url);
      }
      if (StepId != 0) {
        output.WriteRawTag(120);
        output.WriteUInt32(StepId);
      }
      // Writes nothing for an empty list; otherwise one tag-130 entry per element.
      rewardDataList_.WriteTo(output, _repeated_rewardDataList_codec);
      if (prizepoolData_ != null) {
        // These two raw bytes are the varint for tag 138 (17 << 3 | 2), followed by a length and
        // the nested bytes.
        output.WriteRawTag(138, 1);
        output.WriteMessage(PrizepoolData);
      }
      if (randBiologySell_ != null) {
        output.WriteRawTag(146, 1);
        output.WriteMessage(RandBiologySell);
      }
      if (PriceCn != 0F) {
        output.WriteRawTag(181, 1);
        output.WriteFloat(PriceCn);
      }
      if (PriceEn != 0F) {
        output.WriteRawTag(189, 1);
        output.WriteFloat(PriceEn);
      }
      if (Status != false) {
        // Only true is written, as tag 192 and a one-byte value of 1.
        output.WriteRawTag(192, 1);
        output.WriteBool(Status);
      }
      if (Price != 0) {
        output.WriteRawTag(200, 1);
        output.WriteUInt32(Price);
      }
      if (Count != 0) {
        output.WriteRawTag(208, 1);
        output.WriteUInt32(Count);
      }
      // Unknown fields are written last, after every known field.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    /// <summary>
    /// Mirrors WriteTo field by field. Each present field adds its tag length (1 byte for fields
    /// 1–15, 2 for 16 and above) plus its encoded value. For example, NameCn "abc" adds 1 + 1
    /// length byte + 3 = 5.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (OnlyId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(OnlyId);
      }
      if (ActivityType != global::GameProto.ACTIVITY_TYPE.ActivityNull) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ActivityType);
      }
      if (NameCn.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(NameCn);
      }
      if (NameEn.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(NameEn);
      }
      if (DesCn.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(DesCn);
      }
      if (DesEn.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(DesEn);
      }
      if (EndTime != 0UL) {
        size += 1 + pb::CodedOutputStream.ComputeUInt64Size(EndTime);
      }
      if (StartTime != 0UL) {
        size += 1 + pb::CodedOutputStream.ComputeUInt64Size(StartTime);
      }
      if (RechargeCode.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(RechargeCode);
      }
      if (Discount != 0F) {
        // A float always takes 1 tag byte plus 4 data bytes, whatever its value.
        size += 1 + 4;
      }
      if (MaxCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(MaxCount);
      }
      if (VipExp != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(VipExp);
      }
      if (Url.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Url);
      }
      if (StepId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(StepId);
      }
      // Includes one tag per element plus each element's length prefix and body.
      size += rewardDataList_.CalculateSize(_repeated_rewardDataList_codec);
      if (prizepoolData_ != null) {
        // ComputeMessageSize includes the nested message's own length prefix, so only the 2 tag
        // bytes are added here.
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(PrizepoolData);
      }
      if (randBiologySell_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(RandBiologySell);
      }
      if (PriceCn != 0F) {
        size += 2 + 4;
      }
      if (PriceEn != 0F) {
        size += 2 + 4;
      }
      if (Status != false) {
        // A bool always takes one byte on the wire.
        size += 2 + 1;
      }
      if (Price != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(Price);
      }
      if (Count != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(Count);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// Folds another message into this one. A non-default scalar or string from other overwrites
    /// the current value, while a default one leaves it unchanged. The list is appended, and nested
    /// messages merge field by field.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Activity_base_data other) {
      // A null argument is a no-op rather than an error.
      if (other == null) {
        return;
      }
      if (other.OnlyId != 0) {
        OnlyId = other.OnlyId;
      }
      if (other.ActivityType != global::GameProto.ACTIVITY_TYPE.ActivityNull) {
        ActivityType = other.ActivityType;
      }
      if (other.NameCn.Length != 0) {
        NameCn = other.NameCn;
      }
      if (other.NameEn.Length != 0) {
        NameEn = other.NameEn;
      }
      if (other.DesCn.Length != 0) {
        DesCn = other.DesCn;
      }
      if (other.DesEn.Length != 0) {
        DesEn = other.DesEn;
      }
      if (other.EndTime != 0UL) {
        EndTime = other.EndTime;
      }
      if (other.StartTime != 0UL) {
        StartTime = other.StartTime;
      }
      if (other.RechargeCode.Length != 0) {
        RechargeCode = other.RechargeCode;
      }
      if (other.Discount != 0F) {
        Discount = other.Discount;
      }
      if (other.MaxCount != 0) {
        MaxCount = other.MaxCount;
      }
      if (other.VipExp != 0) {
        VipExp = other.VipExp;
      }
      if (other.Url.Length != 0) {
        Url = other.Url;
      }
      if (other.StepId != 0) {
        StepId = other.StepId;
      }
      // Appends other's elements after the current ones, so merging the same source twice gives
      // duplicate entries.
      rewardDataList_.Add(other.rewardDataList_);
      if (other.prizepoolData_ != null) {
        // Creates a target only when other has one, so a nested message absent on both sides stays
        // null.
        if (prizepoolData_ == null) {
          PrizepoolData = new global::GameProto.Activity_prize_pool_data();
        }
        PrizepoolData.MergeFrom(other.PrizepoolData);
      }
      if (other.randBiologySell_ != null) {
        if (randBiologySell_ == null) {
          RandBiologySell = new global::GameProto.Activity_rand_biology_sell();
        }
        RandBiologySell.MergeFrom(other.RandBiologySell);
      }
      if (other.PriceCn != 0F) {
        PriceCn = other.PriceCn;
      }
      if (other.PriceEn != 0F) {
        PriceEn = other.PriceEn;
      }
      if (other.Status != false) {
        Status = other.Status;
      }
      if (other.Price != 0) {
        Price = other.Price;
      }
      if (other.Count != 0) {
        Count = other.Count;
      }
      // Combines both unknown sets; either one, or both, may be null.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Reads tags until ReadTag returns 0 at the end of the input, and routes each tag to its
    /// field. For a scalar, a later value replaces an earlier one. List entries accumulate, and
    /// repeated nested occurrences merge into one instance. Fields the stream doesn't mention keep
    /// their current values.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Any tag not listed here is stored in _unknownFields, not dropped. This includes a
            // known field number that arrives with a different wire type.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            OnlyId = input.ReadUInt32();
            break;
          }
          case 16: {
            // The int is cast without a range check, so numbers outside the declared enum members
            // are kept as they are.
            ActivityType = (global::GameProto.ACTIVITY_TYPE) input.ReadEnum();
            break;
          }
          case 26: {
            NameCn = input.ReadString();
            break;
          }
          case 34: {
            NameEn = input.ReadString();
            break;
          }
          case 42: {
            DesCn = input.ReadString();
            break;
          }
          case 50: {
            DesEn = input.ReadString();
            break;
          }
          case 56: {
            EndTime = input.ReadUInt64();
            break;
          }
          case 64: {
            StartTime = input.ReadUInt64();
            break;
          }
          case 74: {
            RechargeCode = input.ReadString();
            break;
          }
          case 85: {
            Discount = input.ReadFloat();
            break;
          }
          case 96: {
            MaxCount = input.ReadUInt32();
            break;
          }
          case 104: {
            VipExp = input.ReadUInt32();
            break;
          }
          case 114: {
            Url = input.ReadString();
            break;
          }
          case 120: {
            StepId = input.ReadUInt32();
            break;
          }
          case 130: {
            // Reads one length-delimited element per occurrence and appends it to the list.
            rewardDataList_.AddEntriesFrom(input, _repeated_rewardDataList_codec);
            break;
          }
          // Matches the full decoded tag value; ReadTag has already turned the two-byte varint
          // into 138.
          case 138: {
            if (prizepoolData_ == null) {
              PrizepoolData = new global::GameProto.Activity_prize_pool_data();
            }
            input.ReadMessage(PrizepoolData);
            break;
          }
          case 146: {
            if (randBiologySell_ == null) {
              RandBiologySell = new global::GameProto.Activity_rand_biology_sell();
            }
            input.ReadMessage(RandBiologySell);
            break;
          }
          case 181: {
            PriceCn = input.ReadFloat();
            break;
          }
          case 189: {
            PriceEn = input.ReadFloat();
            break;
          }
          case 192: {
            Status = input.ReadBool();
            break;
          }
          case 200: {
            Price = input.ReadUInt32();
            break;
          }
          case 208: {
            Count = input.ReadUInt32();
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
