/*
 * Starts the native Sentry crash reporter inside a .NET process through LibraryImport bindings to
 * native-sentry.dll, kernel32 and msvcrt. InitializeForDotNet checks the configuration and tries
 * to remove the runtime's own WER exception module registration. It then makes sure the cache
 * directory and sentry_wer_module.dll are present and passes everything to InitializeNative.
 * InitializeNative creates an options handle, fills it and calls sentry_init. Shutdown calls
 * sentry_close, and SentryLogBridge is a native-callable printf-style logger that formats messages
 * and hands them to Log.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using System.Runtime.Versioning;

namespace Obvoto.SentryNative;

/// <summary>
/// Streamlined native Sentry integration using C# LibraryImports.
/// 
/// NOTE: sentry_options_new() returns NULL on failure (matches native-sentry C API behavior).
/// </summary>
[SupportedOSPlatform("windows")]
public static partial class SentryNativeRuntime
{
    /// <summary>
    /// Every Sentry import binds to this file name, so the DLL has to be found by the normal native
    /// library search when the first import is called.
    /// </summary>
    private const string SentryLibrary = "native-sentry.dll";

    #region Native P/Invoke Methods

    /// <summary>
    /// Every native-sentry import is bound as Cdecl to match the C API. This one returns the
    /// options pointer as nint, and InitializeNative treats zero as failure.
    /// </summary>
    [LibraryImport(SentryLibrary)]
    [UnmanagedCallConv(CallConvs = [typeof(System.Runtime.CompilerServices.CallConvCdecl)])]
    private static partial nint sentry_options_new();

    /// <summary>
    /// The functions ending in "w" take wide-character paths, so UTF-16 marshalling keeps non-ASCII
    /// characters in paths intact.
    /// </summary>
    [LibraryImport(SentryLibrary, StringMarshalling = StringMarshalling.Utf16)]
    [UnmanagedCallConv(CallConvs = [typeof(System.Runtime.CompilerServices.CallConvCdecl)])]
    private static partial void sentry_options_set_database_pathw(nint opts, string path);

    [LibraryImport(SentryLibrary, StringMarshalling = StringMarshalling.Utf16)]
    [UnmanagedCallConv(CallConvs = [typeof(System.Runtime.CompilerServices.CallConvCdecl)])]
    private static partial void sentry_options_set_handler_pathw(nint opts, string path);

    /// <summary>
    /// DSN, release and environment go across as UTF-8 strings rather than wide strings.
    /// </summary>
    [LibraryImport(SentryLibrary, StringMarshalling = StringMarshalling.Utf8)]
    [UnmanagedCallConv(CallConvs = [typeof(System.Runtime.CompilerServices.CallConvCdecl)])]
    private static partial void sentry_options_set_dsn(nint opts, string dsn);

    [LibraryImport(SentryLibrary, StringMarshalling = StringMarshalling.Utf8)]
    [UnmanagedCallConv(CallConvs = [typeof(System.Runtime.CompilerServices.CallConvCdecl)])]
    private static partial void sentry_options_set_release(nint opts, string release);

    [LibraryImport(SentryLibrary, StringMarshalling = StringMarshalling.Utf8)]
    [UnmanagedCallConv(CallConvs = [typeof(System.Runtime.CompilerServices.CallConvCdecl)])]
    private static partial void sentry_options_set_environment(nint opts, string environment);

    /// <summary>
    /// The C int serves as a boolean flag, and InitializeNative passes only 1 or 0.
    /// </summary>
    [LibraryImport(SentryLibrary)]
    [UnmanagedCallConv(CallConvs = [typeof(System.Runtime.CompilerServices.CallConvCdecl)])]
    private static partial void sentry_options_set_debug(nint opts, int debug);

    [LibraryImport(SentryLibrary)]
    [UnmanagedCallConv(CallConvs = [typeof(System.Runtime.CompilerServices.CallConvCdecl)])]
    private static partial void sentry_options_set_auto_session_tracking(nint opts, int enabled);

    /// <summary>
    /// A return of 0 means success, and InitializeNative treats any other value as failure.
    /// </summary>
    [LibraryImport(SentryLibrary)]
    [UnmanagedCallConv(CallConvs = [typeof(System.Runtime.CompilerServices.CallConvCdecl)])]
    private static partial int sentry_init(nint options);

    [LibraryImport(SentryLibrary)]
    [UnmanagedCallConv(CallConvs = [typeof(System.Runtime.CompilerServices.CallConvCdecl)])]
    private static partial int sentry_close();

    /// <summary>
    /// Nullable parameters let unused user fields be passed as null. The result is returned by
    /// value as the opaque sentry_value_t.
    /// </summary>
    [LibraryImport(SentryLibrary, StringMarshalling = StringMarshalling.Utf8)]
    [UnmanagedCallConv(CallConvs = [typeof(System.Runtime.CompilerServices.CallConvCdecl)])]
    private static partial sentry_value_t sentry_value_new_user(string? id, string? username, string? email, string? ipAddress);

    [LibraryImport(SentryLibrary)]
    [UnmanagedCallConv(CallConvs = [typeof(System.Runtime.CompilerServices.CallConvCdecl)])]
    private static partial void sentry_set_user(sentry_value_t user);

    /// <summary>
    /// Returns zero when coreclr.dll is not loaded in the process, and TryUnregisterDotNetWerModule
    /// checks for that.
    /// </summary>
    [LibraryImport("kernel32", SetLastError = true, StringMarshalling = StringMarshalling.Utf16)]
    private static partial nint GetModuleHandleW(string moduleName);

    [LibraryImport("kernel32", StringMarshalling = StringMarshalling.Utf16)]
    private static partial int WerUnregisterRuntimeExceptionModule(string callbackDllPath, nint context);

    /// <summary>
    /// The function pointer signature (level, format, argument list, user data) is the same one
    /// that SentryLogBridge implements.
    /// </summary>
    [LibraryImport(SentryLibrary)]
    [UnmanagedCallConv(CallConvs = [typeof(System.Runtime.CompilerServices.CallConvCdecl)])]
    private static unsafe partial void sentry_options_set_logger(nint opts, delegate* unmanaged[Cdecl]<int, byte*, void*, nint, void> func, nint userData);

    /// <summary>
    /// Returns the formatted length without the terminator, which SentryLogBridge uses to size its
    /// buffer.
    /// </summary>
    [LibraryImport("msvcrt")]
    [UnmanagedCallConv(CallConvs = [typeof(System.Runtime.CompilerServices.CallConvCdecl)])]
    private static unsafe partial int _vscprintf(byte* format, void* argptr);

    /// <summary>
    /// Writes at most count characters plus a terminator into a buffer of sizeOfBuffer bytes.
    /// </summary>
    [LibraryImport("msvcrt")]
    [UnmanagedCallConv(CallConvs = [typeof(System.Runtime.CompilerServices.CallConvCdecl)])]
    private static unsafe partial int _vsnprintf_s(byte* buffer, nuint sizeOfBuffer, nuint count, byte* format, void* argptr);

    #endregion

    #region Types

    /// <summary>
    /// The values are the native level integers, starting at -1 for Debug, so SentryLogBridge can
    /// cast the callback's int straight to this enum.
    /// </summary>
    private enum SentryLevel
    {
        Debug = -1,
        Info = 0,
        Warning = 1,
        Error = 2,
        Fatal = 3,
    }

    /// <summary>
    /// Holds 64 bits so it can be passed by value to and from the native calls in place of
    /// sentry_value_t.
    /// </summary>
    private readonly struct sentry_value_t { readonly ulong _bits; }

    #endregion

    #region Helpers

    /// <summary>
    /// Both Log overloads discard their message, so the reason for a failed initialization is not
    /// reported anywhere, and callers only see the returned bool.
    /// </summary>
    private static void Log(string message)
    {
        // Logging disabled.
    }

    private static void Log(SentryLevel level, string message)
    {
        // Logging disabled.
    }

    #endregion

    #region Public API

    /// <summary>
    /// Initialize Sentry for a managed .NET process.
    /// </summary>
    /// <param name="config">Configuration.</param>
    public static bool InitializeForDotNet(SentryNativeConfiguration config)
    {
        // A null configuration throws before any native call or file-system change is made.
        ArgumentNullException.ThrowIfNull(config);

        // This runs before any validation, so it takes effect even when initialization later
        // returns false.
        TryUnregisterDotNetWerModule();

        // The WER handler DLL is looked for in the executable's own directory.
        var installDir = Path.GetDirectoryName(config.CurrentExePath)!;
        var appName = Path.GetFileNameWithoutExtension(config.CurrentExePath);
        var release = string.IsNullOrWhiteSpace(config.AppVersion)
            ? null
            : $"{appName}@{config.AppVersion}";
        var cacheDir = config.CacheDirectory;

        // The cache directory becomes Sentry's database path, so a missing value stops
        // initialization.
        if (string.IsNullOrWhiteSpace(cacheDir))
        {
            Log("CacheDirectory is required.");
            return false;
        }

        try
        {
            // CreateDirectory also succeeds when the directory already exists. Any failure, such
            // as access denied, makes the method return false.
            Directory.CreateDirectory(cacheDir);
        }
        catch (Exception ex)
        {
            Log($"Cannot create cache directory '{cacheDir}': {ex.Message}");
            return false;
        }

        // Initialization stops if the WER handler module is absent, instead of continuing without
        // it.
        var handlerPath = Path.Combine(installDir, "sentry_wer_module.dll");
        if (!File.Exists(handlerPath))
        {
            Log($"Missing sentry_wer_module.dll at {handlerPath}");
            return false;
        }

        return InitializeNative(
            config.Dsn,
            cacheDir,
            handlerPath,
            release,
            config.UniqueMachineId,
            config.IsDebug);
    }

    /// <summary>
    /// The return code of sentry_close is ignored. Exceptions, for example when the DLL cannot be
    /// loaded, are caught so that shutdown never throws.
    /// </summary>
    public static void Shutdown()
    {
        try { _ = sentry_close(); }
        catch (Exception ex) { Log($"Error during shutdown: {ex.Message}"); }
    }

    #endregion

    #region Native Initialization

    private static bool InitializeNative(
        string dsn,
        string databasePath,
        string handlerPath,
        string? release,
        string? uniqueMachineId,
        bool debug)
    {
        nint opts;

        try
        {
            // The catch covers load failures such as a missing DLL or entry point, which are
            // thrown on the first native call.
            opts = sentry_options_new();
        }
        catch (Exception ex)
        {
            Log($"sentry_options_new failed: {ex.Message}");
            return false;
        }

        if (opts == IntPtr.Zero)
        {
            Log("sentry_options_new returned null.");
            return false;
        }

        try
        {
            // Every option setter has to run on opts before sentry_init is called with it.
            sentry_options_set_dsn(opts, dsn);
            sentry_options_set_database_pathw(opts, databasePath);
            sentry_options_set_handler_pathw(opts, handlerPath);

            if (!String.IsNullOrWhiteSpace(release))
            {
                sentry_options_set_release(opts, release);
            }

            // Debug mode turns on native debug output and sets the environment to "development".
            // Otherwise no environment is set.
            if (debug)
            {
                sentry_options_set_debug(opts, 1);
                sentry_options_set_environment(opts, "development");
            }
            else
            {
                sentry_options_set_debug(opts, 0);
            }

            // Automatic session tracking is always switched off.
            sentry_options_set_auto_session_tracking(opts, 0);

            var res = sentry_init(opts);
            // When sentry_init fails, the method returns before the user ID is set.
            if (res != 0)
            {
                Log($"sentry_init failed with code {res}.");
                return false;
            }

            // The user is set only after sentry_init has succeeded, and only when a machine ID was
            // supplied.
            if (!String.IsNullOrWhiteSpace(uniqueMachineId))
            {
                SetUserId(uniqueMachineId);
            }

            return true;
        }
        catch (Exception ex)
        {
            Log($"Initialization error: {ex.Message}");
            return false;
        }
    }

    private static void SetUserId(string uniqueMachineId)
    {
        // Only the id field is filled in. Username, email and IP address are passed as null.
        var value = sentry_value_new_user(id: uniqueMachineId, username: null, email: null, ipAddress: null);
        sentry_set_user(value);
    }

    #endregion

    #region Resource-Exhaustion Diagnostics

    /// <summary>
    /// Formats the message in two passes: first it measures, then it writes. For example, a size of
    /// 12 gives a 13-byte buffer and a count of 12. Every exception is swallowed, because an
    /// UnmanagedCallersOnly method must not let one propagate to its native caller.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = [typeof(System.Runtime.CompilerServices.CallConvCdecl)])]
    private static unsafe void SentryLogBridge(int level, byte* fmt, void* args, nint userData)
    {
        try
        {
            int size = _vscprintf(fmt, args);
            // A negative length signals a formatting error, and the message is dropped.
            if (size < 0) return;

            string msg;
            byte[] buffer = new byte[(nuint)size + 1];
            fixed (byte* bufferPtr = buffer)
            {
                if (_vsnprintf_s(bufferPtr, (nuint)buffer.Length, (nuint)size, fmt, args) < 0) return;
                msg = Marshal.PtrToStringUTF8((nint)bufferPtr) ?? string.Empty;
            }

            // A level outside -1 to 3, such as 7, falls back to Info.
            var sentryLevel = (SentryLevel)level switch
            {
                SentryLevel.Debug => SentryLevel.Debug,
                SentryLevel.Info => SentryLevel.Info,
                SentryLevel.Warning => SentryLevel.Warning,
                SentryLevel.Error => SentryLevel.Error,
                SentryLevel.Fatal => SentryLevel.Fatal,
                _ => SentryLevel.Info,
            };
            Log(sentryLevel, msg);
        }
        catch
        {
            // No-op
        }
    }

    #endregion

    #region Native Runtime Compatibility

    private static void TryUnregisterDotNetWerModule()
    {
        try
        {
            // The runtime's mscordaccore.dll path and the coreclr.dll module handle are passed as
            // the callback and context pair to unregister. Any failure is ignored, so startup
            // continues either way.
            var callbackDllPath = Path.Combine(RuntimeEnvironment.GetRuntimeDirectory(), "mscordaccore.dll");
            var coreClrModule = GetModuleHandleW("coreclr.dll");

            if (coreClrModule != IntPtr.Zero)
            {
                _ = WerUnregisterRuntimeExceptionModule(callbackDllPath, coreClrModule);
            }
        }
        catch
        {
            // Best-effort compatibility workaround.
        }
    }

    #endregion
}
