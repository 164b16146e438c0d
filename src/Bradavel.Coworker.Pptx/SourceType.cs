/*
 * Defines the kinds of source as an enum, with each member tagged by its protobuf value name so
 * Google.Protobuf reflection can map names to numbers.
 */
#pragma warning disable 1591, 0612, 3021, 8981

namespace Bradavel.Coworker.Pptx {

  #region Enums

  public enum SourceType {
    /// <summary>
    /// Zero is the protobuf default, so an unset field reads as Unspecified.
    /// </summary>
    [global::Google.Protobuf.Reflection.OriginalName("SOURCE_TYPE_UNSPECIFIED")] Unspecified = 0,
    [global::Google.Protobuf.Reflection.OriginalName("SOURCE_TYPE_WEBPAGE")] Webpage = 1,
    [global::Google.Protobuf.Reflection.OriginalName("SOURCE_TYPE_IMAGE")] Image = 2,
    [global::Google.Protobuf.Reflection.OriginalName("SOURCE_TYPE_FILE")] File = 3,
  }

  #endregion

}

#pragma warning restore 1591, 0612, 3021, 8981
