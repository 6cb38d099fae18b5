/*
 * Holds a flat record of nine scalar fields (ids, names, type, level, price) and converts it to
 * and from the protobuf binary wire format through Google.Protobuf. Reading goes through Parser,
 * which builds an empty instance and feeds the stream to MergeFrom(CodedInputStream). Writing
 * calls CalculateSize to size the buffer and then WriteTo, and both must skip exactly the same
 * fields, or the length prefix of an enclosing message will be wrong. Fields follow proto3 rules:
 * a zero number or empty string is the default, is never written, and after parsing cannot be told
 * apart from an absent field. Tags the reader does not know are kept in _unknownFields and written
 * back out, so a round trip preserves them.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Product_info : pb::IMessage<Product_info> {
    /// <summary>
    /// Shared parser whose factory lambda creates a fresh instance for every parse, so parses never
    /// write into a common message object.
    /// </summary>
    private static readonly pb::MessageParser<Product_info> _parser = new pb::MessageParser<Product_info>(() => new Product_info());
    /// <summary>
    /// Stays null until a tag outside fields 1–9 is read or merged; the methods below check for
    /// null before touching it directly.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Product_info> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Looks up this message's schema by position in NetworkReflection's MessageTypes list, so
      // the index must match this message's position among the messages in that descriptor.
      get { return global::GameProto.NetworkReflection.Descriptor.MessageTypes[125]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Product_info() {
      // Partial hook with no body here; if no other part of the class implements OnConstruction,
      // the language removes the call entirely.
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Product_info(Product_info other) : this() {
      // Copies every field; strings are immutable, so sharing the reference is enough, while the
      // unknown-field set is cloned rather than shared.
      onlyId_ = other.onlyId_;
      gameName_ = other.gameName_;
      standbyName_ = other.standbyName_;
      groupId_ = other.groupId_;
      groupName_ = other.groupName_;
      type_ = other.type_;
      typeName_ = other.typeName_;
      level_ = other.level_;
      price_ = other.price_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Product_info Clone() {
      return new Product_info(this);
    }

    /// <summary>Field number for the "only_id" field.</summary>
    public const int OnlyIdFieldNumber = 1;
    /// <summary>
    /// Field 1, sent as a varint; 0 is the default and is left off the wire.
    /// </summary>
    private uint onlyId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint OnlyId {
      get { return onlyId_; }
      set {
        onlyId_ = value;
      }
    }

    /// <summary>Field number for the "game_name" field.</summary>
    public const int GameNameFieldNumber = 2;
    /// <summary>
    /// Starts as an empty string rather than null, so the Length checks in WriteTo, CalculateSize,
    /// GetHashCode and MergeFrom never meet null.
    /// </summary>
    private string gameName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string GameName {
      get { return gameName_; }
      set {
        // Null is rejected here, which keeps the non-null invariant those Length checks depend on;
        // to clear the field, assign an empty string.
        gameName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "standby_name" field.</summary>
    public const int StandbyNameFieldNumber = 3;
    private string standbyName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string StandbyName {
      get { return standbyName_; }
      set {
        standbyName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "group_id" field.</summary>
    public const int GroupIdFieldNumber = 4;
    private uint groupId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint GroupId {
      get { return groupId_; }
      set {
        groupId_ = value;
      }
    }

    /// <summary>Field number for the "group_name" field.</summary>
    public const int GroupNameFieldNumber = 5;
    private string groupName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string GroupName {
      get { return groupName_; }
      set {
        groupName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "type" field.</summary>
    public const int TypeFieldNumber = 6;
    private uint type_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Type {
      get { return type_; }
      set {
        type_ = value;
      }
    }

    /// <summary>Field number for the "type_name" field.</summary>
    public const int TypeNameFieldNumber = 7;
    private string typeName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string TypeName {
      get { return typeName_; }
      set {
        typeName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "level" field.</summary>
    public const int LevelFieldNumber = 8;
    private uint level_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Level {
      get { return level_; }
      set {
        level_ = value;
      }
    }

    /// <summary>Field number for the "price" field.</summary>
    public const int PriceFieldNumber = 9;
    private uint price_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Price {
      get { return price_; }
      set {
        price_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Product_info);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Product_info other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares in field order and stops at the first difference; strings compare by value
      // through the != operator.
      if (OnlyId != other.OnlyId) return false;
      if (GameName != other.GameName) return false;
      if (StandbyName != other.StandbyName) return false;
      if (GroupId != other.GroupId) return false;
      if (GroupName != other.GroupName) return false;
      if (Type != other.Type) return false;
      if (TypeName != other.TypeName) return false;
      if (Level != other.Level) return false;
      if (Price != other.Price) return false;
      // Unknown fields count too, so two records with equal known fields but different
      // unrecognized tags are not equal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in only non-default fields, so a default field adds nothing and equal
      // objects hash alike. XOR ignores order, so OnlyId = 5, GroupId = 7 gives 1 ^ 5 ^ 7 = 3, the
      // same as OnlyId = 7, GroupId = 5.
      int hash = 1;
      if (OnlyId != 0) hash ^= OnlyId.GetHashCode();
      if (GameName.Length != 0) hash ^= GameName.GetHashCode();
      if (StandbyName.Length != 0) hash ^= StandbyName.GetHashCode();
      if (GroupId != 0) hash ^= GroupId.GetHashCode();
      if (GroupName.Length != 0) hash ^= GroupName.GetHashCode();
      if (Type != 0) hash ^= Type.GetHashCode();
      if (TypeName.Length != 0) hash ^= TypeName.GetHashCode();
      if (Level != 0) hash ^= Level.GetHashCode();
      if (Price != 0) hash ^= Price.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Produces diagnostic JSON text, not the wire format; use WriteTo to get bytes.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Each raw tag is the field number shifted left three bits, ORed with the wire type. For
      // example, 8 is field 1 with varint type 0, and 18 is field 2 with length-delimited type 2.
      // Fields are written in number order and skipped when they hold their default.
      if (OnlyId != 0) {
        output.WriteRawTag(8);
        output.WriteUInt32(OnlyId);
      }
      if (GameName.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(GameName);
      }
      if (StandbyName.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(StandbyName);
      }
      if (GroupId != 0) {
        output.WriteRawTag(32);
        output.WriteUInt32(GroupId);
      }
      if (GroupName.Length != 0) {
        output.WriteRawTag(42);
        output.WriteString(GroupName);
      }
      if (Type != 0) {
        output.WriteRawTag(48);
        output.WriteUInt32(Type);
      }
      if (TypeName.Length != 0) {
        output.WriteRawTag(58);
        output.WriteString(TypeName);
      }
      if (Level != 0) {
        output.WriteRawTag(64);
        output.WriteUInt32(Level);
      }
      if (Price != 0) {
        output.WriteRawTag(72);
        output.WriteUInt32(Price);
      }
      // Unknown fields are appended after all known fields.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must mirror WriteTo exactly: each present field costs one tag byte (all nine tags are
      // below 128) plus its payload. For example, OnlyId = 300 needs a two-byte varint, giving 3
      // bytes. GameName "abc" costs 1 tag byte + 1 length byte + 3 UTF-8 bytes = 5.
      int size = 0;
      if (OnlyId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(OnlyId);
      }
      if (GameName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(GameName);
      }
      if (StandbyName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(StandbyName);
      }
      if (GroupId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(GroupId);
      }
      if (GroupName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(GroupName);
      }
      if (Type != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Type);
      }
      if (TypeName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(TypeName);
      }
      if (Level != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Level);
      }
      if (Price != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Price);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Product_info other) {
      // A null source is a no-op rather than an error.
      if (other == null) {
        return;
      }
      // Only non-default values overwrite this instance, so a merge can never reset a field to 0
      // or empty; assign the property directly to clear it.
      if (other.OnlyId != 0) {
        OnlyId = other.OnlyId;
      }
      if (other.GameName.Length != 0) {
        GameName = other.GameName;
      }
      if (other.StandbyName.Length != 0) {
        StandbyName = other.StandbyName;
      }
      if (other.GroupId != 0) {
        GroupId = other.GroupId;
      }
      if (other.GroupName.Length != 0) {
        GroupName = other.GroupName;
      }
      if (other.Type != 0) {
        Type = other.Type;
      }
      if (other.TypeName.Length != 0) {
        TypeName = other.TypeName;
      }
      if (other.Level != 0) {
        Level = other.Level;
      }
      if (other.Price != 0) {
        Price = other.Price;
      }
      // Combines both unknown-field sets instead of replacing this one.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 when the input, or the current length-limited message, is exhausted,
      // which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // Any tag not listed is stored in _unknownFields rather than rejected. This includes a
          // known field number sent with another wire type, such as field 1 as length-delimited
          // (tag 10).
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            // If a tag appears more than once, each read overwrites the last, so the final
            // occurrence wins.
            OnlyId = input.ReadUInt32();
            break;
          }
          case 18: {
            GameName = input.ReadString();
            break;
          }
          case 26: {
            StandbyName = input.ReadString();
            break;
          }
          case 32: {
            GroupId = input.ReadUInt32();
            break;
          }
          case 42: {
            GroupName = input.ReadString();
            break;
          }
          case 48: {
            Type = input.ReadUInt32();
            break;
          }
          case 58: {
            TypeName = input.ReadString();
            break;
          }
          case 64: {
            Level = input.ReadUInt32();
            break;
          }
          case 72: {
            Price = input.ReadUInt32();
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
