/*
 * Resource dictionary whose entries come from its paired XAML, which InitializeComponent loads in
 * the constructor.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace DevExpress.Maui.Scheduler.Internal {
    public partial class CommonEditorStyles: ResourceDictionary {
        public CommonEditorStyles() {
            InitializeComponent();
        }
    }
}
