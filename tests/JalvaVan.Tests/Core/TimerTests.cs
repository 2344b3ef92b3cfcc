/*
 * Checks the Timer's one-shot constructor (callback, state, due time), its periodic one with a
 * period added, and Stop; runs are counted with Interlocked.
 */
using System.Threading;
using Xunit;
using Timer = MvvmCrossLib.Timer.Timer;

namespace JalvaVan.Tests.Core
{
    public class TimerTests
    {
        [Fact]
        public void OneShotRunsOnceWithItsParameter()
        {
            var runs = 0;
            object seen = null;
            var param = new object();
            using var timer = new Timer(p => { seen = p; Interlocked.Increment(ref runs); }, param, 20);

            timer.Start();

            Assert.True(SpinWait.SpinUntil(() => runs > 0, 5000));
            // After the first run, 200 ms more would show a second run if the one-shot repeated.
            Thread.Sleep(200);
            Assert.Equal(1, runs);
            Assert.Same(param, seen);
        }

        [Fact]
        public void PeriodicRunsUntilStopped()
        {
            var runs = 0;
            using var timer = new Timer(_ => Interlocked.Increment(ref runs), null, 0, 20);

            timer.Start();
            Assert.True(SpinWait.SpinUntil(() => runs >= 3, 5000));
            timer.Stop();
            var atStop = runs;

            Thread.Sleep(200);
            // One run already started when Stop was called may still finish.
            Assert.InRange(runs, atStop, atStop + 1);
        }

        [Fact]
        public void StoppedBeforeItsDueTimeNeverRuns()
        {
            var runs = 0;
            using var timer = new Timer(_ => Interlocked.Increment(ref runs), null, 100);

            timer.Start();
            timer.Stop();

            Thread.Sleep(300);
            Assert.Equal(0, runs);
        }
    }
}
