/*
 * Holds a Black_tech_type enum (field 1) and an unsigned 64-bit count (field 2) as a protobuf
 * message driven by Google.Protobuf. Parsing runs from the static parser into
 * MergeFrom(CodedInputStream). Serialization uses CalculateSize and WriteTo, which both skip
 * default values and must agree on size. Either field at its default (Nil or 0) is left off the
 * wire and cannot be told apart from "not set", which also means merging never resets a field to
 * its default. Unrecognized tags are kept in _unknownFields and written back unchanged.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Alliance_donate_event : pb::IMessage<Alliance_donate_event> {
    /// <summary>
    /// Shared parser that starts each parse from a fresh empty instance.
    /// </summary>
    private static readonly pb::MessageParser<Alliance_donate_event> _parser = new pb::MessageParser<Alliance_donate_event>(() => new Alliance_donate_event());
    /// <summary>
    /// Null until an unrecognized tag is read or merged.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Alliance_donate_event> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Entry 42 of NetworkReflection's message types; it must match this message's position
      // there.
      get { return global::GameProto.NetworkReflection.Descriptor.MessageTypes[42]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Alliance_donate_event() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Alliance_donate_event(Alliance_donate_event other) : this() {
      blackType_ = other.blackType_;
      count_ = other.count_;
      // Both fields are value types, so only the unknown set needs a clone.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Alliance_donate_event Clone() {
      return new Alliance_donate_event(this);
    }

    /// <summary>Field number for the "black_type" field.</summary>
    public const int BlackTypeFieldNumber = 1;
    /// <summary>
    /// Starts at Nil, the zero value, which is also what an absent field 1 reads back as.
    /// </summary>
    private global::GameProto.Black_tech_type blackType_ = global::GameProto.Black_tech_type.Nil;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Black_tech_type BlackType {
      get { return blackType_; }
      set {
        blackType_ = value;
      }
    }

    /// <summary>Field number for the "count" field.</summary>
    public const int CountFieldNumber = 2;
    /// <summary>
    /// A ulong, so on the wire it is a varint of 1 to 10 bytes depending on magnitude.
    /// </summary>
    private ulong count_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ulong Count {
      get { return count_; }
      set {
        count_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Alliance_donate_event);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Alliance_donate_event other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (BlackType != other.BlackType) return false;
      // Both fields and the unknown data must match for equality.
      if (Count != other.Count) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (BlackType != global::GameProto.Black_tech_type.Nil) hash ^= BlackType.GetHashCode();
      // Default values add nothing, matching their absence on the wire.
      if (Count != 0UL) hash ^= Count.GetHashCode();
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
      // Tag 8 is field 1 with wire type 0; the enum is written as its int value.
      if (BlackType != global::GameProto.Black_tech_type.Nil) {
        output.WriteRawTag(8);
        output.WriteEnum((int) BlackType);
      }
      if (Count != 0UL) {
        // Tag 16 is field 2 with wire type 0, computed as (2 << 3) | 0.
        output.WriteRawTag(16);
        output.WriteUInt64(Count);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (BlackType != global::GameProto.Black_tech_type.Nil) {
        // One tag byte plus the enum's varint size.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) BlackType);
      }
      if (Count != 0UL) {
        // For example, Count 1000 needs 2 varint bytes, adding 3; a zero count adds nothing.
        size += 1 + pb::CodedOutputStream.ComputeUInt64Size(Count);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Alliance_donate_event other) {
      if (other == null) {
        return;
      }
      // Each field merges independently. Merging a source with BlackType Nil and Count 7 into a
      // target with a non-Nil type and Count 3 keeps the target's type and sets Count to 7.
      if (other.BlackType != global::GameProto.Black_tech_type.Nil) {
        BlackType = other.BlackType;
      }
      if (other.Count != 0UL) {
        Count = other.Count;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // The loop ends when ReadTag returns 0; a repeated tag overwrites, so the last value wins.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags are preserved for the next write instead of being discarded.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            // The cast keeps any number read, even one with no named Black_tech_type value.
            BlackType = (global::GameProto.Black_tech_type) input.ReadEnum();
            break;
          }
          case 16: {
            Count = input.ReadUInt64();
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
