/*
 * Carries a source class name and a message text as event arguments for debug messages.
 */
using System;

namespace Fenbevel
{
    public class DebugMessageParam : EventArgs
    {
        public string SourceClass { get; set; }
        public string Message { get; set; }

        public DebugMessageParam(string sourceClass, string msg)
        {
            SourceClass = sourceClass;
            Message = msg;
        }
    }
}
