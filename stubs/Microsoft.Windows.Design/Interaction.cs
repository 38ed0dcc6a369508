// Stand-in for the Visual Studio / Blend designer's extensibility API (Microsoft.Windows.Design.Interaction),
// which no package registry serves: only the members that the design assemblies call. The designer
// raises the events and lays out the adorners; here the providers keep what they are given.
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Windows.Design.Model;

namespace Microsoft.Windows.Design.Interaction
{
    /// <summary>Shows adorners over the primary selection.</summary>
    public abstract class PrimarySelectionAdornerProvider
    {
        private readonly Collection<UIElement> adorners = new Collection<UIElement>();

        public Collection<UIElement> Adorners
        {
            get { return adorners; }
        }

        protected virtual void Activate(ModelItem item)
        {
        }

        protected virtual void Deactivate()
        {
        }
    }

    public enum AdornerStretch
    {
        None,
        Stretch,
    }

    /// <summary>
    /// This panel has no measure or arrange override, so it does not size or position its children
    /// by their Placements or stretch values. The designer's AdornerPanel does lay out each adorner
    /// from them.
    /// </summary>
    public class AdornerPanel : Panel
    {
        public static readonly DependencyProperty HorizontalStretchProperty =
            DependencyProperty.RegisterAttached("HorizontalStretch", typeof(AdornerStretch), typeof(AdornerPanel));

        public static readonly DependencyProperty VerticalStretchProperty =
            DependencyProperty.RegisterAttached("VerticalStretch", typeof(AdornerStretch), typeof(AdornerPanel));

        public static readonly DependencyProperty PlacementsProperty =
            DependencyProperty.RegisterAttached("Placements", typeof(AdornerPlacementCollection), typeof(AdornerPanel));

        public bool IsContentFocusable { get; set; }

        public static void SetHorizontalStretch(UIElement adorner, AdornerStretch value)
        {
            adorner.SetValue(HorizontalStretchProperty, value);
        }

        public static void SetVerticalStretch(UIElement adorner, AdornerStretch value)
        {
            adorner.SetValue(VerticalStretchProperty, value);
        }

        public static void SetPlacements(UIElement adorner, AdornerPlacementCollection value)
        {
            adorner.SetValue(PlacementsProperty, value);
        }
    }

    /// <summary>Where an adorner goes: each placement as a factor and an offset of the named measure.</summary>
    public class AdornerPlacementCollection : Collection<(string Placement, double Factor, double Offset)>
    {
        public void SizeRelativeToContentWidth(double factor, double offset)
        {
            Add((nameof(SizeRelativeToContentWidth), factor, offset));
        }

        public void SizeRelativeToContentHeight(double factor, double offset)
        {
            Add((nameof(SizeRelativeToContentHeight), factor, offset));
        }

        public void SizeRelativeToAdornerDesiredHeight(double factor, double offset)
        {
            Add((nameof(SizeRelativeToAdornerDesiredHeight), factor, offset));
        }

        public void PositionRelativeToAdornerHeight(double factor, double offset)
        {
            Add((nameof(PositionRelativeToAdornerHeight), factor, offset));
        }
    }

    /// <summary>Adds menu items to the context menu of the primary selection.</summary>
    public abstract class PrimarySelectionContextMenuProvider
    {
        private readonly Collection<MenuBase> items = new Collection<MenuBase>();

        public event EventHandler<MenuActionEventArgs> UpdateItemStatus;

        public Collection<MenuBase> Items
        {
            get { return items; }
        }
    }

    public abstract class MenuBase
    {
        public string Name { get; set; }
        public string DisplayName { get; set; }
    }

    public class MenuGroup : MenuBase
    {
        private readonly Collection<MenuBase> items = new Collection<MenuBase>();

        public MenuGroup(string groupName)
            : this(groupName, groupName)
        {
        }

        public MenuGroup(string groupName, string displayName)
        {
            Name = groupName;
            DisplayName = displayName;
        }

        public bool HasDropDown { get; set; }

        public Collection<MenuBase> Items
        {
            get { return items; }
        }
    }

    public class MenuAction : MenuBase
    {
        public MenuAction(string displayName)
        {
            DisplayName = displayName;
        }

        public event EventHandler<MenuActionEventArgs> Execute;

        public bool Checkable { get; set; }
        public bool Checked { get; set; }
    }

    public class MenuActionEventArgs : EventArgs
    {
        public MenuActionEventArgs(Selection selection)
        {
            Selection = selection;
        }

        public Selection Selection { get; private set; }
    }

    public class Selection
    {
        public Selection(ModelItem primarySelection)
        {
            PrimarySelection = primarySelection;
        }

        public ModelItem PrimarySelection { get; private set; }
    }
}
