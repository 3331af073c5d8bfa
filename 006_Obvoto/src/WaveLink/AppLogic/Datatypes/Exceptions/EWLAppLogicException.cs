/*
 * Base for the app-logic exceptions, offering a generic default message or a caller-supplied one.
 */
using System;

namespace Obvoto.WaveLink.AppLogic.Datatypes.Exceptions;

internal class EWLAppLogicException : Exception
{
    public EWLAppLogicException() : base("An application logic error occurred in WaveLink.")
    {
    }

    public EWLAppLogicException(string message) : base(message)
    {
    }
}
