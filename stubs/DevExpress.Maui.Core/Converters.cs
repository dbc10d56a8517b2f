// Stand-in for the core package's colour converters: the namespace that the calendar bridge imports.
namespace DevExpress.Maui.Core.Internal.Converters {
    static class NamespaceMarker { }
}
