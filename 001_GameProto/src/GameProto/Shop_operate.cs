/*
 * Lists the operation codes a Shop_event can carry, each tagged with its schema name for protobuf
 * reflection and JSON output.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public enum Shop_operate {
    /// <summary>
    /// Zero is the proto3 default, so a Shop_event with this operation leaves field 1 off the wire.
    /// </summary>
    [pbr::OriginalName("SHOP_DEFAULT")] ShopDefault = 0,
    [pbr::OriginalName("SHOP_UNLOCK")] ShopUnlock = 1,
    [pbr::OriginalName("SHOP_DISPLAY")] ShopDisplay = 2,
    [pbr::OriginalName("SHOP_BUY")] ShopBuy = 3,
    [pbr::OriginalName("SHOP_CREATE_LIMIT")] ShopCreateLimit = 4,
  }

}

#endregion Designer generated code
