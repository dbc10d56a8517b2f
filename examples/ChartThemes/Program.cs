/*
 * Prints each chart theme dictionary's type name and the value stored under its Theme key.
 */
using DevExpress.Maui.Charts.Internal;
using Microsoft.Maui.Controls;

foreach (ResourceDictionary theme in new ResourceDictionary[] { new DarkTheme(), new LightTheme() })
    Console.WriteLine($"{theme.GetType().Name}: Theme = {theme["Theme"]}");
