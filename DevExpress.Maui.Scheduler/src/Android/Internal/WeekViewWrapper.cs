/*
 * Binds the MAUI WeekView to its native Android view. It adds no members, so all connection and
 * initialization comes from DayViewBaseWrapper.
 */
namespace DevExpress.Maui.Scheduler.Android.Internal {
    using Microsoft.Maui;
    using Microsoft.Maui.Controls;
    using DevExpress.Maui.Core;
    using DevExpress.Maui.Core.Internal;
    using DevExpress.Maui.Scheduler;
    using DevExpress.Maui.Scheduler.Internal;
    using DevExpress.Android.Scheduler;
    using DevExpress.Android.Scheduler.DataSource;
    using DevExpress.Android.Scheduler.Internal;
    using DevExpress.Maui.Core.Internal.Converters;

    public class WeekViewWrapper : DayViewBaseWrapper<WeekView> {
    }
}
