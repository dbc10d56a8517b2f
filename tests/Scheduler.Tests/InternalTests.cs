/*
 * Checks that SetProperty raises its changing and changed events in order with the new and old
 * values, and that CommonEditorStyles can be constructed.
 */
using System.ComponentModel;
using DevExpress.Maui.Scheduler.Internal;
using Xunit;

// The views, their appearances and XAML loading belong to one UI thread, as in an app.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Scheduler.Tests;

public class InternalTests {
    /// <summary>
    /// Routes its only property through SetProperty so the base class's events can be watched.
    /// </summary>
    class Item : NotifyPropertyChangedBase {
        string name;
        public string Name { get => name; set => SetProperty(ref name, value); }
    }

    [Fact]
    public void SetPropertyRaisesChangingThenChangedAndNothingForEqualValue() {
        var item = new Item { Name = "a" };
        var log = new List<string>();
        // The args are cast to the Ex types so that NewValue can be logged while Name still holds
        // the old value, and OldValue after it holds the new one.
        item.PropertyChanging += (s, e) => log.Add($"changing {e.PropertyName} {((NotifyPropertyChangedBase.PropertyChangingEventArgsEx)e).NewValue} {item.Name}");
        item.PropertyChanged += (s, e) => log.Add($"changed {e.PropertyName} {((NotifyPropertyChangedBase.PropertyChangedEventArgsEx)e).OldValue} {item.Name}");
        item.Name = "b";
        // Assigning an equal value must add nothing to the log.
        item.Name = "b";
        Assert.Equal(new[] { "changing Name b a", "changed Name a b" }, log);
    }

    [Fact]
    public void CommonEditorStylesLoads() {
        Assert.NotNull(new CommonEditorStyles());
    }
}
