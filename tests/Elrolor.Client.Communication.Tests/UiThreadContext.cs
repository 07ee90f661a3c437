namespace Elrolor.Client.Communication.Tests
{
    using System;
    using System.Collections.Concurrent;
    using System.Threading;
    using Xunit;

    /// <summary>
    /// Runs what is posted to it on the test's own thread while the test pumps it, as the terminal's
    /// UI thread runs the completions that its web services post.
    /// </summary>
    internal sealed class UiThreadContext : SynchronizationContext, IDisposable
    {
        private readonly BlockingCollection<Action> posted = new BlockingCollection<Action>();

        private readonly SynchronizationContext previous = Current;

        public UiThreadContext()
        {
            SetSynchronizationContext(this);
        }

        public override void Post(SendOrPostCallback d, object state)
        {
            this.posted.Add(() => d(state));
        }

        /// <summary>
        /// Runs the posted callbacks until the condition holds (at most 10 s).
        /// </summary>
        public void PumpUntil(Func<bool> done)
        {
            var end = DateTime.UtcNow.AddSeconds(10);
            while (!done())
            {
                Action action;
                Assert.True(this.posted.TryTake(out action, (int)Math.Max(0, (end - DateTime.UtcNow).TotalMilliseconds)), "nothing posted within 10 s");
                action();
            }
        }

        public void Dispose()
        {
            SetSynchronizationContext(this.previous);
        }
    }
}
