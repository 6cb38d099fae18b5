/*
 * Carries a plunder record, made of an enum Type and eight uint counters, as a protobuf message
 * that can be parsed, merged, compared, hashed and serialised. The properties are plain fields
 * with no checks, so any uint value is accepted. Field n travels under tag n << 3 with varint wire
 * type, from 8 for Type up to 72 for PlunderArticleId. WriteTo emits non-default fields in that
 * ascending order and CalculateSize adds up the same bytes, while MergeFrom(CodedInputStream)
 * accepts the fields in any order. Anything not matched is kept in _unknownFields and written back
 * out last.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Activity_plunder_data : pb::IMessage<Activity_plunder_data> {
    private static readonly pb::MessageParser<Activity_plunder_data> _parser = new pb::MessageParser<Activity_plunder_data>(() => new Activity_plunder_data());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Activity_plunder_data> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Fixed index 69 in GameDataReflection's message list. The descriptor also drives the JSON
      // text that ToString produces.
      get { return global::GameProto.GameDataReflection.Descriptor.MessageTypes[69]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Activity_plunder_data() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Activity_plunder_data(Activity_plunder_data other) : this() {
      // All nine fields are value types, so plain assignment copies them outright. Later changes
      // to either instance cannot affect the other.
      type_ = other.type_;
      mount_ = other.mount_;
      starMount_ = other.starMount_;
      destoryMount_ = other.destoryMount_;
      sealMount_ = other.sealMount_;
      killMount_ = other.killMount_;
      winMount_ = other.winMount_;
      plunderArticleMount_ = other.plunderArticleMount_;
      plunderArticleId_ = other.plunderArticleId_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Activity_plunder_data Clone() {
      return new Activity_plunder_data(this);
    }

    /// <summary>Field number for the "type" field.</summary>
    public const int TypeFieldNumber = 1;
    /// <summary>
    /// ActivityPlunderNull is the value treated as unset: it is the initial value and is never
    /// written, hashed or merged.
    /// </summary>
    private global::GameProto.ACTIVITY_PLUNDER_TYPE type_ = global::GameProto.ACTIVITY_PLUNDER_TYPE.ActivityPlunderNull;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.ACTIVITY_PLUNDER_TYPE Type {
      get { return type_; }
      set {
        type_ = value;
      }
    }

    /// <summary>Field number for the "mount" field.</summary>
    public const int MountFieldNumber = 2;
    private uint mount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Mount {
      get { return mount_; }
      set {
        mount_ = value;
      }
    }

    /// <summary>Field number for the "star_mount" field.</summary>
    public const int StarMountFieldNumber = 3;
    private uint starMount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint StarMount {
      get { return starMount_; }
      set {
        starMount_ = value;
      }
    }

    /// <summary>Field number for the "destory_mount" field.</summary>
    public const int DestoryMountFieldNumber = 4;
    private uint destoryMount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint DestoryMount {
      get { return destoryMount_; }
      set {
        destoryMount_ = value;
      }
    }

    /// <summary>Field number for the "seal_mount" field.</summary>
    public const int SealMountFieldNumber = 5;
    private uint sealMount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint SealMount {
      get { return sealMount_; }
      set {
        sealMount_ = value;
      }
    }

    /// <summary>Field number for the "kill_mount" field.</summary>
    public const int KillMountFieldNumber = 6;
    private uint killMount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint KillMount {
      get { return killMount_; }
      set {
        killMount_ = value;
      }
    }

    /// <summary>Field number for the "win_mount" field.</summary>
    public const int WinMountFieldNumber = 7;
    private uint winMount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint WinMount {
      get { return winMount_; }
      set {
        winMount_ = value;
      }
    }

    /// <summary>Field number for the "plunder_article_mount" field.</summary>
    public const int PlunderArticleMountFieldNumber = 8;
    private uint plunderArticleMount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint PlunderArticleMount {
      get { return plunderArticleMount_; }
      set {
        plunderArticleMount_ = value;
      }
    }

    /// <summary>Field number for the "plunder_article_id" field.</summary>
    public const int PlunderArticleIdFieldNumber = 9;
    private uint plunderArticleId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint PlunderArticleId {
      get { return plunderArticleId_; }
      set {
        plunderArticleId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Activity_plunder_data);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Activity_plunder_data other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Each field is compared in turn and the first difference returns false. Unknown fields take
      // part too, so two records with the same known values but different unread extras are not
      // equal.
      if (Type != other.Type) return false;
      if (Mount != other.Mount) return false;
      if (StarMount != other.StarMount) return false;
      if (DestoryMount != other.DestoryMount) return false;
      if (SealMount != other.SealMount) return false;
      if (KillMount != other.KillMount) return false;
      if (WinMount != other.WinMount) return false;
      if (PlunderArticleMount != other.PlunderArticleMount) return false;
      if (PlunderArticleId != other.PlunderArticleId) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // XOR lets values cancel: StarMount 4 with KillMount 4 gives 1 ^ 4 ^ 4 = 1, the same hash as
      // an empty record. Only equal records need to share a hash, so such collisions are allowed.
      if (Type != global::GameProto.ACTIVITY_PLUNDER_TYPE.ActivityPlunderNull) hash ^= Type.GetHashCode();
      if (Mount != 0) hash ^= Mount.GetHashCode();
      if (StarMount != 0) hash ^= StarMount.GetHashCode();
      if (DestoryMount != 0) hash ^= DestoryMount.GetHashCode();
      if (SealMount != 0) hash ^= SealMount.GetHashCode();
      if (KillMount != 0) hash ^= KillMount.GetHashCode();
      if (WinMount != 0) hash ^= WinMount.GetHashCode();
      if (PlunderArticleMount != 0) hash ^= PlunderArticleMount.GetHashCode();
      if (PlunderArticleId != 0) hash ^= PlunderArticleId.GetHashCode();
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
      // Tags step by 8 because the low three bits hold the wire type, which is 0 for varint. Field
      // 5 (SealMount) gives 5 << 3 = 40, and field 9 gives 72.
      if (Type != global::GameProto.ACTIVITY_PLUNDER_TYPE.ActivityPlunderNull) {
        output.WriteRawTag(8);
        output.WriteEnum((int) Type);
      }
      if (Mount != 0) {
        output.WriteRawTag(16);
        output.WriteUInt32(Mount);
      }
      if (StarMount != 0) {
        output.WriteRawTag(24);
        output.WriteUInt32(StarMount);
      }
      if (DestoryMount != 0) {
        output.WriteRawTag(32);
        output.WriteUInt32(DestoryMount);
      }
      if (SealMount != 0) {
        output.WriteRawTag(40);
        output.WriteUInt32(SealMount);
      }
      if (KillMount != 0) {
        output.WriteRawTag(48);
        output.WriteUInt32(KillMount);
      }
      if (WinMount != 0) {
        output.WriteRawTag(56);
        output.WriteUInt32(WinMount);
      }
      if (PlunderArticleMount != 0) {
        output.WriteRawTag(64);
        output.WriteUInt32(PlunderArticleMount);
      }
      if (PlunderArticleId != 0) {
        // Every tag up to field 15 fits in one byte, which the constant 1 in CalculateSize relies
        // on. Field 16 would be the first to need tag 128 and therefore two bytes.
        output.WriteRawTag(72);
        output.WriteUInt32(PlunderArticleId);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // A record with only Mount 1 and PlunderArticleId 1000 sums to (1+1) + (1+2) = 5. The total
      // must equal what WriteTo writes, because ToByteArray allocates exactly this many bytes
      // before writing.
      if (Type != global::GameProto.ACTIVITY_PLUNDER_TYPE.ActivityPlunderNull) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Type);
      }
      if (Mount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Mount);
      }
      if (StarMount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(StarMount);
      }
      if (DestoryMount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(DestoryMount);
      }
      if (SealMount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(SealMount);
      }
      if (KillMount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(KillMount);
      }
      if (WinMount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(WinMount);
      }
      if (PlunderArticleMount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(PlunderArticleMount);
      }
      if (PlunderArticleId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(PlunderArticleId);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Activity_plunder_data other) {
      // A null source is a no-op.
      if (other == null) {
        return;
      }
      // Each non-default source field overwrites its counterpart. A source KillMount of 0 cannot
      // clear a non-zero KillMount here, so clearing a field means setting the property directly.
      if (other.Type != global::GameProto.ACTIVITY_PLUNDER_TYPE.ActivityPlunderNull) {
        Type = other.Type;
      }
      if (other.Mount != 0) {
        Mount = other.Mount;
      }
      if (other.StarMount != 0) {
        StarMount = other.StarMount;
      }
      if (other.DestoryMount != 0) {
        DestoryMount = other.DestoryMount;
      }
      if (other.SealMount != 0) {
        SealMount = other.SealMount;
      }
      if (other.KillMount != 0) {
        KillMount = other.KillMount;
      }
      if (other.WinMount != 0) {
        WinMount = other.WinMount;
      }
      if (other.PlunderArticleMount != 0) {
        PlunderArticleMount = other.PlunderArticleMount;
      }
      if (other.PlunderArticleId != 0) {
        PlunderArticleId = other.PlunderArticleId;
      }
      // Unknown fields from both sides are combined into one set rather than replaced.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag yields 0 at the end of the input. Absent fields keep whatever value this instance
      // already held, and for a repeated tag the last value read wins.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Besides truly unknown numbers, this branch also catches a known field number sent
            // with a non-varint wire type, such as field 2 arriving as tag 18.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            // The cast keeps enum numbers that match no declared member, so Type can hold values
            // outside ACTIVITY_PLUNDER_TYPE's named list.
            Type = (global::GameProto.ACTIVITY_PLUNDER_TYPE) input.ReadEnum();
            break;
          }
          case 16: {
            Mount = input.ReadUInt32();
            break;
          }
          case 24: {
            StarMount = input.ReadUInt32();
            break;
          }
          case 32: {
            DestoryMount = input.ReadUInt32();
            break;
          }
          case 40: {
            SealMount = input.ReadUInt32();
            break;
          }
          case 48: {
            KillMount = input.ReadUInt32();
            break;
          }
          case 56: {
            WinMount = input.ReadUInt32();
            break;
          }
          case 64: {
            PlunderArticleMount = input.ReadUInt32();
            break;
          }
          case 72: {
            PlunderArticleId = input.ReadUInt32();
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
