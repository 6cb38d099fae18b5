/*
 * Lists the states a treasure box can be in as protobuf enum values; Nil is zero, so a field
 * holding Nil is the default and is left off the wire.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public enum Treasure_box_status {
    [pbr::OriginalName("TREASURE_BOX_STATUS_NIL")] Nil = 0,
    [pbr::OriginalName("TREASURE_BOX_STATUS_LOCK")] Lock = 1,
    [pbr::OriginalName("TREASURE_BOX_STATUS_WAIT")] Wait = 2,
    [pbr::OriginalName("TREASURE_BOX_STATUS_FINISH")] Finish = 3,
  }

}

#endregion Designer generated code
