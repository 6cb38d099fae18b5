/*
 * Carries a Name string, a numeric Icon and a PayFlag bool as a protobuf message, with the copy,
 * equality, hashing and wire members that Google.Protobuf calls through IMessage. Each field has
 * its own default: an empty string, 0 and false. WriteTo, CalculateSize, GetHashCode and the
 * message-to-message MergeFrom all skip fields at their defaults, so a receiver cannot tell an
 * explicit false or 0 from an absent field. The descriptor comes from NetworkReflection, and
 * parsing runs through Parser into MergeFrom(CodedInputStream).
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Modify_base_info_event : pb::IMessage<Modify_base_info_event> {
    private static readonly pb::MessageParser<Modify_base_info_event> _parser = new pb::MessageParser<Modify_base_info_event>(() => new Modify_base_info_event());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Modify_base_info_event> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::GameProto.NetworkReflection.Descriptor.MessageTypes[45]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Modify_base_info_event() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Modify_base_info_event(Modify_base_info_event other) : this() {
      // The fields are an immutable string and two value types, so copying them directly is
      // enough. Only the unknown fields go through a Clone call.
      name_ = other.name_;
      icon_ = other.icon_;
      payFlag_ = other.payFlag_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Modify_base_info_event Clone() {
      return new Modify_base_info_event(this);
    }

    /// <summary>Field number for the "name" field.</summary>
    public const int NameFieldNumber = 1;
    private string name_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Name {
      get { return name_; }
      set {
        // Null throws ArgumentNullException from ProtoPreconditions. Assign an empty string to
        // clear the name.
        name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "icon" field.</summary>
    public const int IconFieldNumber = 2;
    private uint icon_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Icon {
      get { return icon_; }
      set {
        icon_ = value;
      }
    }

    /// <summary>Field number for the "pay_flag" field.</summary>
    public const int PayFlagFieldNumber = 3;
    private bool payFlag_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool PayFlag {
      get { return payFlag_; }
      set {
        payFlag_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Modify_base_info_event);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Modify_base_info_event other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Name != other.Name) return false;
      if (Icon != other.Icon) return false;
      // Fields are checked in field-number order, and the first difference returns false.
      if (PayFlag != other.PayFlag) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (Name.Length != 0) hash ^= Name.GetHashCode();
      if (Icon != 0) hash ^= Icon.GetHashCode();
      // A true bool hashes to 1. With the other fields at their defaults and no unknown fields, a
      // true PayFlag gives 1 ^ 1 = 0.
      if (PayFlag != false) hash ^= PayFlag.GetHashCode();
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
        // Tags follow (field << 3) | wire type: 10 is Name as length-delimited, while 16 is Icon
        // and 24 is PayFlag, both varint.
        output.WriteRawTag(10);
        output.WriteString(Name);
      }
      if (Icon != 0) {
        output.WriteRawTag(16);
        output.WriteUInt32(Icon);
      }
      if (PayFlag != false) {
        output.WriteRawTag(24);
        // Only reached when the flag is true, so it is sent as a single 1 byte after its tag.
        output.WriteBool(PayFlag);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Name.Length != 0) {
        // "abc" costs 1 tag + 1 length + 3 bytes = 5. A Name over 127 UTF-8 bytes needs a 2-byte
        // length.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
      }
      if (Icon != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Icon);
      }
      if (PayFlag != false) {
        // A bool always takes one varint byte, so the size is fixed at the tag plus the value.
        size += 1 + 1;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Modify_base_info_event other) {
      if (other == null) {
        return;
      }
      if (other.Name.Length != 0) {
        Name = other.Name;
      }
      if (other.Icon != 0) {
        Icon = other.Icon;
      }
      // A false PayFlag in other never clears a true one here, so this merge cannot turn the flag
      // off.
      if (other.PayFlag != false) {
        PayFlag = other.PayFlag;
      }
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
          case 10: {
            // A later Name record replaces an earlier one.
            Name = input.ReadString();
            break;
          }
          case 16: {
            Icon = input.ReadUInt32();
            break;
          }
          case 24: {
            // ReadBool treats any non-zero varint as true.
            PayFlag = input.ReadBool();
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
