/*
 * Connects a MAUI scheduler view to its native Android scheduler view. Connect runs the base
 * wrapper's connection first and then hands the element to the subclass's InitializeNativeView.
 * Disconnect runs the base wrapper's disconnection first and then releases the native control's
 * resources.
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
    using DXModel = DevExpress.Android.Scheduler;
    using DevExpress.Maui.Core.Internal.Converters;
    using Microsoft.Maui.Controls.Platform;
    using Microsoft.Maui.Graphics;
    using DevExpress.Android.Scheduler.Dependencies.Base;
    using DevExpress.Android.Scheduler.Dependencies.Services;
    using DevExpress.Android.Scheduler.Dependencies.TextService;
    using DevExpress.Android.Scheduler.Internal.DateEditor;
    using DevExpress.Android.Scheduler.Internal;
    using DevExpress.Android.Scheduler.Internal.Async;
    using Microsoft.Maui.Platform;
    using Java.Lang;
    using AndroidColor = global::Android.Graphics.Color;

    public abstract class SchedulerViewWrapper<TView, TNativeView> : DXViewWrapper<TView, TNativeView>
        where TView : ViewBase
        where TNativeView : DXModel.Views.ViewBase {
        public override void Connect() {
            base.Connect();
            // Runs after base.Connect, so the subclass sets up the native view only after the base
            // wrapper has connected.
            InitializeNativeView(Element);
        }

        public override void Disconnect() {
            base.Disconnect();
            // Runs after base.Disconnect and goes through Control, so Control must still be set
            // when the base disconnection returns.
            Control.ReleaseResources();
        }

        /// <summary>
        /// Each concrete wrapper fills in the native view from the element; Connect calls it once
        /// for each connection.
        /// </summary>
        public abstract void InitializeNativeView(TView element);
    }
}
