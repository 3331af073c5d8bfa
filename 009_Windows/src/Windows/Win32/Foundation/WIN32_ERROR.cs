namespace Windows.Win32.Foundation;

/// <summary>Win32 error codes (only those this code names).</summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public enum WIN32_ERROR : uint
{
    /// <summary>
    /// NO_ERROR and ERROR_SUCCESS share 0, so a switch may name only one and ToString can print
    /// either.
    /// </summary>
    NO_ERROR = 0U,
    ERROR_SUCCESS = 0U,
    ERROR_FILE_NOT_FOUND = 2U,
    ERROR_PATH_NOT_FOUND = 3U,
    ERROR_ACCESS_DENIED = 5U,
    ERROR_INVALID_DATA = 13U,
    ERROR_SHARING_VIOLATION = 32U,
    ERROR_INVALID_PARAMETER = 87U,
    ERROR_DISK_FULL = 112U,
    ERROR_INSUFFICIENT_BUFFER = 122U,
    ERROR_MORE_DATA = 234U,
    ERROR_NOT_FOUND = 1168U,
    ERROR_DEVICE_NOT_CONNECTED = 1167U,
    ERROR_DEVICE_REMOVED = 1617U,
    RPC_S_INVALID_BOUND = 1734U,
    APPMODEL_ERROR_NO_PACKAGE = 15700U,
}
