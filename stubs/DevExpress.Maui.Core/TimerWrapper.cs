// Stand-in for the core package's TimerWrapper: calls back on its interval until the callback returns false.
namespace DevExpress.Maui.Core {
    public class TimerWrapper {
        readonly TimeSpan interval;
        readonly Func<bool> callback;
        System.Threading.Timer timer;

        public TimerWrapper(TimeSpan interval, Func<bool> callback) {
            this.interval = interval;
            this.callback = callback;
        }
        public void Start() {
            timer = new System.Threading.Timer(_ => Tick(), null, interval, interval);
        }
        void Tick() {
            if(!callback())
                timer.Dispose();
        }
    }
}
