using System;
using System.Collections.Generic;

// The parts of the C++/CLI runtime that load and unload this module.
namespace CrtImplementationDetails
{
    /// <summary>
    /// Thrown when the module fails to load.
    /// </summary>
    internal class ModuleLoadException : Exception
    {
        internal ModuleLoadException(string message) : base(message)
        {
        }
        internal ModuleLoadException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
    /// <summary>
    /// Thrown when handling a load failure fails too: it keeps both exceptions.
    /// </summary>
    internal class ModuleLoadExceptionHandlerException : ModuleLoadException
    {
        internal readonly Exception NestedException;

        internal ModuleLoadExceptionHandlerException(string message, Exception innerException, Exception nestedException) : base(message, innerException)
        {
            NestedException = nestedException;
        }
    }
    /// <summary>
    /// Runs the module's teardown handlers, last added first, when the domain unloads or the
    /// process exits.
    /// </summary>
    internal class ModuleUninitializer
    {
        internal static readonly ModuleUninitializer _ModuleUninitializer = new ModuleUninitializer();
        private readonly List<EventHandler> handlers = new List<EventHandler>();

        private ModuleUninitializer()
        {
            AppDomain.CurrentDomain.DomainUnload += SingletonDomainUnload;
            AppDomain.CurrentDomain.ProcessExit += SingletonDomainUnload;
        }
        internal void AddHandler(EventHandler handler)
        {
            lock (handlers)
            {
                handlers.Add(handler);
            }
        }
        /// <summary>
        /// Each handler runs once: it is taken off the list before it runs.
        /// </summary>
        internal void SingletonDomainUnload(object source, EventArgs arguments)
        {
            while (true)
            {
                EventHandler handler;
                lock (handlers)
                {
                    if (handlers.Count == 0)
                    {
                        return;
                    }
                    handler = handlers[handlers.Count - 1];
                    handlers.RemoveAt(handlers.Count - 1);
                }
                handler(source, arguments);
            }
        }
    }
}
