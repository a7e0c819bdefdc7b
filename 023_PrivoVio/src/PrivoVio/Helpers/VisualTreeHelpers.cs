using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using PrivoVio.Controls;

namespace PrivoVio.Helpers
{
    public static class VisualTreeHelpers
    {
        /// <summary>
        /// Performs a depth-first search of the visual tree for an ancestor of
        /// <paramref name="element"/> which is of type <typeparamref name="T"/>.
        /// </summary>
        /// <remarks>
        /// Parents are searched for using VisualTreeHelper.GetParent. Any
        /// element is checked for whether it implements
        /// <see cref="IBreakVisualParenting"/>, and if it does, uses .Parent in the next step
        /// instead of VisualTreeHelper.GetParent.
        /// </remarks>
        /// <typeparam name="T">
        /// The type of the target to find.
        /// </typeparam>
        /// <param name="element">
        /// The element to start the search from.
        /// </param>
        /// <returns>
        /// The found element if one was found, otherwise null.
        /// </returns>
        public static T FirstVisualAncestorOfType<T>(this DependencyObject element) where T : DependencyObject
        {
            // A null start returns null. The element itself is never tested, only its ancestors.
            if (element == null)
                return null;

            var parent = VisualTreeHelper.GetParent(element);

            while (parent != null)
            {
                // The type test comes first, so an ancestor that is T and also implements
                // IBreakVisualParenting is returned rather than followed.
                if (parent is T)
                {
                    return (T)parent;
                }

                else if (parent is IBreakVisualParenting)
                {
                    // The interface's Parent replaces the visual parent for this one step. Later
                    // steps use VisualTreeHelper.GetParent again unless the next element also
                    // implements the interface.
                    parent = ((IBreakVisualParenting)parent).Parent;
                }

                else
                {
                    parent = VisualTreeHelper.GetParent(parent);
                }
            }

            return null;
        }

        /// <summary>
        /// Finds the outermost ancestor of type T of the element
        /// </summary>
        /// <typeparam name="T">The specific type of the control to be found</typeparam>
        /// <param name="element">The element to start the search from</param>
        /// <returns>Control type T, otherwise null if not found</returns>
        public static T LastVisualAncestorOfType<T>(this DependencyObject element) where T : DependencyObject
        {
            // Walks all the way to the root and overwrites on each match, so the outermost T wins.
            T returnValue;

            returnValue = null;

            var parent = VisualTreeHelper.GetParent(element);

            while (parent != null)
            {
                if (parent is T)
                {
                    returnValue = (T)parent;
                }

                if (parent is IBreakVisualParenting)
                {
                    parent = ((IBreakVisualParenting)parent).Parent;
                }

                else
                {
                    parent = VisualTreeHelper.GetParent(parent);
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Finds a control of type T that are the closest to browsed container element
        /// </summary>
        /// <typeparam name="T">The specific type of the control to be found</typeparam>
        /// <param name="container">The searched container</param>
        /// <returns>Control type T, otherwise null if not found</returns>
        public static T FindControlByType<T>(this DependencyObject container) where T : DependencyObject
        {
            // A null name accepts any element of type T.
            return FindControlByType<T>(container, null); // no name check
        }

        /// <summary>
        /// Finds a control of type T that are the closest to browsed container element
        /// </summary>
        /// <typeparam name="T">The specific type of the control to be found</typeparam>
        /// <param name="container">The searched container</param>
        /// <param name="name">The name of the control to be searched</param>
        /// <returns>Control type T, otherwise null if not found</returns>
        public static T FindControlByType<T>(DependencyObject container, string name) where T : DependencyObject
        {
            // Depth-first, children in index order, each parent before its descendants. A T whose
            // name does not match still has its subtree searched. Names are compared with Equals,
            // so matching is case-sensitive. The single | evaluates both sides, so the Name value
            // is read even when name is null.
            T returnValue;

            // should initialize
            returnValue = null;

            // go through each page element
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(container); i++)
            {
                // if is the type of the control
                if (VisualTreeHelper.GetChild(container, i) is T)
                {
                    // check for the name value set
                    // of the selected type that is found and pass only if the name is matching the pre-set Name of the element
                    if ((VisualTreeHelper.GetChild(container, i).GetValue(FrameworkElement.NameProperty)).Equals(name) | name == null)
                    {
                        // make a statement to return
                        returnValue = (T)VisualTreeHelper.GetChild(container, i);

                        // stop the iteration
                        break;
                    }
                }

                // or if the has child count is greater than zero
                if (VisualTreeHelper.GetChildrenCount(VisualTreeHelper.GetChild(container, i)) > 0)
                {
                    // call this block to make a recursive congregation starting in returning true if is found
                    returnValue = FindControlByType<T>(VisualTreeHelper.GetChild(container, i), name);

                    // check if the return value is successfull in finding the element
                    // returns the value to stop the wasting of time if the control is found
                    if (returnValue != null)
                        break;
                }
            }

            // return value
            return returnValue;
        }

        /// <summary>
        /// Like FindControlByType for CustomTileView, but it stops only on a match whose own
        /// Visibility is Visible; the visibility of ancestors is not considered. If no visible
        /// match is found, whatever was assigned last is returned. That may be null or a matching
        /// view that is not visible, so callers must check Visibility themselves.
        /// </summary>
        public static CustomTileView FindActiveTileView(this DependencyObject container, string name) 
        {
            CustomTileView returnValue;
            
            returnValue = null;
            
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(container); i++)
            {
                // if is the type of the control
                if (VisualTreeHelper.GetChild(container, i) is CustomTileView)
                {
                    // check for the name value set
                    // of the selected type that is found and pass only if the name is matching the pre-set Name of the element
                    if ((VisualTreeHelper.GetChild(container, i).GetValue(FrameworkElement.NameProperty)).Equals(name) | name == null)
                    {
                        // make a statement to return
                        returnValue = (CustomTileView)VisualTreeHelper.GetChild(container, i);

                        if (returnValue != null && returnValue.Visibility == Visibility.Visible) {
                            break;
                        }

                        // a matching tile view that is not visible is skipped together with its children
                        continue;
                    }
                }

                // or if the has child count is greater than zero
                if (VisualTreeHelper.GetChildrenCount(VisualTreeHelper.GetChild(container, i)) > 0)
                {
                    // call this block to make a recursive congregation starting in returning true if is found
                    returnValue = FindActiveTileView(VisualTreeHelper.GetChild(container, i), name);

                    // check if the return value is successfull in finding the element
                    // returns the value to stop the wasting of time if the control is found
                    if (returnValue != null && returnValue.Visibility == Visibility.Visible) {
                        break;
                    }
                }
            }

            // return value
            return returnValue;
        }

        /// <summary>
        /// Lazy pre-order walk over all descendants, not including root. Each level's child count
        /// is read when enumeration reaches that node. Because iterators are nested, each yielded
        /// item passes through one iterator per level of depth.
        /// </summary>
        public static IEnumerable<DependencyObject> GetVisuals(this DependencyObject root)
        {
            int count = VisualTreeHelper.GetChildrenCount(root);

            for (int i = 0; i < count; i++)
            {
                var child = VisualTreeHelper.GetChild(root, i);

                yield return child;

                foreach (var descendant in child.GetVisuals())
                {
                    yield return descendant;
                }
            }
        }

        /// <summary>
        /// Finds a visual parents children within the tree
        /// </summary>
        /// <typeparam name="T">Element for input</typeparam>
        /// <param name="parent">Parent Element</param>
        /// <param name="name">Child element to find</param>
        /// <returns></returns>
        public static T FindVisualChildByName<T>(DependencyObject parent, string name) where T : DependencyObject
        {
            // Stops at the first element, depth-first, whose Name equals name. If that element is
            // not a T, the result is null and later elements with the same name are not checked.
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(parent); i++)
            {
                var child = VisualTreeHelper.GetChild(parent, i);
                if (child.GetValue(FrameworkElement.NameProperty) as string == name)
                {
                    return child as T;
                }
                else
                {
                    var result = FindVisualChildByName<T>(child, name);
                    if (result != null)
                        return result;
                }
            }

            return null;
        }

