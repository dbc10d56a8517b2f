using Microsoft.Maui.Controls;

namespace DevExpress.Maui.Scheduler.Internal {
    /// <summary>
    /// The values that the actual appearances fall back to under their theme keys.
    /// </summary>
    public partial class SchedulerTheme : ResourceDictionary {
        public SchedulerTheme() {
            InitializeComponent();
        }
    }
}
