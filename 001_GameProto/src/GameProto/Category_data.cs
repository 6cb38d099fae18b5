/*
 * Describes a category as a protobuf message with an unsigned CateId, a string CateName and a list
 * of Level_data entries, readable from and writable to the wire format. WriteTo omits a zero
 * CateId and an empty CateName, and writes each list element under its own tag; CalculateSize has
 * to count the same bytes. Merging overwrites CateId and CateName only with non-default values and
 * appends list entries. Unknown wire fields are kept through a round trip.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public sealed partial class Category_data : pb::IMessage<Category_data> {
    private static readonly pb::MessageParser<Category_data> _parser = new pb::MessageParser<Category_data>(() => new Category_data());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Category_data> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // The descriptor is taken by its position in the network reflection descriptor's message
      // list.
      get { return global::GameProto.NetworkReflection.Descriptor.MessageTypes[127]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Category_data() {
      OnConstruction();
    }

    partial void OnConstruction();

    /// <summary>
    /// Strings are immutable, so sharing the reference is enough to copy the name. The list gets
    /// its own copy through RepeatedField.Clone.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Category_data(Category_data other) : this() {
      cateId_ = other.cateId_;
      cateName_ = other.cateName_;
      levelList_ = other.levelList_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Category_data Clone() {
      return new Category_data(this);
    }

    /// <summary>Field number for the "cate_id" field.</summary>
    public const int CateIdFieldNumber = 1;
    private uint cateId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint CateId {
      get { return cateId_; }
      set {
        cateId_ = value;
      }
    }

    /// <summary>Field number for the "cate_name" field.</summary>
    public const int CateNameFieldNumber = 2;
    /// <summary>
    /// The field starts as an empty string and the setter rejects null, so CateName is never null.
    /// That is why Length can be read without a null check everywhere below.
    /// </summary>
    private string cateName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string CateName {
      // ProtoPreconditions.CheckNotNull throws ArgumentNullException for a null value, so a null
      // can never reach the field.
      get { return cateName_; }
      set {
        cateName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "level_list" field.</summary>
    public const int LevelListFieldNumber = 3;
    /// <summary>
    /// Tag 26 is field 3, length-delimited, (3 &lt;&lt; 3) | 2.
    /// </summary>
    private static readonly pb::FieldCodec<global::GameProto.Level_data> _repeated_levelList_codec
        = pb::FieldCodec.ForMessage(26, global::GameProto.Level_data.Parser);
    private readonly pbc::RepeatedField<global::GameProto.Level_data> levelList_ = new pbc::RepeatedField<global::GameProto.Level_data>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::GameProto.Level_data> LevelList {
      get { return levelList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Category_data);
    }

    /// <summary>
    /// The names are compared with the string != operator, which is ordinal and case-sensitive. The
    /// level lists must match element by element in the same order.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Category_data other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (CateId != other.CateId) return false;
      if (CateName != other.CateName) return false;
      if(!levelList_.Equals(other.levelList_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (CateId != 0) hash ^= CateId.GetHashCode();
      if (CateName.Length != 0) hash ^= CateName.GetHashCode();
      hash ^= levelList_.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// CateName goes out under tag 18, (2 &lt;&lt; 3) | 2, as a length prefix followed by its UTF-8
    /// bytes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (CateId != 0) {
        output.WriteRawTag(8);
        output.WriteUInt32(CateId);
      }
      if (CateName.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(CateName);
      }
      levelList_.WriteTo(output, _repeated_levelList_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }


    /// <summary>
    /// ComputeStringSize includes the length prefix and counts UTF-8 bytes, not characters. A name
    /// of 4 ASCII letters costs 1 + 1 + 4 = 6 bytes, while non-ASCII characters take 2 to 4 bytes
    /// each.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (CateId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(CateId);
      }
      if (CateName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(CateName);
      }
      size += levelList_.CalculateSize(_repeated_levelList_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// An empty source name leaves the current name as it is, so a merge cannot clear CateName. The
    /// levels are appended to the existing list.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Category_data other) {
      if (other == null) {
        return;
      }
      if (other.CateId != 0) {
        CateId = other.CateId;
      }
      if (other.CateName.Length != 0) {
        CateName = other.CateName;
      }
      levelList_.Add(other.levelList_);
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
            CateId = input.ReadUInt32();
            break;
          }
          // ReadString decodes a length-delimited UTF-8 value. If field 2 appears more than once,
          // the last value wins.
          case 18: {
            CateName = input.ReadString();
            break;
          }
          case 26: {
            levelList_.AddEntriesFrom(input, _repeated_levelList_codec);
            break;
          }
        }
      }
    }


  }

}

#endregion Designer generated code
