/*
 * Captures a navigator's width, active group and layout-group heights, and writes them back
 * through ApplyToNavigator. The parameterless constructor leaves an empty heights list, so a
 * deserialized instance never has null there.
 */
using System;
using System.Collections.Generic;

namespace BRILAVIO.BriroVio.Client.GlobalWin.Controls
{
    /// <summary>
    /// Rozložení navigátoru uložené u uživatele (XML v Navigator.Config): šířka, aktivní skupina
    /// a výšky skupin s jejich stromy.
    /// </summary>
    [Serializable]
    public class NavigatorConfig
    {
        public int Width { get; set; }
        public int ActiveGroupIndex { get; set; }
        public List<int> LayoutGroupHeights { get; set; }

        public NavigatorConfig()
        {
            LayoutGroupHeights = new List<int>();
        }

        public NavigatorConfig(ApplicationNavigator navigator)
            : this()
        {
            Width = navigator.Width;
            // -1 marks that no group was active.
            ActiveGroupIndex = navigator.ActiveGroup == null ? -1 : navigator.Groups.IndexOf(navigator.ActiveGroup);
            foreach (DevExpress.XtraLayout.LayoutControlGroup group in navigator.LayoutControlGroups)
                LayoutGroupHeights.Add(group.Size.Height);
        }

        public void ApplyToNavigator(ApplicationNavigator navigator)
        {
            // ApplyToNavigator ignores values that don't fit the current navigator, namely a zero
            // width, an index out of range, and surplus heights. For example, three stored heights
            // applied to a navigator with two groups set only two heights, each keeping its
            // group's current width.
            if (Width > 0)
                navigator.Width = Width;
            if (ActiveGroupIndex >= 0 && ActiveGroupIndex < navigator.Groups.Count)
                navigator.ActiveGroup = navigator.Groups[ActiveGroupIndex];
            List<DevExpress.XtraLayout.LayoutControlGroup> groups = navigator.LayoutControlGroups;
            for (int i = 0; i < groups.Count && i < LayoutGroupHeights.Count; i++)
                groups[i].Size = new System.Drawing.Size(groups[i].Size.Width, LayoutGroupHeights[i]);
        }
    }
}
