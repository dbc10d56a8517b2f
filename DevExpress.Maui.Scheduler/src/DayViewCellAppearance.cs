/*
 * Declares the day-view cell styling object, which adds a customizer and two colors to the members
 * it inherits from CellAppearance, each stored as a bindable property. Every registration passes
 * AppearanceBase.RaiseChanged as its change handler, so editing any of these values goes through
 * the same change path as the inherited cell settings.
 */
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
namespace DevExpress.Maui.Scheduler {
    public class DayViewCellAppearance : CellAppearance {
        /// <summary>
        /// The customizer has no WithDefaultValue call, so until it is assigned the getter returns
        /// whatever default the registrar gives an IDayViewCellCustomizer property.
        /// </summary>
        public static readonly BindableProperty CustomizerProperty = BindableRegistrar.New<DayViewCellAppearance>()
            .Create<IDayViewCellCustomizer>(o => o.Customizer)
            .WhenChanged(AppearanceBase.RaiseChanged)
            .AsProperty();
        public static readonly BindableProperty WorkTimeBackgroundColorProperty = BindableRegistrar.New<DayViewCellAppearance>()
            .Create<Color>(o => o.WorkTimeBackgroundColor).WithDefaultValue(DXColor.Default).WhenChanged(AppearanceBase.RaiseChanged).AsProperty();
        public static readonly BindableProperty SlotBorderColorProperty = BindableRegistrar.New<DayViewCellAppearance>()
            .Create<Color>(o => o.SlotBorderColor).WithDefaultValue(DXColor.Default).WhenChanged(AppearanceBase.RaiseChanged).AsProperty();
        public IDayViewCellCustomizer Customizer {
            get { return (IDayViewCellCustomizer)GetValue(CustomizerProperty); }
            set { SetValue(CustomizerProperty, value); }
        }
        public Color WorkTimeBackgroundColor {
            get { return (Color)GetValue(WorkTimeBackgroundColorProperty); }
            set { SetValue(WorkTimeBackgroundColorProperty, value); }
        }
        public Color SlotBorderColor {
            get { return (Color)GetValue(SlotBorderColorProperty); }
            set { SetValue(SlotBorderColorProperty, value); }
        }
    }
}
