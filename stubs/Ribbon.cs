// Stand-in for the CAD host's ribbon, which needs the host and WPF: only the members that
// AdvanceRibbon and the example call, with tabs and panels held in plain collections.
using System.Collections.ObjectModel;

namespace Autodesk.Windows
{
    public class RibbonControl
    {
        public Collection<RibbonTab> Tabs { get; } = new Collection<RibbonTab>();

        public RibbonTab ActiveTab { get; set; }
    }

    public class RibbonTab
    {
        public string Title { get; set; }

        public RibbonPanelCollection Panels { get; } = new RibbonPanelCollection();
    }

    public class RibbonPanelCollection : Collection<RibbonPanel>
    {
    }

    public class RibbonPanel
    {
        public RibbonPanelSource Source { get; set; }
    }

    public class RibbonPanelSource
    {
        public string Alias { get; set; }
    }
}

namespace Autodesk.AutoCAD.Ribbon
{
    public class RibbonPaletteSet
    {
        public Autodesk.Windows.RibbonControl RibbonControl { get; } = new Autodesk.Windows.RibbonControl();
    }

    public static class RibbonServices
    {
        public static RibbonPaletteSet RibbonPaletteSet { get; } = new RibbonPaletteSet();
    }
}
