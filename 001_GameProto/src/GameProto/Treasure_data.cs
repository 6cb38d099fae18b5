/*
 * Wraps two optional nested messages, the daily box and the level box, into one protobuf message
 * that can be copied, compared, hashed, sized, written and parsed. Either box may be null, and
 * every path checks for null before touching it, so an absent box is simply left out of the bytes.
 * WriteTo and CalculateSize walk the fields in the same order, so the size matches the bytes
 * written. The stream MergeFrom reverses WriteTo and keeps unrecognised fields in _unknownFields,
 * so they survive a round trip.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Treasure_data : pb::IMessage<Treasure_data> {
    /// <summary>
    /// Shared parser whose factory makes an empty instance for each parse; Parser hands it out for
    /// ParseFrom calls.
    /// </summary>
    private static readonly pb::MessageParser<Treasure_data> _parser = new pb::MessageParser<Treasure_data>(() => new Treasure_data());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Treasure_data> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Looks the descriptor up at position 42 in GameDataReflection's message list, so this index
      // must stay in step with the order of messages there.
      get { return global::GameProto.GameDataReflection.Descriptor.MessageTypes[42]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Treasure_data() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Treasure_data(Treasure_data other) : this() {
      // Deep-copies each present box with Clone so that later edits to the copy cannot reach the
      // original; a null box stays null.
      dailyBox_ = other.dailyBox_ != null ? other.dailyBox_.Clone() : null;
      levelBox_ = other.levelBox_ != null ? other.levelBox_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Treasure_data Clone() {
      return new Treasure_data(this);
    }

    /// <summary>Field number for the "daily_box" field.</summary>
    public const int DailyBoxFieldNumber = 1;
    private global::GameProto.Treasure_box_info dailyBox_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Treasure_box_info DailyBox {
      get { return dailyBox_; }
      set {
        dailyBox_ = value;
      }
    }

    /// <summary>Field number for the "level_box" field.</summary>
    public const int LevelBoxFieldNumber = 2;
    private global::GameProto.Level_treasure_box_info levelBox_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Level_treasure_box_info LevelBox {
      get { return levelBox_; }
      set {
        levelBox_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Treasure_data);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Treasure_data other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals treats two nulls as equal and a null against a set box as different;
      // otherwise it falls back to the box's own Equals.
      if (!object.Equals(DailyBox, other.DailyBox)) return false;
      if (!object.Equals(LevelBox, other.LevelBox)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Only set fields are XORed in, starting from 1, so an empty message hashes to 1, and equal
      // messages hash alike because Equals compares the same fields.
      if (dailyBox_ != null) hash ^= DailyBox.GetHashCode();
      if (levelBox_ != null) hash ^= LevelBox.GetHashCode();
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
      if (dailyBox_ != null) {
        // Tag 10 is field 1 with wire type 2, (1 << 3) | 2, marking a length-prefixed nested
        // message; tag 18 below is (2 << 3) | 2 for field 2.
        output.WriteRawTag(10);
        output.WriteMessage(DailyBox);
      }
      if (levelBox_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(LevelBox);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (dailyBox_ != null) {
        // The 1 counts the single tag byte, since field numbers up to 15 fit in one byte;
        // ComputeMessageSize adds the length prefix and the body.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(DailyBox);
      }
      if (levelBox_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(LevelBox);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Treasure_data other) {
      if (other == null) {
        return;
      }
      if (other.dailyBox_ != null) {
        // A missing box is created first so that the incoming one is merged into it field by field
        // instead of replacing the reference.
        if (dailyBox_ == null) {
          DailyBox = new global::GameProto.Treasure_box_info();
        }
        DailyBox.MergeFrom(other.DailyBox);
      }
      if (other.levelBox_ != null) {
        if (levelBox_ == null) {
          LevelBox = new global::GameProto.Level_treasure_box_info();
        }
        LevelBox.MergeFrom(other.LevelBox);
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or of the current length limit, which ends the
      // loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Any tag not matched below is kept rather than dropped, so WriteTo can emit it again.
            // This includes field 1 sent with a wire type other than 2.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            if (dailyBox_ == null) {
              DailyBox = new global::GameProto.Treasure_box_info();
            }
            // Reading into an existing box merges the bytes into it, so a box that appears twice
            // in the input ends up as the combination of both.
            input.ReadMessage(DailyBox);
            break;
          }
          case 18: {
            if (levelBox_ == null) {
              LevelBox = new global::GameProto.Level_treasure_box_info();
            }
            input.ReadMessage(LevelBox);
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
