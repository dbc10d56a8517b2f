/*
 * Two resource dictionaries each add a "Theme" entry, dark or light, and then load their generated
 * resources.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.Charts.Internal {
    public partial class DarkTheme : ResourceDictionary {
        public DarkTheme() {
            // Adding first means the "Theme" entry already exists when InitializeComponent loads
            // the remaining resources.
            AddResources();
            InitializeComponent();
        }
        void AddResources() {
            Add("Theme", ChartTheme.Dark);
        }
    }

    public partial class LightTheme : ResourceDictionary {
        public LightTheme() {
            AddResources();
            InitializeComponent();
        }
        void AddResources() {
            Add("Theme", ChartTheme.Light);
        }
    }
}
