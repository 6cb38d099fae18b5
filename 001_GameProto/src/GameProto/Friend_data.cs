/*
 * Holds one friend entry as a Protocol Buffers message: a numeric user id plus optional nested
 * Player_data and Essential_data messages. The two nested messages are deep-copied by Clone and
 * merged field by field by MergeFrom, so instances never share nested objects. WriteTo and
 * CalculateSize handle the fields in the same order and skip a zero id or null nested messages.
 * Reading loops over tags until the input ends, and keeps unknown ones in _unknownFields so they
 * are written back.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Friend_data : pb::IMessage<Friend_data> {
    private static readonly pb::MessageParser<Friend_data> _parser = new pb::MessageParser<Friend_data>(() => new Friend_data());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Friend_data> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Position of this message in the schema descriptor's message list, which must follow any
      // reordering of the schema.
      get { return global::GameProto.NetworkReflection.Descriptor.MessageTypes[4]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Friend_data() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Friend_data(Friend_data other) : this() {
      // The id is copied by value, and each nested message is cloned only when present, so edits
      // to the copy never reach the source.
      userId_ = other.userId_;
      player_ = other.player_ != null ? other.player_.Clone() : null;
      essential_ = other.essential_ != null ? other.essential_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Friend_data Clone() {
      return new Friend_data(this);
    }

    /// <summary>Field number for the "user_id" field.</summary>
    public const int UserIdFieldNumber = 1;
    /// <summary>
    /// Zero means "no id": it is not written, not hashed and not merged over an existing id.
    /// </summary>
    private uint userId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint UserId {
      get { return userId_; }
      set {
        userId_ = value;
      }
    }

    /// <summary>Field number for the "player" field.</summary>
    public const int PlayerFieldNumber = 2;
    /// <summary>
    /// Null means absent. A present but empty Player_data is still written, as tag 18 with a zero
    /// length.
    /// </summary>
    private global::GameProto.Player_data player_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Player_data Player {
      get { return player_; }
      set {
        player_ = value;
      }
    }

    /// <summary>Field number for the "essential" field.</summary>
    public const int EssentialFieldNumber = 3;
    /// <summary>
    /// Same nullable rule as Player, under field 3 (tag 26).
    /// </summary>
    private global::GameProto.Essential_data essential_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Essential_data Essential {
      get { return essential_; }
      set {
        essential_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Friend_data);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Friend_data other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares the id first, then both nested messages through object.Equals, which treats two
      // nulls as equal and a null against a non-null as unequal.
      if (UserId != other.UserId) return false;
      if (!object.Equals(Player, other.Player)) return false;
      if (!object.Equals(Essential, other.Essential)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Only set fields join the XOR, so the hash agrees with Equals when every field is at its
      // default.
      if (UserId != 0) hash ^= UserId.GetHashCode();
      if (player_ != null) hash ^= Player.GetHashCode();
      if (essential_ != null) hash ^= Essential.GetHashCode();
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
      if (UserId != 0) {
        // Tag 8 is field 1 as a varint (1 << 3 | 0).
        output.WriteRawTag(8);
        output.WriteUInt32(UserId);
      }
      if (player_ != null) {
        // Tag 18 is field 2, length-delimited. WriteMessage writes the nested size before the
        // nested bytes.
        output.WriteRawTag(18);
        output.WriteMessage(Player);
      }
      if (essential_ != null) {
        // Tag 26 is field 3, length-delimited (3 << 3 | 2).
        output.WriteRawTag(26);
        output.WriteMessage(Essential);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (UserId != 0) {
        // One tag byte plus the varint length of the id. For example, UserId 100000 takes 3 bytes,
        // so it adds 4.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(UserId);
      }
      if (player_ != null) {
        // ComputeMessageSize counts the nested length prefix along with the body, so only the tag
        // byte is added here.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Player);
      }
      if (essential_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Essential);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Friend_data other) {
      // A null source is a no-op. A zero id in the source leaves this id unchanged.
      if (other == null) {
        return;
      }
      if (other.UserId != 0) {
        UserId = other.UserId;
      }
      if (other.player_ != null) {
        // The target Player_data is created if missing, then merged into, so the source's nested
        // object is never shared.
        if (player_ == null) {
          Player = new global::GameProto.Player_data();
        }
        Player.MergeFrom(other.Player);
      }
      if (other.essential_ != null) {
        // Same create-then-merge step for Essential, keeping nested fields that the source does
        // not set.
        if (essential_ == null) {
          Essential = new global::GameProto.Essential_data();
        }
        Essential.MergeFrom(other.Essential);
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unrecognized tags are stored, not dropped, and reappear at the end of WriteTo
            // output.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            UserId = input.ReadUInt32();
            break;
          }
          case 18: {
            // A repeated tag 18 merges into the Player already read instead of replacing it.
            if (player_ == null) {
              Player = new global::GameProto.Player_data();
            }
            input.ReadMessage(Player);
            break;
          }
          case 26: {
            // A repeated tag 26 merges into the existing Essential in the same way.
            if (essential_ == null) {
              Essential = new global::GameProto.Essential_data();
            }
            input.ReadMessage(Essential);
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
