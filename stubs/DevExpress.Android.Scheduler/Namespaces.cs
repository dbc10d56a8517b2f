// Stand-in for the native calendar view library's namespaces that the bridge imports and takes no type from.
namespace DevExpress.Android.Scheduler.DataSource {
    static class NamespaceMarker { }
}
namespace DevExpress.Android.Scheduler.Dependencies.Base {
    static class NamespaceMarker { }
}
namespace DevExpress.Android.Scheduler.Dependencies.Services {
    static class NamespaceMarker { }
}
namespace DevExpress.Android.Scheduler.Dependencies.TextService {
    static class NamespaceMarker { }
}
namespace DevExpress.Android.Scheduler.Internal {
    static class NamespaceMarker { }
}
namespace DevExpress.Android.Scheduler.Internal.Async {
    static class NamespaceMarker { }
}
namespace DevExpress.Android.Scheduler.Internal.DateEditor {
    static class NamespaceMarker { }
}
