/*
 * Groups a Coord, a Map_object_data entity, a flag, a Shop_item_data and a Monster_data, and
 * converts them to and from the protobuf wire format. Four of the five fields are nested messages
 * that are null when absent. Each is checked before writing, sizing or hashing, deep-cloned by the
 * copy constructor, and created only when needed while merging or parsing, so repeated occurrences
 * merge into one instance. The bool follows proto3 defaults: false is never written and cannot
 * overwrite true during MergeFrom(other). WriteTo and CalculateSize share the same field order and
 * conditions, so the size matches the bytes written.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Shop_act_data : pb::IMessage<Shop_act_data> {
    /// <summary>
    /// The parser factory gives each parse a new empty instance to fill.
    /// </summary>
    private static readonly pb::MessageParser<Shop_act_data> _parser = new pb::MessageParser<Shop_act_data>(() => new Shop_act_data());
    /// <summary>
    /// Unhandled tags land here during parsing and are written out last.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Shop_act_data> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::GameProto.NetworkReflection.Descriptor.MessageTypes[83]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Shop_act_data() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Shop_act_data(Shop_act_data other) : this() {
      // Each nested message is cloned only when present, so the copy never shares a nested
      // instance with other, and a null stays null.
      coord_ = other.coord_ != null ? other.coord_.Clone() : null;
      entity_ = other.entity_ != null ? other.entity_.Clone() : null;
      floatingFlag_ = other.floatingFlag_;
      itemData_ = other.itemData_ != null ? other.itemData_.Clone() : null;
      monster_ = other.monster_ != null ? other.monster_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Shop_act_data Clone() {
      return new Shop_act_data(this);
    }

    /// <summary>Field number for the "coord" field.</summary>
    public const int CoordFieldNumber = 1;
    /// <summary>
    /// Null means absent, for this field and the other message fields. Their setters take null to
    /// clear a field.
    /// </summary>
    private global::GameProto.Coord coord_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Coord Coord {
      get { return coord_; }
      set {
        coord_ = value;
      }
    }

    /// <summary>Field number for the "entity" field.</summary>
    public const int EntityFieldNumber = 2;
    private global::GameProto.Map_object_data entity_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Map_object_data Entity {
      get { return entity_; }
      set {
        entity_ = value;
      }
    }

    /// <summary>Field number for the "floating_flag" field.</summary>
    public const int FloatingFlagFieldNumber = 3;
    /// <summary>
    /// False is the default and is not written.
    /// </summary>
    private bool floatingFlag_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool FloatingFlag {
      get { return floatingFlag_; }
      set {
        floatingFlag_ = value;
      }
    }

    /// <summary>Field number for the "item_data" field.</summary>
    public const int ItemDataFieldNumber = 4;
    private global::GameProto.Shop_item_data itemData_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Shop_item_data ItemData {
      get { return itemData_; }
      set {
        itemData_ = value;
      }
    }

    /// <summary>Field number for the "monster" field.</summary>
    public const int MonsterFieldNumber = 5;
    private global::GameProto.Monster_data monster_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Monster_data Monster {
      get { return monster_; }
      set {
        monster_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Shop_act_data);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Shop_act_data other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals treats two nulls as equal and a null against a set value as different, and
      // otherwise defers to the nested type's Equals.
      if (!object.Equals(Coord, other.Coord)) return false;
      if (!object.Equals(Entity, other.Entity)) return false;
      if (FloatingFlag != other.FloatingFlag) return false;
      if (!object.Equals(ItemData, other.ItemData)) return false;
      if (!object.Equals(Monster, other.Monster)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Only present or true fields contribute to the hash, matching what WriteTo emits.
      if (coord_ != null) hash ^= Coord.GetHashCode();
      if (entity_ != null) hash ^= Entity.GetHashCode();
      if (FloatingFlag != false) hash ^= FloatingFlag.GetHashCode();
      if (itemData_ != null) hash ^= ItemData.GetHashCode();
      if (monster_ != null) hash ^= Monster.GetHashCode();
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
      if (coord_ != null) {
        // Tag 10 = (1 << 3) | 2, a length-delimited nested message. The other message tags, 18, 34
        // and 42, are fields 2, 4 and 5, built the same way.
        output.WriteRawTag(10);
        output.WriteMessage(Coord);
      }
      if (entity_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(Entity);
      }
      if (FloatingFlag != false) {
        // Tag 24 = (3 << 3) | 0: field 3 as a varint.
        output.WriteRawTag(24);
        output.WriteBool(FloatingFlag);
      }
      if (itemData_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(ItemData);
      }
      if (monster_ != null) {
        output.WriteRawTag(42);
        output.WriteMessage(Monster);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (coord_ != null) {
        // ComputeMessageSize already includes the length prefix, so only the tag byte is added.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Coord);
      }
      if (entity_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Entity);
      }
      if (FloatingFlag != false) {
        // One tag byte plus one byte for the bool, since true encodes as the single varint 1.
        size += 1 + 1;
      }
      if (itemData_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ItemData);
      }
      if (monster_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Monster);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Shop_act_data other) {
      if (other == null) {
        return;
      }
      if (other.coord_ != null) {
        // If this instance has no Coord yet, a new one is made and other's Coord is merged into
        // it, so this instance never holds other's own object. An existing Coord is updated field
        // by field instead of being replaced.
        if (coord_ == null) {
          Coord = new global::GameProto.Coord();
        }
        Coord.MergeFrom(other.Coord);
      }
      if (other.entity_ != null) {
        if (entity_ == null) {
          Entity = new global::GameProto.Map_object_data();
        }
        Entity.MergeFrom(other.Entity);
      }
      if (other.FloatingFlag != false) {
        // This can only set true; a false in other leaves the current value.
        FloatingFlag = other.FloatingFlag;
      }
      if (other.itemData_ != null) {
        if (itemData_ == null) {
          ItemData = new global::GameProto.Shop_item_data();
        }
        ItemData.MergeFrom(other.ItemData);
      }
      if (other.monster_ != null) {
        if (monster_ == null) {
          Monster = new global::GameProto.Monster_data();
        }
        Monster.MergeFrom(other.Monster);
      }
      // Unknown fields from both sides are combined.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // The loop ends when ReadTag returns 0 at the end of input.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags are kept rather than dropped, including a known field number sent with
            // a different wire type.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            // Creating Coord only when it is missing means a second tag 10 in the same input
            // merges into the Coord already read instead of discarding it.
            if (coord_ == null) {
              Coord = new global::GameProto.Coord();
            }
            input.ReadMessage(Coord);
            break;
          }
          case 18: {
            if (entity_ == null) {
              Entity = new global::GameProto.Map_object_data();
            }
            input.ReadMessage(Entity);
            break;
          }
          case 24: {
            // The last tag 24 read wins.
            FloatingFlag = input.ReadBool();
            break;
          }
          case 34: {
            if (itemData_ == null) {
              ItemData = new global::GameProto.Shop_item_data();
            }
            input.ReadMessage(ItemData);
            break;
          }
          case 42: {
            // Monster uses the same create-when-missing rule, so repeated tag 42 entries merge
            // together.
            if (monster_ == null) {
              Monster = new global::GameProto.Monster_data();
            }
            input.ReadMessage(Monster);
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
