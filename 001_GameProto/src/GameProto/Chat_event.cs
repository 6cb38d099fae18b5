/*
 * Describes a chat entry: a sender id, two optional nested messages (Player_data and
 * Essential_data), a text payload and a 64-bit time, with conversion to and from protobuf binary
 * form. The nested messages follow the same rules as Chapter_data's Info: null means absent, Clone
 * deep-copies them, and merging folds into existing instances. MsgBuf can never be null, because
 * it starts as an empty string and its setter rejects null. That lets every method test
 * MsgBuf.Length directly. Encoding, sizing, comparing and decoding all visit the fields in the
 * order 1 to 5.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Chat_event : pb::IMessage<Chat_event> {
    private static readonly pb::MessageParser<Chat_event> _parser = new pb::MessageParser<Chat_event>(() => new Chat_event());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Chat_event> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Found by position in the network schema descriptor's message list.
      get { return global::GameProto.NetworkReflection.Descriptor.MessageTypes[16]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Chat_event() {
      OnConstruction();
    }

    partial void OnConstruction();

    /// <summary>
    /// Player and Essential are cloned. MsgBuf is assigned directly, since .NET strings cannot be
    /// changed in place.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Chat_event(Chat_event other) : this() {
      userId_ = other.userId_;
      player_ = other.player_ != null ? other.player_.Clone() : null;
      essential_ = other.essential_ != null ? other.essential_.Clone() : null;
      msgBuf_ = other.msgBuf_;
      time_ = other.time_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Chat_event Clone() {
      return new Chat_event(this);
    }

    /// <summary>Field number for the "user_id" field.</summary>
    public const int UserIdFieldNumber = 1;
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
    private global::GameProto.Essential_data essential_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Essential_data Essential {
      get { return essential_; }
      set {
        essential_ = value;
      }
    }

    /// <summary>Field number for the "msg_buf" field.</summary>
    public const int MsgBufFieldNumber = 4;
    /// <summary>
    /// Starts as the empty string so the Length checks below never meet null.
    /// </summary>
    private string msgBuf_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string MsgBuf {
      get { return msgBuf_; }
      set {
        // Null is refused with an ArgumentNullException; assign the empty string to clear the
        // text.
        msgBuf_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "time" field.</summary>
    public const int TimeFieldNumber = 5;
    /// <summary>
    /// The only 64-bit field here, written with WriteUInt64 and compared against 0UL.
    /// </summary>
    private ulong time_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ulong Time {
      get { return time_; }
      set {
        time_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Chat_event);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Chat_event other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (UserId != other.UserId) return false;
      if (!object.Equals(Player, other.Player)) return false;
      if (!object.Equals(Essential, other.Essential)) return false;
      // The string == operator compares content ordinally, not by reference.
      if (MsgBuf != other.MsgBuf) return false;
      if (Time != other.Time) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (UserId != 0) hash ^= UserId.GetHashCode();
      if (player_ != null) hash ^= Player.GetHashCode();
      if (essential_ != null) hash ^= Essential.GetHashCode();
      // Empty text, like zero numbers and null messages, is left out of the hash, so an unset
      // field and an empty one give the same result.
      if (MsgBuf.Length != 0) hash ^= MsgBuf.GetHashCode();
      if (Time != 0UL) hash ^= Time.GetHashCode();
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
        output.WriteRawTag(8);
        output.WriteUInt32(UserId);
      }
      if (player_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(Player);
      }
      if (essential_ != null) {
        // Tags 18, 26 and 34 are fields 2, 3 and 4 with wire type 2 (length-delimited); tag 40 is
        // field 5 as a varint.
        output.WriteRawTag(26);
        output.WriteMessage(Essential);
      }
      if (MsgBuf.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(MsgBuf);
      }
      if (Time != 0UL) {
        output.WriteRawTag(40);
        output.WriteUInt64(Time);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (UserId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(UserId);
      }
      if (player_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Player);
      }
      if (essential_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Essential);
      }
      if (MsgBuf.Length != 0) {
        // ComputeStringSize counts the UTF-8 bytes plus their length prefix. For MsgBuf = "hi"
        // that is 1 + 2 = 3, and the tag adds 1 for a total of 4.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(MsgBuf);
      }
      if (Time != 0UL) {
        size += 1 + pb::CodedOutputStream.ComputeUInt64Size(Time);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Chat_event other) {
      if (other == null) {
        return;
      }
      if (other.UserId != 0) {
        UserId = other.UserId;
      }
      // Nested messages are merged into the existing instance, created on demand, instead of being
      // replaced. This Player therefore keeps any field the source leaves unset.
      if (other.player_ != null) {
        if (player_ == null) {
          Player = new global::GameProto.Player_data();
        }
        Player.MergeFrom(other.Player);
      }
      if (other.essential_ != null) {
        if (essential_ == null) {
          Essential = new global::GameProto.Essential_data();
        }
        Essential.MergeFrom(other.Essential);
      }
      // Empty text does not overwrite, so a merge cannot clear MsgBuf.
      if (other.MsgBuf.Length != 0) {
        MsgBuf = other.MsgBuf;
      }
      if (other.Time != 0UL) {
        Time = other.Time;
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
            UserId = input.ReadUInt32();
            break;
          }
          case 18: {
            // Reusing an existing Player means that a repeated field 2 on the wire merges both
            // parts.
            if (player_ == null) {
              Player = new global::GameProto.Player_data();
            }
            input.ReadMessage(Player);
            break;
          }
          case 26: {
            if (essential_ == null) {
              Essential = new global::GameProto.Essential_data();
            }
            input.ReadMessage(Essential);
            break;
          }
          case 34: {
            MsgBuf = input.ReadString();
            break;
          }
          case 40: {
            Time = input.ReadUInt64();
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
