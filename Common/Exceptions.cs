/*
 * Extension on Exception that builds a stack trace with file details and reads its top frame.
 */
using System;
using System.Diagnostics;

namespace MPlayer.Common
{
    public static class Exceptions
    {
        public static void ExceptionInfo(this Exception ex)
        {
            StackTrace stackTrace = new StackTrace(ex, true);
            StackFrame stackFrame = stackTrace.GetFrame(0);
        }
    }
}
