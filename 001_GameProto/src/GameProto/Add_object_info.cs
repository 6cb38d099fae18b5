/*
 * Pairs a Coord with a Map_object_data, each an optional nested message, and moves the pair to and
 * from the protobuf wire format. A null field means the field is absent. WriteTo and CalculateSize
 * skip null fields under the same test, so the size computed first matches the bytes written. A
 * merge, whether from another instance or from a stream, combines into an existing nested message
 * instead of replacing it, and creates a new one only when the field is still null. Unknown tags
 * collected while reading are kept and written back out.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Add_object_info : pb::IMessage<Add_object_info> {
    private static readonly pb::MessageParser<Add_object_info> _parser = new pb::MessageParser<Add_object_info>(() => new Add_object_info());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Add_object_info> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Entry 58 of the Network descriptor's message list describes this type.
      get { return global::GameProto.NetworkReflection.Descriptor.MessageTypes[58]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Add_object_info() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Add_object_info(Add_object_info other) : this() {
      // Each nested message is copied through its own Clone, so the copy does not share its Coord
      // or Object instance with the source; a null field stays null.
      coord_ = other.coord_ != null ? other.coord_.Clone() : null;
      object_ = other.object_ != null ? other.object_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Add_object_info Clone() {
      return new Add_object_info(this);
    }

    /// <summary>Field number for the "coord" field.</summary>
    public const int CoordFieldNumber = 1;
    /// <summary>
    /// Stays null until it is set or read; the setter also accepts null, and a null field is left
    /// out of the output.
    /// </summary>
    private global::GameProto.Coord coord_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Coord Coord {
      get { return coord_; }
      set {
        coord_ = value;
      }
    }

    /// <summary>Field number for the "object" field.</summary>
    public const int ObjectFieldNumber = 2;
    private global::GameProto.Map_object_data object_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Map_object_data Object {
      get { return object_; }
      set {
        object_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Add_object_info);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Add_object_info other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals treats two nulls as equal and otherwise defers to the nested message's own
      // Equals.
      if (!object.Equals(Coord, other.Coord)) return false;
      if (!object.Equals(Object, other.Object)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // A null field adds nothing to the hash, matching WriteTo and CalculateSize, which skip it.
      if (coord_ != null) hash ^= Coord.GetHashCode();
      if (object_ != null) hash ^= Object.GetHashCode();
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
        // Tag 10 is field 1 with wire type 2 (length-delimited), because a nested message is
        // written as its length followed by its bytes.
        output.WriteRawTag(10);
        output.WriteMessage(Coord);
      }
      if (object_ != null) {
        // Tag 18 is field 2 with wire type 2: 2 << 3 | 2 = 18.
        output.WriteRawTag(18);
        output.WriteMessage(Object);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (coord_ != null) {
        // ComputeMessageSize covers the length prefix and the nested message's bytes; the added 1
        // is the tag byte.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Coord);
      }
      if (object_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Object);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Add_object_info other) {
      if (other == null) {
        return;
      }
      if (other.coord_ != null) {
        // Creates the target only when it is missing, so an existing Coord keeps any of its fields
        // that other.Coord leaves unset.
        if (coord_ == null) {
          Coord = new global::GameProto.Coord();
        }
        Coord.MergeFrom(other.Coord);
      }
      if (other.object_ != null) {
        if (object_ == null) {
          Object = new global::GameProto.Map_object_data();
        }
        Object.MergeFrom(other.Object);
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
            // Reusing an existing instance means that a field appearing twice in the input is
            // merged rather than replaced.
            if (coord_ == null) {
              Coord = new global::GameProto.Coord();
            }
            // ReadMessage reads the length prefix and limits reading to that many bytes while the
            // nested message parses itself.
            input.ReadMessage(Coord);
            break;
          }
          case 18: {
            if (object_ == null) {
              Object = new global::GameProto.Map_object_data();
            }
            input.ReadMessage(Object);
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
