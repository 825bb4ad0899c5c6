// The host's part: fills the ribbon from the arguments, FLAG "TITLE:ALIAS,ALIAS,..." ... ("-" for a
// panel with no source), calls AdvanceRibbon as the application does, then prints the tabs left.
using System;
using System.Linq;
using AdvanceRibbon;
using Autodesk.AutoCAD.Ribbon;
using Autodesk.Windows;

var ribbon = RibbonServices.RibbonPaletteSet.RibbonControl;
foreach (var arg in args.Skip(1))
{
    var parts = arg.Split(':');
    var tab = new RibbonTab { Title = parts[0] };
    foreach (var alias in parts[1].Split(','))
    {
        tab.Panels.Add(new RibbonPanel { Source = alias == "-" ? null : new RibbonPanelSource { Alias = alias } });
    }
    ribbon.Tabs.Add(tab);
}

IAdvanceRibbon advanceRibbon = new AdvanceRibbon.AdvanceRibbon();
Console.WriteLine(advanceRibbon.RemoveAdvanceBetonRibbonPanels(int.Parse(args[0])));
foreach (var tab in ribbon.Tabs)
{
    var aliases = tab.Panels.Select(panel => panel.Source == null ? "-" : panel.Source.Alias);
    Console.WriteLine((tab == ribbon.ActiveTab ? "* " : "  ") + tab.Title + ": " + string.Join(",", aliases));
}
