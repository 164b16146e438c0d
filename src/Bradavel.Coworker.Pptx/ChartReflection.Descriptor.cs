/*
 * Exposes the protobuf file descriptor for chart.proto through a read-only static property that
 * returns a private static field.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Bradavel.Coworker.Pptx {

  /// <summary>
  /// Holder for reflection information generated from chart.proto
  /// </summary>
  public static partial class ChartReflection {

    #region Descriptor
    /// <summary>File descriptor for chart.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Returns the field as it stands, so every caller shares one instance, and gets null while
      // it is unassigned.
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;
    #endregion

  }
}

#endregion Designer generated code