        /// <summary>
        /// Determines whether the specified <see cref="DependencyObject"/> is in
        /// the visual tree.
        /// </summary>
        /// <param name="element">The element.</param>
        /// <returns>
        /// <c>true</c> if the specified <see cref="DependencyObject"/> is in the visual
        /// tree; otherwise <c>false</c>.
        /// </returns>
        public static bool IsInVisualTree(this DependencyObject element)
        {
            // Uses Application.Current.RootVisual as the ancestor. An element in a tree not rooted
            // there gives false.
            return element.IsInVisualTree(Application.Current.RootVisual);
        }

        /// <summary>
        /// Determines whether the specified <see cref="DependencyObject"/> is in the
        /// visual tree rooted at <paramref name="ancestor"/>.
        /// </summary>
        /// <param name="element">The element.</param>
        /// <param name="ancestor">The ancestor.</param>
        /// <returns>
        /// <c>true</c> if the specified <see cref="DependencyObject"/> is in the visual
        /// tree rooted at <paramref name="ancestor" />; otherwise <c>false</c>.
        /// </returns>
        public static bool IsInVisualTree(this DependencyObject element, DependencyObject ancestor)
        {
            // The walk includes element itself, so an element counts as inside its own tree.
            // IBreakVisualParenting is not followed here.
            for (var current = element; current != null; current = VisualTreeHelper.GetParent(current))
            {
                if (current == ancestor)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// False when ele is outside the root visual's tree. Otherwise walks up, stopping before
        /// topParent or at the first parent that is not a FrameworkElement. Returns false only if
        /// something on the way is Collapsed.
        /// </summary>
        public static bool IsVisible(this FrameworkElement ele, FrameworkElement topParent = null)
        {
            if (ele.IsInVisualTree())
                while (ele != topParent && ele != null)
                {
                    if (ele.Visibility == Visibility.Collapsed)
                        return false;
                    ele = VisualTreeHelper.GetParent(ele) as FrameworkElement;
                }
            else
                return false;
            return true;
        }

        /// <summary>
        /// Same as FirstVisualAncestorOfType, but it always follows VisualTreeHelper.GetParent and
        /// ignores IBreakVisualParenting.
        /// </summary>
        public static T GetParentObjectOfType<T>(DependencyObject dependencyObject) where T : DependencyObject
        {
            if (dependencyObject == null)
                return null;

            DependencyObject parentObject = VisualTreeHelper.GetParent(dependencyObject);

            while (parentObject != null)
            {
                if (parentObject is T)
                {
                    return parentObject as T;
                }

                parentObject = VisualTreeHelper.GetParent(parentObject);
            }

            return null;
        }

        /// <summary>
        /// Used on controls that need to interrupt the logical chain.
        /// </summary>
        public interface IBreakVisualParenting
        {
            #region Properties (1) 

            /// <summary>
            /// Gets an object representing the 'parent' that will be considered
            /// a proper continuation of the visual tree for FirstVisualAncestorOfType.
            /// </summary>
            DependencyObject Parent
            { get; }

            #endregion Properties 
        }
    }
}
