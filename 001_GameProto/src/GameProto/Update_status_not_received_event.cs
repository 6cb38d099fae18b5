/*
 * Wraps an optional Mail_identity and converts it to and from the protobuf wire format. A null
 * Identity means the field is absent: it is not written, not sized and not hashed, and Equals
 * treats two nulls as equal. Parsing through Parser or MergeFrom(CodedInputStream) reads tag 10
 * into Identity and keeps any other field in _unknownFields for rewriting. Both merge paths create
 * an empty Mail_identity only when none exists and then merge into it, so repeated data combines
 * with an existing identity rather than replacing it.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Update_status_not_received_event : pb::IMessage<Update_status_not_received_event> {
    /// <summary>
    /// Shared parser; its factory creates a new empty instance per parse.
    /// </summary>
    private static readonly pb::MessageParser<Update_status_not_received_event> _parser = new pb::MessageParser<Update_status_not_received_event>(() => new Update_status_not_received_event());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Update_status_not_received_event> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Bound by position in the descriptor's message list, so it depends on the schema's
      // declaration order.
      get { return global::GameProto.NetworkReflection.Descriptor.MessageTypes[103]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Update_status_not_received_event() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Update_status_not_received_event(Update_status_not_received_event other) : this() {
      // A null identity stays null; otherwise the copy holds its own Clone instead of sharing the
      // original's instance.
      identity_ = other.identity_ != null ? other.identity_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Update_status_not_received_event Clone() {
      return new Update_status_not_received_event(this);
    }

    /// <summary>Field number for the "identity" field.</summary>
    public const int IdentityFieldNumber = 1;
    /// <summary>
    /// Null means absent. Assigning through the setter stores the given instance itself, so later
    /// changes to that object show up here.
    /// </summary>
    private global::GameProto.Mail_identity identity_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GameProto.Mail_identity Identity {
      get { return identity_; }
      set {
        identity_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Update_status_not_received_event);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Update_status_not_received_event other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals handles null on either side, then defers to Mail_identity's own equality.
      if (!object.Equals(Identity, other.Identity)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (identity_ != null) hash ^= Identity.GetHashCode();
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
      // Tag 10 is field 1 with wire type 2 (1 << 3 | 2). WriteMessage emits the nested message's
      // length before its bytes.
      if (identity_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(Identity);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (identity_ != null) {
        // One tag byte plus ComputeMessageSize, which counts the nested message's length prefix as
        // well as its body.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Identity);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Update_status_not_received_event other) {
      if (other == null) {
        return;
      }
      // When the other message has an identity, this one gets an empty Mail_identity first if
      // needed, then merges field by field. The result is a combination of both, not a
      // replacement.
      if (other.identity_ != null) {
        if (identity_ == null) {
          Identity = new global::GameProto.Mail_identity();
        }
        Identity.MergeFrom(other.Identity);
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
            // ReadMessage merges into the existing instance, so a second tag-10 record adds to the
            // identity already read instead of discarding it.
            if (identity_ == null) {
              Identity = new global::GameProto.Mail_identity();
            }
            input.ReadMessage(Identity);
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
