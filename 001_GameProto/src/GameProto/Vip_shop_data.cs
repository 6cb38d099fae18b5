/*
 * Carries one shop state as a protobuf message: an unsigned 64-bit RefreshTime, a repeated list of
 * Vip_shop_info entries and four unsigned 32-bit values. Each scalar follows proto3 rules, where
 * zero means unset, so WriteTo and CalculateSize skip a zero field, GetHashCode leaves it out, and
 * MergeFrom(Vip_shop_data) never copies a zero over a set value. The list always merges by
 * appending. Reading runs through MergeFrom(CodedInputStream), which dispatches on the tag and
 * keeps unmatched fields in _unknownFields for WriteTo to emit after the known ones.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Vip_shop_data : pb::IMessage<Vip_shop_data> {
    private static readonly pb::MessageParser<Vip_shop_data> _parser = new pb::MessageParser<Vip_shop_data>(() => new Vip_shop_data());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Vip_shop_data> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Position 59 in the GameData descriptor's message list; it must match that list for
      // reflection and JSON formatting to find the right fields.
      get { return global::GameProto.GameDataReflection.Descriptor.MessageTypes[59]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Vip_shop_data() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Vip_shop_data(Vip_shop_data other) : this() {
      // Scalars copy by value; only the list and the unknown fields need their own clones so that
      // the copy shares no mutable state with the source.
      refreshTime_ = other.refreshTime_;
      list_ = other.list_.Clone();
      refreshMount_ = other.refreshMount_;
      useDiamondCardinalMount_ = other.useDiamondCardinalMount_;
      refreshAllMount_ = other.refreshAllMount_;
      lockAnimationStartIndex_ = other.lockAnimationStartIndex_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Vip_shop_data Clone() {
      return new Vip_shop_data(this);
    }

    /// <summary>Field number for the "refresh_time" field.</summary>
    public const int RefreshTimeFieldNumber = 1;
    /// <summary>
    /// RefreshTime is the only 64-bit field here; its default 0 is also the value that is never
    /// written.
    /// </summary>
    private ulong refreshTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ulong RefreshTime {
      get { return refreshTime_; }
      set {
        refreshTime_ = value;
      }
    }

    /// <summary>Field number for the "list" field.</summary>
    public const int ListFieldNumber = 2;
    /// <summary>
    /// Tag 18 is field 2 with wire type 2 (2 &lt;&lt; 3 | 2), the length-delimited form that each
    /// Vip_shop_info entry takes.
    /// </summary>
    private static readonly pb::FieldCodec<global::GameProto.Vip_shop_info> _repeated_list_codec
        = pb::FieldCodec.ForMessage(18, global::GameProto.Vip_shop_info.Parser);
    private readonly pbc::RepeatedField<global::GameProto.Vip_shop_info> list_ = new pbc::RepeatedField<global::GameProto.Vip_shop_info>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::GameProto.Vip_shop_info> List {
      get { return list_; }
    }

    /// <summary>Field number for the "refresh_mount" field.</summary>
    public const int RefreshMountFieldNumber = 3;
    private uint refreshMount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint RefreshMount {
      get { return refreshMount_; }
      set {
        refreshMount_ = value;
      }
    }

    /// <summary>Field number for the "use_diamond_cardinal_mount" field.</summary>
    public const int UseDiamondCardinalMountFieldNumber = 4;
    private uint useDiamondCardinalMount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint UseDiamondCardinalMount {
      get { return useDiamondCardinalMount_; }
      set {
        useDiamondCardinalMount_ = value;
      }
    }

    /// <summary>Field number for the "refresh_all_mount" field.</summary>
    public const int RefreshAllMountFieldNumber = 5;
    private uint refreshAllMount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint RefreshAllMount {
      get { return refreshAllMount_; }
      set {
        refreshAllMount_ = value;
      }
    }

    /// <summary>Field number for the "lock_animation_start_index" field.</summary>
    public const int LockAnimationStartIndexFieldNumber = 6;
    private uint lockAnimationStartIndex_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint LockAnimationStartIndex {
      get { return lockAnimationStartIndex_; }
      set {
        lockAnimationStartIndex_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Vip_shop_data);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Vip_shop_data other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares every field in turn and stops at the first difference; the unknown fields count
      // as well, so two messages with the same known values but different unmatched data are
      // unequal.
      if (RefreshTime != other.RefreshTime) return false;
      if(!list_.Equals(other.list_)) return false;
      if (RefreshMount != other.RefreshMount) return false;
      if (UseDiamondCardinalMount != other.UseDiamondCardinalMount) return false;
      if (RefreshAllMount != other.RefreshAllMount) return false;
      if (LockAnimationStartIndex != other.LockAnimationStartIndex) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Zero fields are skipped so that a fresh message and one with every scalar set back to 0
      // hash the same, as Equals treats them as equal.
      if (RefreshTime != 0UL) hash ^= RefreshTime.GetHashCode();
      hash ^= list_.GetHashCode();
      if (RefreshMount != 0) hash ^= RefreshMount.GetHashCode();
      if (UseDiamondCardinalMount != 0) hash ^= UseDiamondCardinalMount.GetHashCode();
      if (RefreshAllMount != 0) hash ^= RefreshAllMount.GetHashCode();
      if (LockAnimationStartIndex != 0) hash ^= LockAnimationStartIndex.GetHashCode();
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
      // Each scalar goes out as one tag byte and a varint: tag 8 is field 1 as a varint (1 << 3 |
      // 0), and 24, 32, 40 and 48 are fields 3 to 6 built the same way.
      if (RefreshTime != 0UL) {
        output.WriteRawTag(8);
        output.WriteUInt64(RefreshTime);
      }
      // Writes one tag-18 record per entry, in list order; an empty list writes nothing.
      list_.WriteTo(output, _repeated_list_codec);
      if (RefreshMount != 0) {
        output.WriteRawTag(24);
        output.WriteUInt32(RefreshMount);
      }
      if (UseDiamondCardinalMount != 0) {
        output.WriteRawTag(32);
        output.WriteUInt32(UseDiamondCardinalMount);
      }
      if (RefreshAllMount != 0) {
        output.WriteRawTag(40);
        output.WriteUInt32(RefreshAllMount);
      }
      if (LockAnimationStartIndex != 0) {
        output.WriteRawTag(48);
        output.WriteUInt32(LockAnimationStartIndex);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (RefreshTime != 0UL) {
        // One byte for the tag plus the varint length; for example, RefreshTime 300 needs 2 varint
        // bytes, so the field adds 3.
        size += 1 + pb::CodedOutputStream.ComputeUInt64Size(RefreshTime);
      }
      size += list_.CalculateSize(_repeated_list_codec);
      if (RefreshMount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(RefreshMount);
      }
      if (UseDiamondCardinalMount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(UseDiamondCardinalMount);
      }
      if (RefreshAllMount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(RefreshAllMount);
      }
      if (LockAnimationStartIndex != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(LockAnimationStartIndex);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Vip_shop_data other) {
      if (other == null) {
        return;
      }
      // A zero in other cannot be told apart from unset, so it never clears a value already held
      // here.
      if (other.RefreshTime != 0UL) {
        RefreshTime = other.RefreshTime;
      }
      // The list is appended to, not replaced.
      list_.Add(other.list_);
      if (other.RefreshMount != 0) {
        RefreshMount = other.RefreshMount;
      }
      if (other.UseDiamondCardinalMount != 0) {
        UseDiamondCardinalMount = other.UseDiamondCardinalMount;
      }
      if (other.RefreshAllMount != 0) {
        RefreshAllMount = other.RefreshAllMount;
      }
      if (other.LockAnimationStartIndex != 0) {
        LockAnimationStartIndex = other.LockAnimationStartIndex;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag gives 0 at the end of the input, ending the loop. A tag not matched below,
      // including a known field number sent with another wire type, falls to the default branch
      // and is kept as unknown.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            // If a field appears twice in the input, the last value read wins.
            RefreshTime = input.ReadUInt64();
            break;
          }
          case 18: {
            list_.AddEntriesFrom(input, _repeated_list_codec);
            break;
          }
          case 24: {
            RefreshMount = input.ReadUInt32();
            break;
          }
          case 32: {
            UseDiamondCardinalMount = input.ReadUInt32();
            break;
          }
          case 40: {
            RefreshAllMount = input.ReadUInt32();
            break;
          }
          case 48: {
            LockAnimationStartIndex = input.ReadUInt32();
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
