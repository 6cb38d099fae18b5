/*
 * Names the shop kinds used by Shop_event and Shop_list_data. The OriginalName attributes keep the
 * schema spellings for reflection and JSON output.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public enum Shop_type {
    /// <summary>
    /// As the zero member, this is what an absent type field reads back as.
    /// </summary>
    [pbr::OriginalName("DEFAULT_SHOP")] DefaultShop = 0,
    [pbr::OriginalName("CHEST_SHOP")] ChestShop = 1,
    [pbr::OriginalName("EGGS_SHOP")] EggsShop = 2,
    [pbr::OriginalName("BUILDING_SHOP")] BuildingShop = 3,
    [pbr::OriginalName("TIMED_SHOP")] TimedShop = 4,
    [pbr::OriginalName("LEVEL_SHOP")] LevelShop = 5,
    [pbr::OriginalName("DIAMOND_SHOP")] DiamondShop = 6,
  }

}

#endregion Designer generated code
