/*
 * Names the kinds of terrain update as protobuf enum values. OriginalName keeps each constant's
 * schema name for reflection and JSON. Nil is 0, the value an unset field of this enum reads as.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public enum Update_terrain_type {
    [pbr::OriginalName("UPDATE_TERRAIN_TYPE_NIL")] Nil = 0,
    [pbr::OriginalName("UPDATE_TERRAIN_TYPE_STATE")] State = 1,
    [pbr::OriginalName("UPDATE_TERRAIN_TYPE_LEVEL")] Level = 2,
    [pbr::OriginalName("UPDATE_TERRAIN_TYPE_CURE_COUNT")] CureCount = 4,
  }

}

#endregion Designer generated code
