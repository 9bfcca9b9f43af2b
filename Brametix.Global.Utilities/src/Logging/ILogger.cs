/*
 * Logging contract that takes a LogLevel and a message, with an optional exception.
 */
using System;

using Brametix.Global.Factories.Interfaces;

namespace Brametix.Global.Utilities.Logging
{
    public interface ILogger : IUnknown
    {
        void Write(LogLevel level, String message);

        void Write(LogLevel level, String message, Exception exception);
    }
}
