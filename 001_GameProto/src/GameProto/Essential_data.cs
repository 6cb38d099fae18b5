/*
 * Bundles seven unsigned counters, coin, stone, diamond, exp, level, trophy and offline_time, as
 * one protobuf message with copy, equality, hashing, sizing, encoding and decoding. Five fields
 * are 64-bit and two, level and trophy, are 32-bit; all travel as varints. Every method follows
 * proto3 default rules: a zero field is skipped by WriteTo, CalculateSize, GetHashCode and
 * MergeFrom(Essential_data), so zero and unset cannot be told apart. WriteTo emits fields in
 * field-number order and CalculateSize mirrors each branch, so the two must be changed together.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Essential_data : pb::IMessage<Essential_data> {
    private static readonly pb::MessageParser<Essential_data> _parser = new pb::MessageParser<Essential_data>(() => new Essential_data());
    /// <summary>
    /// Holds any field this type does not recognise, written back after the known fields; null
    /// means none.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Essential_data> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Resolves the descriptor by position in GameDataReflection's message list.
      get { return global::GameProto.GameDataReflection.Descriptor.MessageTypes[4]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Essential_data() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Essential_data(Essential_data other) : this() {
      // All members are value types, so plain assignment gives an independent copy; only the
      // unknown fields need a clone call.
      coin_ = other.coin_;
      stone_ = other.stone_;
      diamond_ = other.diamond_;
      exp_ = other.exp_;
      level_ = other.level_;
      trophy_ = other.trophy_;
      offlineTime_ = other.offlineTime_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Essential_data Clone() {
      return new Essential_data(this);
    }

    /// <summary>Field number for the "coin" field.</summary>
    public const int CoinFieldNumber = 1;
    private ulong coin_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ulong Coin {
      get { return coin_; }
      set {
        coin_ = value;
      }
    }

    /// <summary>Field number for the "stone" field.</summary>
    public const int StoneFieldNumber = 2;
    private ulong stone_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ulong Stone {
      get { return stone_; }
      set {
        stone_ = value;
      }
    }

    /// <summary>Field number for the "diamond" field.</summary>
    public const int DiamondFieldNumber = 3;
    private ulong diamond_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ulong Diamond {
      get { return diamond_; }
      set {
        diamond_ = value;
      }
    }

    /// <summary>Field number for the "exp" field.</summary>
    public const int ExpFieldNumber = 4;
    private ulong exp_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ulong Exp {
      get { return exp_; }
      set {
        exp_ = value;
      }
    }

    /// <summary>Field number for the "level" field.</summary>
    public const int LevelFieldNumber = 5;
    private uint level_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Level {
      get { return level_; }
      set {
        level_ = value;
      }
    }

    /// <summary>Field number for the "trophy" field.</summary>
    public const int TrophyFieldNumber = 6;
    private uint trophy_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Trophy {
      get { return trophy_; }
      set {
        trophy_ = value;
      }
    }

    /// <summary>Field number for the "offline_time" field.</summary>
    public const int OfflineTimeFieldNumber = 7;
    private ulong offlineTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ulong OfflineTime {
      get { return offlineTime_; }
      set {
        offlineTime_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Essential_data);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Essential_data other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compared in field order; the first differing field ends the check.
      if (Coin != other.Coin) return false;
      if (Stone != other.Stone) return false;
      if (Diamond != other.Diamond) return false;
      if (Exp != other.Exp) return false;
      if (Level != other.Level) return false;
      if (Trophy != other.Trophy) return false;
      if (OfflineTime != other.OfflineTime) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Zero fields are skipped, so an instance with every field zero and no unknown fields hashes
      // to 1.
      if (Coin != 0UL) hash ^= Coin.GetHashCode();
      if (Stone != 0UL) hash ^= Stone.GetHashCode();
      if (Diamond != 0UL) hash ^= Diamond.GetHashCode();
      if (Exp != 0UL) hash ^= Exp.GetHashCode();
      if (Level != 0) hash ^= Level.GetHashCode();
      if (Trophy != 0) hash ^= Trophy.GetHashCode();
      if (OfflineTime != 0UL) hash ^= OfflineTime.GetHashCode();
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
      if (Coin != 0UL) {
        // Tags 8 to 56 are field numbers 1 to 7 shifted left three bits with wire type 0, the
        // varint type; for example OfflineTime, field 7, gives (7 << 3) | 0 = 56.
        output.WriteRawTag(8);
        output.WriteUInt64(Coin);
      }
      if (Stone != 0UL) {
        output.WriteRawTag(16);
        output.WriteUInt64(Stone);
      }
      if (Diamond != 0UL) {
        output.WriteRawTag(24);
        output.WriteUInt64(Diamond);
      }
      if (Exp != 0UL) {
        output.WriteRawTag(32);
        output.WriteUInt64(Exp);
      }
      if (Level != 0) {
        // Level and Trophy go out as 32-bit varints, using at most five bytes each.
        output.WriteRawTag(40);
        output.WriteUInt32(Level);
      }
      if (Trophy != 0) {
        output.WriteRawTag(48);
        output.WriteUInt32(Trophy);
      }
      if (OfflineTime != 0UL) {
        output.WriteRawTag(56);
        output.WriteUInt64(OfflineTime);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Coin != 0UL) {
        // Each field costs one tag byte plus its varint length; Coin 1000 takes two varint bytes,
        // adding 3.
        size += 1 + pb::CodedOutputStream.ComputeUInt64Size(Coin);
      }
      if (Stone != 0UL) {
        size += 1 + pb::CodedOutputStream.ComputeUInt64Size(Stone);
      }
      if (Diamond != 0UL) {
        size += 1 + pb::CodedOutputStream.ComputeUInt64Size(Diamond);
      }
      if (Exp != 0UL) {
        size += 1 + pb::CodedOutputStream.ComputeUInt64Size(Exp);
      }
      if (Level != 0) {
        // Example: Level 5 fits one varint byte, adding 1 + 1 = 2.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Level);
      }
      if (Trophy != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Trophy);
      }
      if (OfflineTime != 0UL) {
        size += 1 + pb::CodedOutputStream.ComputeUInt64Size(OfflineTime);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Essential_data other) {
      if (other == null) {
        return;
      }
      // Only non-zero values in other are copied, so merging can change a counter but never set it
      // back to zero.
      if (other.Coin != 0UL) {
        Coin = other.Coin;
      }
      if (other.Stone != 0UL) {
        Stone = other.Stone;
      }
      if (other.Diamond != 0UL) {
        Diamond = other.Diamond;
      }
      if (other.Exp != 0UL) {
        Exp = other.Exp;
      }
      if (other.Level != 0) {
        Level = other.Level;
      }
      if (other.Trophy != 0) {
        Trophy = other.Trophy;
      }
      if (other.OfflineTime != 0UL) {
        OfflineTime = other.OfflineTime;
      }
      // Unknown fields from other are added to this message's own.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 once the input or the current length limit is exhausted.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Tags not listed below, including a known field number sent with another wire type,
            // are kept here for re-encoding.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            // A repeated tag overwrites the earlier value, so the last occurrence wins.
            Coin = input.ReadUInt64();
            break;
          }
          case 16: {
            Stone = input.ReadUInt64();
            break;
          }
          case 24: {
            Diamond = input.ReadUInt64();
            break;
          }
          case 32: {
            Exp = input.ReadUInt64();
            break;
          }
          case 40: {
            // Level and Trophy are read as 32-bit values, matching how WriteTo sends them.
            Level = input.ReadUInt32();
            break;
          }
          case 48: {
            Trophy = input.ReadUInt32();
            break;
          }
          case 56: {
            // Field 7 uses tag 56; any new field would need its own case here plus matching
            // branches in WriteTo and CalculateSize.
            OfflineTime = input.ReadUInt64();
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
