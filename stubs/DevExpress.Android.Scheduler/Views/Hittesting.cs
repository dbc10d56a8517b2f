// Stand-in for the native calendar view's hit info: what a gesture hit, with the indices that locate it, read in order.
using System.Collections.Generic;

namespace DevExpress.Android.Scheduler.Views.Hittesting {
    public enum SchedulerHitTest {
        None,
        Cell,
        AllDayAreaCell,
        Appointment,
        AllDayAreaAppointment
    }

    public class SchedulerHitInfo : Java.Lang.Object {
        /// <summary>
        /// Indices: the container's logical index, then the cell column (time and month cells), then
        /// the appointment's index in its container or, in the all-day area, its id.
        /// </summary>
        public SchedulerHitInfo(float x, float y, SchedulerHitTest hitTest, params long[] indices) {
            X = x;
            Y = y;
            HitTest = hitTest;
            Indices = new SchedulerHitIndices(indices);
        }

        public float X { get; }
        public float Y { get; }
        public SchedulerHitTest HitTest { get; }
        public SchedulerHitIndices Indices { get; }
    }

    public class SchedulerHitIndices : Java.Lang.Object {
        readonly Queue<long> indices;

        public SchedulerHitIndices(IEnumerable<long> indices) {
            this.indices = new Queue<long>(indices);
        }

        public long Poll() {
            return indices.Dequeue();
        }
    }
}
