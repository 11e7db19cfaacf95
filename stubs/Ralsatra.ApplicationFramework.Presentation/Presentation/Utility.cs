// Stand-in for the framework's presentation utilities. The wait cursor block only reports when
// work starts and ends; the shell shows the cursor, so this type needs no WPF.
using System;
using System.Threading;

namespace Ralsatra.ApplicationFramework.Presentation.Utility
{
    /// <summary>
    /// Marks a stretch of work; nested blocks count as one.
    /// </summary>
    public sealed class WaitCursorBlock : IDisposable
    {
        private static int depth;
        private bool _disposed;

        public WaitCursorBlock()
        {
            if (Interlocked.Increment(ref depth) == 1)
            {
                BusyChanged?.Invoke(true);
            }
        }

        /// <summary>
        /// Raised with true when the outermost block starts and with false when it ends.
        /// </summary>
        public static event Action<bool> BusyChanged;

        public void Dispose()
        {
            if (!_disposed && Interlocked.Decrement(ref depth) == 0)
            {
                BusyChanged?.Invoke(false);
            }

            _disposed = true;
        }
    }
}
