/*
 * Each test fills the shared static ribbon with tabs of aliased panels, calls
 * RemoveAdvanceBetonRibbonPanels with a flag, then checks the returned bool, the aliases left, the
 * tab list and the active tab. xUnit builds a new instance per test, so the constructor's reset
 * runs before each one.
 */
using System.Linq;
using Autodesk.AutoCAD.Ribbon;
using Autodesk.Windows;
using Xunit;

namespace AdvanceRibbon.Tests
{
    public class AdvanceRibbonTests
    {
        /// <summary>
        /// Every instance shares this one process-wide ribbon.
        /// </summary>
        private readonly RibbonControl ribbon = RibbonServices.RibbonPaletteSet.RibbonControl;
        private readonly IAdvanceRibbon advanceRibbon = new AdvanceRibbon();

        public AdvanceRibbonTests()
        {
            // Without this, tabs and the active tab from an earlier test would remain.
            ribbon.Tabs.Clear();
            ribbon.ActiveTab = null;
        }

        private RibbonTab AddTab(string title, params string[] aliases)
        {
            var tab = new RibbonTab { Title = title };
            foreach (var alias in aliases)
            {
                // A null alias gives a panel with no Source.
                tab.Panels.Add(new RibbonPanel { Source = alias == null ? null : new RibbonPanelSource { Alias = alias } });
            }
            ribbon.Tabs.Add(tab);
            return tab;
        }

        private static string[] Aliases(RibbonTab tab)
        {
            // This reads Source on each panel, so it is used only on tabs whose panels all have
            // one.
            return tab.Panels.Select(panel => panel.Source.Alias).ToArray();
        }

        [Fact]
        public void KeepsOneModeAndAlwaysPanelsAndActivatesTheTab()
        {
            var home = AddTab("Home", "H_REINF");
            var tab = AddTab("Advance Test", "T_REINF", "T_MODEL", "T_ALWAYS", "T_MODELS", "U_MODEL");

            // With flag 4, T_REINF and T_MODELS are expected to go, and the Home tab is left as it
            // was.
            Assert.True(advanceRibbon.RemoveAdvanceBetonRibbonPanels(4));
            Assert.Equal(new[] { "T_MODEL", "T_ALWAYS", "U_MODEL" }, Aliases(tab));
            Assert.Equal(new[] { "H_REINF" }, Aliases(home));
            Assert.Same(tab, ribbon.ActiveTab);
        }

        [Fact]
        public void UnknownFlagLeavesTheRibbonAsItWas()
        {
            var tab = AddTab("Advance Test", "T_REINF", "T_MODEL");

            // With flag 2, the call returns false and nothing changes.
            Assert.False(advanceRibbon.RemoveAdvanceBetonRibbonPanels(2));
            Assert.Equal(new[] { "T_REINF", "T_MODEL" }, Aliases(tab));
            Assert.Single(ribbon.Tabs);
            Assert.Null(ribbon.ActiveTab);
        }

        [Fact]
        public void RemovesATabLeftEmptyOrWithNoSource()
        {
            var home = AddTab("Home", "H_REINF");
            AddTab("Advance Test", "T_MODEL");
            Assert.True(advanceRibbon.RemoveAdvanceBetonRibbonPanels(1));
            Assert.Equal(new[] { home }, ribbon.Tabs);

            // This tab's only panel has no Source.
            AddTab("Advance Test", new string[] { null });
            Assert.True(advanceRibbon.RemoveAdvanceBetonRibbonPanels(1));
            Assert.Equal(new[] { home }, ribbon.Tabs);
            Assert.Null(ribbon.ActiveTab);
        }

        [Fact]
        public void NoAdvanceTabReturnsFalse()
        {
            // "Advanced Test" does not count as the Advance tab.
            var tab = AddTab("Advanced Test", "T_MODEL", "T_REINF");

            Assert.False(advanceRibbon.RemoveAdvanceBetonRibbonPanels(4));
            Assert.Equal(new[] { "T_MODEL", "T_REINF" }, Aliases(tab));
        }
    }
}
