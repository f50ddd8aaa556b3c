using System;
using System.Runtime.ExceptionServices;
using System.Threading;

namespace Solneto.Workspace.BatchService.UserInteraction.Utilities
{
    /// <summary>
    ///     Runs a function on a new STA thread (the shell dialogs need one) and waits for it.
    /// </summary>
    public static class StaThreadWrapper
    {
        public static T Invoke<T>(Func<T> func)
        {
            var result = default(T);
            ExceptionDispatchInfo error = null;
            var thread = new Thread(() =>
            {
                try
                {
                    result = func();
                }
                catch (Exception ex)
                {
                    error = ExceptionDispatchInfo.Capture(ex);
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();

            error?.Throw();
            return result;
        }
    }
}
