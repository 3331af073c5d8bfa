/*
 * Plain Exception subclass with the three standard constructors; its own type lets callers catch
 * this case separately.
 */
namespace Obvoto.Prompter.Datatypes.Exceptions;

internal class DeviceNotInitializedException : Exception
{
    public DeviceNotInitializedException() { }

    public DeviceNotInitializedException(string message) : base(message) { }

    public DeviceNotInitializedException(string message, Exception? innerException) : base(message, innerException) { }
}
