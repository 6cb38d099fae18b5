/*
 * Names the mail-sending kinds as protobuf enum values, with Personal at 0 as the default; 0, 1, 4
 * and 8 are the numbers that go on the wire.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GameProto {

  public enum Write_mail_type {
    /// <summary>
    /// As value 0, Personal is what Write_mail_request treats as unset and leaves out of its
    /// output.
    /// </summary>
    [pbr::OriginalName("WRITE_MAIL_TYPE_PERSONAL")] Personal = 0,
    [pbr::OriginalName("WRITE_MAIL_TYPE_BACKSTAGE_PERSONAL")] BackstagePersonal = 1,
    [pbr::OriginalName("WRITE_MAIL_TYPE_BACKSTAGE_GROUP")] BackstageGroup = 4,
    [pbr::OriginalName("WRITE_MAIL_TYPE_BACKSTAGE_CONDITION")] BackstageCondition = 8,
  }

}

#endregion Designer generated code
