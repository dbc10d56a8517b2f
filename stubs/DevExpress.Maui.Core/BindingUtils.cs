// Stand-in for the core package's BindingUtils: bindable properties named after the property a getter reads.
using System.Linq.Expressions;
using Microsoft.Maui.Controls;

namespace DevExpress.Maui.Core.Internal {
    /// <summary>
    /// Both methods register under the name of the member the lambda reads; GetPropertyName unwraps
    /// a conversion such as boxing first, and any other lambda body throws InvalidCastException.
    /// </summary>
    public class BindingUtils {
        public static BindingUtils Instance { get; } = new BindingUtils();

        public BindableProperty CreateBindableProperty<TOwner, TProperty>(Expression<Func<TOwner, TProperty>> property, TProperty defaultValue = default,
            BindingMode defaultBindingMode = BindingMode.OneWay, BindableProperty.ValidateValueDelegate validateValue = null,
            BindableProperty.BindingPropertyChangedDelegate propertyChanged = null, BindableProperty.CoerceValueDelegate coerceValue = null) {
            return BindableProperty.Create(GetPropertyName(property), typeof(TProperty), typeof(TOwner), defaultValue, defaultBindingMode, validateValue, propertyChanged, coerceValue: coerceValue);
        }
        public BindablePropertyKey CreateBindablePropertyReadOnly<TOwner, TProperty>(Expression<Func<TOwner, TProperty>> property, TProperty defaultValue = default,
            BindingMode defaultBindingMode = BindingMode.OneWay, BindableProperty.ValidateValueDelegate validateValue = null,
            BindableProperty.BindingPropertyChangedDelegate propertyChanged = null, BindableProperty.CoerceValueDelegate coerceValue = null) {
            return BindableProperty.CreateReadOnly(GetPropertyName(property), typeof(TProperty), typeof(TOwner), defaultValue, defaultBindingMode, validateValue, propertyChanged, coerceValue: coerceValue);
        }
        internal static string GetPropertyName(LambdaExpression property) {
            Expression body = property.Body is UnaryExpression unary ? unary.Operand : property.Body;
            return ((MemberExpression)body).Member.Name;
        }
    }
}
