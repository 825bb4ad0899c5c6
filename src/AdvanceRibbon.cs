/*
 * Trims the ribbon tab whose title begins with "Advance " so that only panels matching a
 * flag-chosen alias suffix stay, behind an interface and class with fixed GUIDs. The constructor
 * caches the ribbon control in a static field, so an instance must be built before the method does
 * anything. The method maps the flag to a suffix, drops non-matching panels, then removes the tab
 * or makes it active.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Ribbon;
using Autodesk.Windows;

namespace AdvanceRibbon
{
    [Guid("9CA8D09A-44D9-4942-8702-BDA378966106")]
    public interface IAdvanceRibbon
    {
        bool RemoveAdvanceBetonRibbonPanels(int nFlag);
    }

    [Guid("74C67EAC-0EEA-444c-A628-140CE4042A5C")]
    public class AdvanceRibbon : IAdvanceRibbon
    {
        /// <summary>
        /// Shared by all instances and overwritten by each constructor call; if it is null, the
        /// method returns false.
        /// </summary>
        private static RibbonControl ribbonControl;

        public AdvanceRibbon()
        {
            ribbonControl = RibbonServices.RibbonPaletteSet.RibbonControl;
        }

        public bool RemoveAdvanceBetonRibbonPanels(int nFlag)
        {
            try
            {
                string strAlias = "";

                // Flags 0, 2, 3 and any unlisted value return false without touching the ribbon;
                // for example, 5 keeps panels whose alias ends in "_REBAR".
                switch (nFlag)
                {
                    case 0:
                        return false;
                    case 1:
                        strAlias = "_REINF";
                        break;
                    case 4:
                        strAlias = "_MODEL";
                        break;
                    case 5:
                        strAlias = "_REBAR";
                        break;
                    case 6:
                        strAlias = "_DRAFT";
                        break;
                    case 7:
                        strAlias = "_ALL";
                        break;
                    default:
                        return false;
                }

                if (ribbonControl != null)
                {
                    foreach (var tab in ribbonControl.Tabs)
                    {
                        if (tab.Title.StartsWith("Advance "))
                        {
                            // Stays false when no panel has a Source, which makes the tab be
                            // removed outright.
                            var bHasItem = false;
                            // Panels are collected first so that tab.Panels is not changed while
                            // it is being enumerated.
                            var toRemove = new RibbonPanelCollection();
                            foreach (var panel in tab.Panels)
                            {
                                if (panel.Source != null)
                                {
                                    bHasItem = true;
                                    if (!(panel.Source.Alias.EndsWith(strAlias) || panel.Source.Alias.EndsWith("_ALWAYS")))
                                    {
                                        toRemove.Add(panel);
                                    }
                                }
                            }

                            foreach (var panel in toRemove)
                            {
                                tab.Panels.Remove(panel);
                            }

                            if (tab.Panels.Count == 0 || !bHasItem)
                            {
                                // Removing from Tabs inside its own loop is followed at once by
                                // the return, so enumeration never continues.
                                ribbonControl.Tabs.Remove(tab);
                            }
                            else
                            {
                                ribbonControl.ActiveTab = tab;
                            }

                            // Only the first matching tab is processed.
                            return true;
                        }
                    }
                }

                return false;
            }
            catch (System.Exception)
            {
                // Any exception, such as from a null Title or Alias, yields false.
                return false;
            }

        }

    }
}
