/*
 * Run and Delay return Tasks backed by a TaskCompletionSource: each Run starts its own background
 * thread, and Delay uses a one-shot timer.
 */
using System;
using System.Threading.Tasks;
using System.Threading;
using System.Timers;

namespace Com
{
    static class TaskEx
    {
        public static Task Run(Action action)
        {
            var tcs = new TaskCompletionSource<object>();
            // Each call gets a new thread, not a thread-pool thread; IsBackground lets the process
            // exit while it still runs.
            new Thread(() =>
            {
                try
                {
                    action();
                    tcs.SetResult(null);
                }
                catch (Exception ex)
                {
                    // Exceptions fault the returned task instead of ending the thread unhandled.
                    tcs.SetException(ex);
                }
            })
            { IsBackground = true }.Start();
            return tcs.Task;
        }

        public static Task<TResult> Run<TResult>(Func<TResult> function)
        {
            var tcs = new TaskCompletionSource<TResult>();
            new Thread(() =>
            {
                try
                {
                    tcs.SetResult(function());
                }
                catch (Exception ex)
                {
                    tcs.SetException(ex);
                }
            })
            { IsBackground = true }.Start();
            return tcs.Task;
        }

        public static Task Delay(int milliseconds)
        {
            var tcs = new TaskCompletionSource<object>();

            // With AutoReset false, Elapsed fires once; the handler disposes the timer and
            // completes the task on a timer thread.
            var timer = new System.Timers.Timer(milliseconds) { AutoReset = false };
            timer.Elapsed += (a, b) =>
            {
                timer.Dispose();
                tcs.SetResult(null);
            };
            timer.Start();

            return tcs.Task;
        }
    }
}
