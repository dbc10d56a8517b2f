// Stand-in for the core package's fluent registrar of bindable properties.
using System.Linq.Expressions;
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui.Controls;

namespace DevExpress.Maui.Core {
    /// <summary>
    /// New picks the owner, Create names the property after a getter lambda, the With and When
    /// calls store settings, and AsProperty registers it one-way.
    /// </summary>
    public static class BindableRegistrar {
        public static BindableRegistrar<TOwner> New<TOwner>() where TOwner : BindableObject {
            return new BindableRegistrar<TOwner>();
        }
    }

    public class BindableRegistrar<TOwner> where TOwner : BindableObject {
        public BindablePropertyBuilder<TOwner, TProperty> Create<TProperty>(Expression<Func<TOwner, TProperty>> property) {
            return new BindablePropertyBuilder<TOwner, TProperty>(BindingUtils.GetPropertyName(property));
        }
    }

    public class BindablePropertyBuilder<TOwner, TProperty> where TOwner : BindableObject {
        readonly string name;
        TProperty defaultValue;
        BindableProperty.BindingPropertyChangedDelegate propertyChanged;

        internal BindablePropertyBuilder(string name) {
            this.name = name;
        }
        public BindablePropertyBuilder<TOwner, TProperty> WithDefaultValue(TProperty value) {
            defaultValue = value;
            return this;
        }
        public BindablePropertyBuilder<TOwner, TProperty> WhenChanged(BindableProperty.BindingPropertyChangedDelegate handler) {
            propertyChanged = handler;
            return this;
        }
        public BindableProperty AsProperty() {
            return BindableProperty.Create(name, typeof(TProperty), typeof(TOwner), defaultValue, BindingMode.OneWay, propertyChanged: propertyChanged);
        }
    }
}
