/*
 * Binds the MAUI WorkWeekView to its native Android view. The class body is empty, so every
 * behaviour is inherited unchanged from DayViewBaseWrapper.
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

    public class WorkWeekViewWrapper : DayViewBaseWrapper<WorkWeekView> {
    }
}
