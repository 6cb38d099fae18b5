/*
 * Holds a merge-monster record, made of an enum Type and three uint counters (Level, Mount and
 * Currentmount), as a protobuf message. Fields 1 to 4 travel as varints under tags 8, 16, 24 and
 * 32. Parsing routes each tag to its property and keeps any other field in _unknownFields.
 * Serialising writes only the fields that differ from their defaults, in field order, and appends
 * the unknown ones last. CalculateSize must predict exactly what WriteTo emits, so a new field
 * needs matching changes there, in Equals, GetHashCode, both MergeFrom overloads and the copy
 * constructor.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Activity_merge_monster_data : pb::IMessage<Activity_merge_monster_data> {
    private static readonly pb::MessageParser<Activity_merge_monster_data> _parser = new pb::MessageParser<Activity_merge_monster_data>(() => new Activity_merge_monster_data());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Activity_merge_monster_data> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Fixed index 67 in GameDataReflection's message list.
      get { return global::GameProto.GameDataReflection.Descriptor.MessageTypes[67]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Activity_merge_monster_data() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Activity_merge_monster_data(Activity_merge_monster_data other) : this() {
      // All four fields are value types, so the copy is complete once the unknown set is cloned.
      type_ = other.type_;
      level_ = other.level_;
      mount_ = other.mount_;
      currentmount_ = other.currentmount_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Activity_merge_monster_data Clone() {
      return new Activity_merge_monster_data(this);
    }

    /// <summary>Field number for the "type" field.</summary>
    public const int TypeFieldNumber = 1;
    /// <summary>
    /// Starts at ActivityMergrMonsterNull, the value every method below treats as unset: while Type
    /// holds it, it is not written, sized, hashed or merged.
    /// </summary>
    private global::GameProto.ACTIVITY_MERGE_MONSTER_TYPE type_ = global::GameProto.ACTIVITY_MERGE_MONSTER_TYPE.ActivityMergrMonsterNull;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.ACTIVITY_MERGE_MONSTER_TYPE Type {
      get { return type_; }
      set {
        type_ = value;
      }
    }

    /// <summary>Field number for the "level" field.</summary>
    public const int LevelFieldNumber = 2;
    private uint level_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Level {
      get { return level_; }
      set {
        level_ = value;
      }
    }

    /// <summary>Field number for the "mount" field.</summary>
    public const int MountFieldNumber = 3;
    private uint mount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Mount {
      get { return mount_; }
      set {
        mount_ = value;
      }
    }

    /// <summary>Field number for the "currentmount" field.</summary>
    public const int CurrentmountFieldNumber = 4;
    private uint currentmount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Currentmount {
      get { return currentmount_; }
      set {
        currentmount_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Activity_merge_monster_data);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Activity_merge_monster_data other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Fields are compared in declaration order and the first mismatch returns false. The unknown
      // sets are compared last.
      if (Type != other.Type) return false;
      if (Level != other.Level) return false;
      if (Mount != other.Mount) return false;
      if (Currentmount != other.Currentmount) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Defaults are skipped so that a fresh instance hashes to 1, consistent with Equals, which
      // counts fresh instances as equal.
      if (Type != global::GameProto.ACTIVITY_MERGE_MONSTER_TYPE.ActivityMergrMonsterNull) hash ^= Type.GetHashCode();
      if (Level != 0) hash ^= Level.GetHashCode();
      if (Mount != 0) hash ^= Mount.GetHashCode();
      if (Currentmount != 0) hash ^= Currentmount.GetHashCode();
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
      // The enum goes on the wire as its int value. With Level 3 and Mount 0, the Level part is 10
      // 03 and Mount contributes nothing.
      if (Type != global::GameProto.ACTIVITY_MERGE_MONSTER_TYPE.ActivityMergrMonsterNull) {
        output.WriteRawTag(8);
        output.WriteEnum((int) Type);
      }
      if (Level != 0) {
        output.WriteRawTag(16);
        output.WriteUInt32(Level);
      }
      if (Mount != 0) {
        output.WriteRawTag(24);
        output.WriteUInt32(Mount);
      }
      if (Currentmount != 0) {
        output.WriteRawTag(32);
        output.WriteUInt32(Currentmount);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Type != global::GameProto.ACTIVITY_MERGE_MONSTER_TYPE.ActivityMergrMonsterNull) {
        // ComputeEnumSize sizes the value as an int32 varint, so a negative enum number would take
        // ten bytes. Level 3 with Currentmount 130 adds (1+1) + (1+2) = 5 bytes on top of the Type
        // bytes.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Type);
      }
      if (Level != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Level);
      }
      if (Mount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Mount);
      }
      if (Currentmount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Currentmount);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Activity_merge_monster_data other) {
      if (other == null) {
        return;
      }
      // Fields merge one at a time, so a source that only has Level set updates Level and leaves
      // Type, Mount and Currentmount as they were.
      if (other.Type != global::GameProto.ACTIVITY_MERGE_MONSTER_TYPE.ActivityMergrMonsterNull) {
        Type = other.Type;
      }
      if (other.Level != 0) {
        Level = other.Level;
      }
      if (other.Mount != 0) {
        Mount = other.Mount;
      }
      if (other.Currentmount != 0) {
        Currentmount = other.Currentmount;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        // Fields may arrive in any order. A field that is absent keeps the value this instance
        // already had, so parsing into a reused instance mixes old and new values.
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            // ReadEnum returns the raw int, and the cast keeps it even when it matches no declared
            // member. Such a number is therefore stored in Type rather than moved to
            // _unknownFields.
            Type = (global::GameProto.ACTIVITY_MERGE_MONSTER_TYPE) input.ReadEnum();
            break;
          }
          case 16: {
            Level = input.ReadUInt32();
            break;
          }
          case 24: {
            Mount = input.ReadUInt32();
            break;
          }
          case 32: {
            Currentmount = input.ReadUInt32();
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
