/*
 * Gives every appearance class one change event and a helper that registers a bindable property
 * with a default and a change callback. Seven empty customizer interfaces are declared beside it.
 */
using System;
using System.Linq.Expressions;
using DevExpress.Maui.Core;
using Microsoft.Maui.Controls;

namespace DevExpress.Maui.Scheduler {
    /// <summary>
    /// Base of the appearance objects. Every registered property reports its change through
    /// RaiseChanged, which the owning view hears (see ViewBase.OnViewAppearanceChanged).
    /// </summary>
    public abstract class AppearanceBase : BindableObject {
        /// <summary>
        /// Internal, so only this assembly subscribes; listeners learn that something changed, not
        /// which property, since the args are always empty.
        /// </summary>
        internal event EventHandler Changed;

        /// <summary>
        /// Static so it can serve as the callback of every registered property; the cast holds
        /// because Register accepts only owners derived from AppearanceBase.
        /// </summary>
        protected static void RaiseChanged(BindableObject bindable, object oldValue, object newValue) {
            ((AppearanceBase)bindable).Changed?.Invoke(bindable, EventArgs.Empty);
        }
        /// <summary>
        /// When no default is given it is default(TProperty): null for strings and interfaces, 0
        /// for numbers.
        /// </summary>
        protected static BindableProperty Register<TOwner, TProperty>(Expression<Func<TOwner, TProperty>> property, TProperty defaultValue = default) where TOwner : AppearanceBase {
            return BindableRegistrar.New<TOwner>().Create(property).WithDefaultValue(defaultValue).WhenChanged(RaiseChanged).AsProperty();
        }
    }

    /// <summary>
    /// These interfaces declare no members; some are the types of the matching Customizer
    /// properties in the appearance classes.
    /// </summary>
    public interface IDayViewCellCustomizer { }
    public interface IDayViewHeaderItemCustomizer { }
    public interface IAllDayAreaCellCustomizer { }
    public interface ITimeRulerCellCustomizer { }
    public interface IAppointmentCustomizer { }
    public interface IMonthViewCellCustomizer { }
    public interface IMonthViewHeaderItemCustomizer { }
}
