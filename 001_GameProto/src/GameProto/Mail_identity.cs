/*
 * Carries a numeric OnlyId and a MAIL_LEVEL Level as a protobuf message, with the copy, equality,
 * hashing and wire members that Google.Protobuf uses through IMessage. Both fields are scalars, so
 * the copy constructor copies them by value. A field equal to its default (0 for OnlyId, Common
 * for Level) is skipped by WriteTo, CalculateSize, GetHashCode and the message-to-message
 * MergeFrom. These four members must keep the same default tests, or the reported sizes and the
 * written output would disagree.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Mail_identity : pb::IMessage<Mail_identity> {
    private static readonly pb::MessageParser<Mail_identity> _parser = new pb::MessageParser<Mail_identity>(() => new Mail_identity());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Mail_identity> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Found by position in GameDataReflection's message list, unlike Login_update_mail, which
      // uses NetworkReflection.
      get { return global::GameProto.GameDataReflection.Descriptor.MessageTypes[29]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Mail_identity() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Mail_identity(Mail_identity other) : this() {
      onlyId_ = other.onlyId_;
      level_ = other.level_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Mail_identity Clone() {
      return new Mail_identity(this);
    }

    /// <summary>Field number for the "only_id" field.</summary>
    public const int OnlyIdFieldNumber = 1;
    private uint onlyId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint OnlyId {
      get { return onlyId_; }
      set {
        onlyId_ = value;
      }
    }

    /// <summary>Field number for the "level" field.</summary>
    public const int LevelFieldNumber = 2;
    /// <summary>
    /// Starts at Common, the value that every default check below treats as "not set".
    /// </summary>
    private global::GameProto.MAIL_LEVEL level_ = global::GameProto.MAIL_LEVEL.Common;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.MAIL_LEVEL Level {
      get { return level_; }
      set {
        level_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Mail_identity);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Mail_identity other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares the fields one by one through their properties. Unknown fields must match too, so
      // two messages with equal known values can still differ.
      if (OnlyId != other.OnlyId) return false;
      if (Level != other.Level) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // The hash is an XOR that skips defaults: a message with OnlyId 0, Level Common and no
      // unknown fields hashes to 1.
      if (OnlyId != 0) hash ^= OnlyId.GetHashCode();
      if (Level != global::GameProto.MAIL_LEVEL.Common) hash ^= Level.GetHashCode();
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
      if (OnlyId != 0) {
        // Tag 8 is field 1 with wire type 0 (varint): (1 << 3) | 0.
        output.WriteRawTag(8);
        output.WriteUInt32(OnlyId);
      }
      if (Level != global::GameProto.MAIL_LEVEL.Common) {
        // Tag 16 is field 2, also a varint. The enum is written as its int value.
        output.WriteRawTag(16);
        output.WriteEnum((int) Level);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (OnlyId != 0) {
        // A varint's size grows with its value: OnlyId 100 costs 1 + 1 = 2 bytes, while 300 costs
        // 1 + 2 = 3.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(OnlyId);
      }
      if (Level != global::GameProto.MAIL_LEVEL.Common) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Level);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Mail_identity other) {
      if (other == null) {
        return;
      }
      // A zero OnlyId or a Common Level in other never overwrites the value already held here.
      if (other.OnlyId != 0) {
        OnlyId = other.OnlyId;
      }
      if (other.Level != global::GameProto.MAIL_LEVEL.Common) {
        Level = other.Level;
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
          case 8: {
            OnlyId = input.ReadUInt32();
            break;
          }
          case 16: {
            // The cast accepts any int, so a level value with no name in MAIL_LEVEL is stored as
            // it is rather than moved to _unknownFields.
            Level = (global::GameProto.MAIL_LEVEL) input.ReadEnum();
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
