/*
 * Wraps a single optional Coord message and handles its protobuf encoding. Unlike the scalar
 * messages, absence here is marked by null rather than zero: WriteTo, CalculateSize and both
 * MergeFrom paths test coord_ for null. Merging into an absent Coord first creates an empty one,
 * so the nested MergeFrom or ReadMessage has a target. The copy constructor calls Clone on the
 * nested Coord instead of copying the reference.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Test_coord_object_request : pb::IMessage<Test_coord_object_request> {
    private static readonly pb::MessageParser<Test_coord_object_request> _parser = new pb::MessageParser<Test_coord_object_request>(() => new Test_coord_object_request());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Test_coord_object_request> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Position 132 in NetworkReflection's message list.
      get { return global::GameProto.NetworkReflection.Descriptor.MessageTypes[132]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Test_coord_object_request() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Test_coord_object_request(Test_coord_object_request other) : this() {
      // Cloning keeps a null Coord null; otherwise the copy gets the result of Coord.Clone instead
      // of the source's reference.
      coord_ = other.coord_ != null ? other.coord_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Test_coord_object_request Clone() {
      return new Test_coord_object_request(this);
    }

    /// <summary>Field number for the "coord" field.</summary>
    public const int CoordFieldNumber = 1;
    /// <summary>
    /// Null means the field is absent; the setter stores whatever it is given, including null.
    /// </summary>
    private global::GameProto.Coord coord_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Coord Coord {
      get { return coord_; }
      set {
        coord_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Test_coord_object_request);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Test_coord_object_request other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals returns false when exactly one side is null and true when both are null, and
      // otherwise calls Coord's own Equals.
      if (!object.Equals(Coord, other.Coord)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (coord_ != null) hash ^= Coord.GetHashCode();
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
        // Tag 10 is field 1 with wire type 2 (1 << 3 | 2), which is length-delimited, because a
        // nested message is written as its length followed by its bytes.
        output.WriteRawTag(10);
        output.WriteMessage(Coord);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (coord_ != null) {
        // ComputeMessageSize counts the length prefix as well as the Coord bytes.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Coord);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Test_coord_object_request other) {
      if (other == null) {
        return;
      }
      if (other.coord_ != null) {
        // Creates an empty Coord before merging, so the source's fields are merged into an
        // existing object rather than replacing it.
        if (coord_ == null) {
          Coord = new global::GameProto.Coord();
        }
        Coord.MergeFrom(other.Coord);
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
            // A second occurrence of tag 10 merges into the Coord already read instead of starting
            // a new one.
            if (coord_ == null) {
              Coord = new global::GameProto.Coord();
            }
            input.ReadMessage(Coord);
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
