/*
 * Builds the designer context menu for a selected Sketchables control. Each time the menu updates,
 * it clears two dropdown groups and refills them from the control's ItemDescriptions, adding one
 * entry per item in Index order. An action entry adds a SketchableItemAction behavior for its
 * item. A navigation entry lists the screens read by reflection from the Expression Prototyping
 * active data model, and each screen toggles a SketchItemNavigationBehavior. All edits go through
 * the control's Interaction.Behaviors collection, with names made unique by UniqueName, and
 * exceptions are shown in a message box rather than rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Microsoft.Windows.Design.Interaction;
using Microsoft.Windows.Design.Metadata;
using Microsoft.Windows.Design.Model;

namespace Sketchables.Design
{
    public class ItemActionContextMenuProvider : PrimarySelectionContextMenuProvider
    {
        /// <summary>
        /// Created once in the constructor and kept for the provider's lifetime; only their child
        /// items are replaced on each update.
        /// </summary>
        readonly MenuGroup navigationGroup;
        readonly MenuGroup decoratedActionsGroup;

        /// <summary>
        /// The types are given by full name, so IsItemOfType and ModelFactory.CreateItem resolve
        /// them through the designer's type system.
        /// </summary>
        static readonly TypeIdentifier InteractionType = new TypeIdentifier("System.Windows.Interactivity.Interaction");
        static readonly TypeIdentifier NavigationBehaviorType = new TypeIdentifier("Sketchables.Behaviors.SketchItemNavigationBehavior");
        static readonly TypeIdentifier DecoratedItemActionBehaviorType = new TypeIdentifier("Sketchables.Behaviors.SketchableItemAction");



        public ItemActionContextMenuProvider()
        {
            // Rebuilding in this handler makes the menu match the current selection and its
            // behaviors each time it opens.
            this.UpdateItemStatus += OnUpdateItemStatus;

            // initialize menu groups we are going to add to context menu
            this.navigationGroup = new MenuGroup("Sketchable_Navigation", "Sketchables: Navigate...") { HasDropDown = true };
            this.decoratedActionsGroup = new MenuGroup("Sketchable_Actions", "Sketchables: Action for...") { HasDropDown = true };
            this.Items.Add(navigationGroup);
            this.Items.Add(decoratedActionsGroup);
        }

        private void OnUpdateItemStatus(object sender, MenuActionEventArgs e)
        {
            // clear both menu groups
            this.navigationGroup.Items.Clear();
            // Both groups persist across updates, so without these clears the entries from earlier
            // updates would pile up.
            this.decoratedActionsGroup.Items.Clear();

            // assume that currently selected control in a SketchablePanel
            ModelItem selectedControl = e.Selection.PrimarySelection;
            try
            {
                // get the item descriptions of the selected control
                dynamic itemDescriptions = ((dynamic)selectedControl.GetCurrentValue()).ItemDescriptions;

                foreach (var item in ((IEnumerable<dynamic>)itemDescriptions).OrderBy(d => d.Index))
                {
                    int itemIndex = item.Index;
                    string itemName = item.Name.Trim();
                    // Names longer than 20 characters are cut to 17 plus "...". A 25-character
                    // name becomes 20 characters, and a name of 20 or fewer is kept as is.
                    if (itemName.Length > 20) itemName = itemName.Substring(0, 17) + "...";

                    CreateDecoratedActionItem(itemIndex, itemName);
                    CreateNavigationMenuItem(itemIndex, itemName, selectedControl);
                }
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.ToString());
            }
        }
        private void CreateDecoratedActionItem(int itemIndex, string itemName)
        {
            // create menu action and add to the corresponding menu group
            var decorateItem = new MenuAction(itemName);
            // The lambda captures this call's itemIndex, so each entry adds a behavior only for
            // its own item.
            decorateItem.Execute += (s, args) => SetDecorationBehavior(args, itemIndex);

            this.decoratedActionsGroup.Items.Add(decorateItem);
        }
        private void CreateNavigationMenuItem(int itemIndex, string itemName, ModelItem selectedControl)
        {
            // get collection of behaviors for selected control
            PropertyIdentifier identifier = new PropertyIdentifier(InteractionType, "Behaviors");
            ModelProperty behaviorsProperty = selectedControl.Properties[identifier];
            ModelItemCollection behaviors = behaviorsProperty.Collection;

            // create navigation submenu
            var screens = GetScreens();
            // For an item named Home, the submenu reads "from Home to", followed by one entry per
            // screen.
            string menuString = string.Format("from {0} to", itemName);
            var screensMenuGroup = new MenuGroup(menuString) { HasDropDown = true };
            foreach (var screenLocal in screens)
            {
                // Checked when a navigation behavior for this item already targets this screen's
                // ClassName.
                bool isChecked = GetItemNavigationActions(behaviors, itemIndex, screenLocal).Count() > 0;
                var action = new MenuAction(screenLocal.DisplayName)
                {
                    Checkable = true,
                    Checked = isChecked
                };
                // isChecked is fixed when the menu is built and becomes removeExisting, so
                // clicking a checked screen only removes the navigation, while clicking an
                // unchecked one replaces it.
                action.Execute += (s, args) => SetTriggerAction(args, screenLocal, itemIndex, isChecked);
                screensMenuGroup.Items.Add(action);
            }

            this.navigationGroup.Items.Add(screensMenuGroup);
        }

        /// <summary>
        /// Matches navigation behaviors whose ItemIndex equals itemIndex. A behavior with no
        /// ItemIndex reads as null and matches only a null itemIndex. A null screenInfo matches
        /// every target screen.
        /// </summary>
        private static IEnumerable<ModelItem> GetItemNavigationActions(IEnumerable<ModelItem> behaviors, int? itemIndex, ScreenInfo screenInfo = null)
        {
            return behaviors.Where(b =>
                    b.IsItemOfType(NavigationBehaviorType)
                    && b.GetPropertyValue("ItemIndex", (int?)null) == itemIndex
                    &&
                        (screenInfo == null ||
                         b.GetPropertyValue("TargetScreen", "") == screenInfo.ClassName));
        }

        private static void SetDecorationBehavior(MenuActionEventArgs args, int itemIndex)
        {
            try
            {
                // get current selection
                ModelItem selectedControl = args.Selection.PrimarySelection;

                // get collection of behaviors for selected control
                PropertyIdentifier identifier = new PropertyIdentifier(InteractionType, "Behaviors");
                ModelProperty behaviorsProperty = selectedControl.Properties[identifier];
                ModelItemCollection behaviors = behaviorsProperty.Collection;

                ModelItem item = ModelFactory.CreateItem(
                    selectedControl.Context,
                    DecoratedItemActionBehaviorType,
                    CreateOptions.InitializeDefaults);
                // The index is padded to two digits, so 3 gives "ItemAction_For_03".
                string suggestedName = string.Format("ItemAction_For_{0:00}", itemIndex);
                suggestedName = UniqueName(suggestedName, behaviors);
                item.Name = suggestedName;
                item.SetPropertyValue("ItemIndex", itemIndex);

                // Earlier action behaviors are left in place, so repeated clicks add more
                // behaviors with suffixed names.
                behaviors.Add(item);
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.ToString());
            }
        }

        private static void SetTriggerAction(MenuActionEventArgs args, ScreenInfo screenInfo, int itemIndex, bool removeExisting)
        {
            try
            {
                // get current selection
                ModelItem selectedControl = args.Selection.PrimarySelection;

                // get collection of behaviors for selected control
                PropertyIdentifier identifier = new PropertyIdentifier(InteractionType, "Behaviors");
                ModelProperty behaviorsProperty = selectedControl.Properties[identifier];
                ModelItemCollection behaviors = behaviorsProperty.Collection;

                // delete any existing ItemNavigation triggers
                List<ModelItem> existingNavigationActions = GetItemNavigationActions(behaviors, itemIndex).ToList();
                // The query is materialized first because removing items while enumerating the
                // lazy Where would change the collection under enumeration. All targets for this
                // item are removed, so at most one navigation behavior per item remains.
                existingNavigationActions.ForEach(mi => behaviors.Remove(mi));

                // A checked entry only needs the removal above, which toggles the navigation off.
                if (removeExisting) return;

                // navigation trigger doesn't exist so create it
                ModelItem navigationItem = ModelFactory.CreateItem(
                    selectedControl.Context,
                    NavigationBehaviorType,
                    CreateOptions.InitializeDefaults);
                // For item 2 and display name "Main Menu", the name is "Nav_02_Main_Menu".
                string suggestedName = string.Format("Nav_{0:00}_{1}", itemIndex, screenInfo.DisplayName).Replace(" ", "_");
                suggestedName = UniqueName(suggestedName, behaviors);
                navigationItem.Name = suggestedName;
                navigationItem.SetPropertyValue("ItemIndex", itemIndex);

                // set target screen id
                navigationItem.SetPropertyValue("TargetScreen", screenInfo.ClassName);
                behaviors.Add(navigationItem);
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.ToString());
            }
        }

        static string UniqueName(string suggestedName, IEnumerable<ModelItem> behaviors)
        {
            int i = 0;
            string result = suggestedName;
            // Suffixes are always added to the original suggestion, so a taken "Nav_02_X" leads to
            // tries of "Nav_02_X.1", then "Nav_02_X.2", and so on until a name is free.
            while (behaviors.Any(b => b.Name == result))
            {
                result = string.Format("{0}.{1}", suggestedName, ++i);
            }
            return result;
        }

        /// <summary>
        /// DisplayName labels the menu entry and builds the behavior name, while ClassName is the
        /// stored TargetScreen value.
        /// </summary>
        class ScreenInfo
        {
            public string DisplayName { get; set; }
            public string ClassName { get; set; }
        }
        static IEnumerable<ScreenInfo> GetScreens()
        {
            List<ScreenInfo> screens = new List<ScreenInfo>();

            // find the assembly containing Screen interface
            var assemblies = AppDomain.CurrentDomain.GetAssemblies();
            const string ExpressionPrototypingAssemblyName = "Microsoft.Expression.Prototyping";
            // If the prototyping assembly is not loaded, the list comes back empty and each
            // navigation submenu has no screens.
            var screensAssembly = (from a in assemblies where a.GetName().Name.Equals(ExpressionPrototypingAssemblyName) select a).FirstOrDefault();
            if (screensAssembly == null) return screens;

            // throwOnError is true, so a missing type throws. The exception reaches the catch in
            // OnUpdateItemStatus and shows there.
            Type prototypingContextType = screensAssembly.GetType("Microsoft.Expression.Prototyping.PrototypingContext", true);
            PropertyInfo activeDataModelProperty = prototypingContextType.GetProperty("ActiveDataModel", BindingFlags.Static | BindingFlags.Public);
            // ActiveDataModel is static, so no target instance is passed.
            dynamic activeDataModel = activeDataModelProperty.GetValue(null, new object[] { });
            if (activeDataModel != null)
            {
                Type activeDataModelType = activeDataModel.GetType();
                var screensProperty = activeDataModelType.GetProperty("Screens");
                var screenComponents = screensProperty.GetValue(activeDataModel, new object[] { });

                // screenComponents comes from a call with a dynamic argument, so the loop and the
                // ClassName and DisplayName reads are bound at runtime.
                foreach (var screenComponent in screenComponents)
                {
                    screens.Add(new ScreenInfo
                    {
                        ClassName = screenComponent.ClassName,
                        DisplayName = screenComponent.DisplayName
                    });
                }
            }

            return screens;
        }
    }
}
