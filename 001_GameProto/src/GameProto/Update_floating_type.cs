/*
 * Defines the kinds of floating update as protobuf enum values. Add is zero, so it is the default,
 * and a message whose type is Add carries no type field.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public enum Update_floating_type {
    [pbr::OriginalName("UPDATE_FLOATING_TYPE_ADD")] Add = 0,
    [pbr::OriginalName("UPDATE_FLOATING_TYPE_DELETE")] Delete = 1,
    [pbr::OriginalName("UPDATE_FLOATING_TYPE_UPDATE")] Update = 2,
  }

}

#endregion Designer generated code
