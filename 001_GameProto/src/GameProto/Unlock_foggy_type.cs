/*
 * Enumerates the unlock kinds Nil, Normal and Noble for protobuf messages; Nil, being zero, is the
 * default and is never written as a field value.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public enum Unlock_foggy_type {
    [pbr::OriginalName("UNLOCK_FOGGY_TYPE_NIL")] Nil = 0,
    [pbr::OriginalName("UNLOCK_FOGGY_TYPE_NORMAL")] Normal = 1,
    [pbr::OriginalName("UNLOCK_FOGGY_TYPE_NOBLE")] Noble = 2,
  }

}

#endregion Designer generated code
