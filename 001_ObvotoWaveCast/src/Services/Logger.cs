/*
 * Forwards log messages to the native WaveCast logger with the caller's class and method attached.
 * The compiler fills the caller attributes at each call site; the class name is taken from the
 * source file's name. For example, a call from a constructor in Configuration.cs logs class
 * "Configuration" and method "Configuration.Configuration". The class name is correct only when a
 * file is named after the class inside it.
 */
using System.IO;
using System.Runtime.CompilerServices;

namespace Obvoto.WaveCast.Services
{
    public static class Logger
    {
        public static void LogDebug(string message, [CallerMemberName] string memberName = "",
            [CallerFilePath] string filePath = "")
        {
            string methodName = GetMethodName(memberName, filePath);
            string className = GetClassName(filePath);
            WaveCastAPI.LogDebugWithCaller(message, methodName, className);
        }

        public static void LogInfo(string message, [CallerMemberName] string memberName = "",
            [CallerFilePath] string filePath = "")
        {
            string methodName = GetMethodName(memberName, filePath);
            string className = GetClassName(filePath);
            WaveCastAPI.LogInfoWithCaller(message, methodName, className);
        }

        public static void LogWarning(string message, [CallerMemberName] string memberName = "",
            [CallerFilePath] string filePath = "")
        {
            string methodName = GetMethodName(memberName, filePath);
            string className = GetClassName(filePath);
            WaveCastAPI.LogWarningWithCaller(message, methodName, className);
        }

        public static void LogError(string message, [CallerMemberName] string memberName = "",
            [CallerFilePath] string filePath = "")
        {
            string methodName = GetMethodName(memberName, filePath);
            string className = GetClassName(filePath);
            WaveCastAPI.LogErrorWithCaller(message, methodName, className);
        }

        /// <summary>
        /// Removes the directory and extension, so "C:\src\Logger.cs" becomes "Logger".
        /// </summary>
        private static string GetClassName(string filePath)
        {
            return Path.GetFileNameWithoutExtension(filePath);
        }

        /// <summary>
        /// Always prefixes the class, giving "Class.Member"; a constructor's ".ctor" is replaced by
        /// the class name.
        /// </summary>
        private static string GetMethodName(string memberName, string filePath)
        {
            var className = GetClassName(filePath);

            // For constructors, memberName is ".ctor", so we use className instead
            var methodName = memberName == ".ctor" ? className : memberName;

            return $"{className}.{methodName}";
        }
    }
}
