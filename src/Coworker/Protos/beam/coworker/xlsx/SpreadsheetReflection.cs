#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

namespace Bradavel.Coworker.Xlsx {

  /// <summary>Holder for reflection information generated from beam/coworker/xlsx/Spreadsheet.proto</summary>
  public static partial class SpreadsheetReflection {
    #region Descriptor

    private static pbr::FileDescriptor descriptor;

    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }

    #endregion
  }
}

#endregion Designer generated code
