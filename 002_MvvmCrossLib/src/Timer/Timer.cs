/*
 * Runs a callback on the thread pool after a delay, once or repeatedly, and stops through its own
 * cancellation token, since the timer itself is a CancellationTokenSource. Start schedules a
 * continuation on the initial delay; the continuation loops, running the callback and then waiting
 * the period, until the token is cancelled by Stop, by Dispose, or by itself after a one-shot run.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace MvvmCrossLib.Timer
{
    public class Timer : CancellationTokenSource
    {
        private TimerCallback _callback;
        private Object _param;
        private int _millisecondsDueTime;
        private int _millisecondsPeriod;

        public delegate void TimerCallback(object param);
        public Timer(TimerCallback callback, object param, int millisecondsDueTime, int millisecondsPeriod = -1)
        {
            _callback = callback;
            _param = param;
            _millisecondsDueTime = millisecondsDueTime;
            _millisecondsPeriod = millisecondsPeriod;
        }


        public void Start()
        {
            // If cancellation comes before the due time, the delay ends cancelled and
            // OnlyOnRanToCompletion skips the loop; the token never resets, so Start after Stop
            // does nothing.
            Task.Delay(_millisecondsDueTime, this.Token)
                .ContinueWith(async (t, s) =>
                {
                    try
                    {
                        Tuple<TimerCallback, object> tuple = (Tuple<TimerCallback, object>)s;

                        while (!this.IsCancellationRequested)
                        {
                            try
                            {
                                await Task.Run(() =>
                                {
                                    tuple.Item1(tuple.Item2);
                                });
                            }
                            catch (Exception runEx)
                            {
                                // A failing callback is logged and the loop keeps running, so one
                                // error does not end a periodic timer.
                                Helper.Logs.Logs.LogEx(runEx, "Timer callback is failed", false);
                            }

                            // A negative period, the default -1, makes the timer one-shot: due 500
                            // with period -1 runs the callback once after 500 ms.
                            if (_millisecondsPeriod < 0)
                            {
                                this.Cancel();
                            }
                            else
                            {
                                // Cancelling during this wait throws, and the outer catch absorbs
                                // it, ending the loop without another callback.
                                await Task.Delay(_millisecondsPeriod, this.Token).ConfigureAwait(false);
                            }
                        }
                    }
                    catch (Exception ex)
                    {

                    }
                }, Tuple.Create(_callback, _param), CancellationToken.None,
                         TaskContinuationOptions.OnlyOnRanToCompletion |
                         TaskContinuationOptions.ExecuteSynchronously,
                         TaskScheduler.Default);
            
        }

        public void Stop()
        {
            Cancel();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                this.Cancel();

            base.Dispose(disposing);
        }
    }
}
