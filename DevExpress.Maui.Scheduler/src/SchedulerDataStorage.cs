/*
 * Keeps appointments in an observable collection and turns each change to it into one
 * AppointmentsChanged event. Containers query it for the appointments that overlap their interval.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace DevExpress.Maui.Scheduler {
    public class AppointmentItem {
        public long Id { get; set; }
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
        public string Subject { get; set; }
        public bool AllDay { get; set; }
    }

    /// <summary>
    /// Holds the appointments that the views show; views rebuild when the collection changes.
    /// </summary>
    public class SchedulerDataStorage {
        public SchedulerDataStorage() {
            // Fires only when the collection changes; editing a property of an item already in the
            // list raises nothing.
            Appointments.CollectionChanged += (s, e) => AppointmentsChanged?.Invoke(this, EventArgs.Empty);
        }
        public ObservableCollection<AppointmentItem> Appointments { get; } = new ObservableCollection<AppointmentItem>();
        public event EventHandler AppointmentsChanged;

        internal IEnumerable<AppointmentItem> GetAppointments(DateTimeRange interval, Func<AppointmentItem, bool> filter) {
            // Lazy and ordered by start. OrderBy is stable, so appointments with equal starts keep
            // their collection order.
            return Appointments.Where(a => filter(a) && interval.Intersects(a.Start, a.End)).OrderBy(a => a.Start);
        }
    }
}
