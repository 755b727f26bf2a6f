/*
 * Visual-tree search helpers built on VisualTreeHelper. One climbs to the nearest matching
 * ancestor, one descends to the first matching descendant, and one lazily yields every matching
 * descendant. An optional filter narrows the matches of type T.
 */
namespace Quavivex.UI.Extensions
{
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Media;

    internal static class WPFExtensions
    {
        public static T FindClosestVisualAncestor<T>(this DependencyObject element, Func<T, bool> filter = null)
            where T : class
        {
            // The search starts at the parent, so the element itself never matches. Past the root,
            // GetParent gives null and the loop returns null.
            do
            {
                element = VisualTreeHelper.GetParent(element);
                T targetElement = element as T;

                if (element is T)
                {
                    if (filter == null || filter(targetElement))
                    {
                        return targetElement;
                    }
                }
            } while (element != null);

            return null;
        }

        public static T FindVisualChild<T>(this DependencyObject element, Func<T, bool> filter = null)
           where T : class
        {
            int visualChildrenCount = VisualTreeHelper.GetChildrenCount(element);

            // Depth-first, testing each child before searching inside it. A match deep under the
            // first child is therefore returned before a direct match at the second child.
            for (int i = 0; i < visualChildrenCount; i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(element, i);
                T targetChild = child as T;

                if (child is T)
                {
                    if (filter == null || filter(targetChild))
                    {
                        return targetChild;
                    }
                }

                T visualChild = FindVisualChild<T>(child, filter);

                if (visualChild != null)
                {
                    return visualChild;
                }
            }

            return null;
        }

        /// <summary>
        /// Lazily yields every matching descendant in depth-first order, parent before its
        /// children; with deepSearch false, only the matching direct children. Only the visual
        /// tree is walked.
        /// </summary>
        public static IEnumerable<T> FindVisualDescendants<T>(this DependencyObject parent, Func<T, bool> filter = null, bool deepSearch = true)
          where T : DependencyObject
        {
            // Like any iterator, nothing runs until enumeration starts. A parent's children are
            // then collected in full before the first of them is yielded.
            List<Visual> visualChildren = new List<Visual>();
            int visualChildrenCount = VisualTreeHelper.GetChildrenCount(parent);

            for (int i = 0; i < visualChildrenCount; i++)
            {
                visualChildren.Add((Visual)VisualTreeHelper.GetChild(parent, i));
            }

            foreach (Visual child in visualChildren)
            {
                T castedChild = child as T;

                if (castedChild != null)
                {
                   if(filter == null || filter(castedChild))
                   {
                      yield return castedChild;
                   }
                }

                // The search also recurses into children that did not match, so the filter decides
                // only what is yielded, not how deep the search goes.
                if (deepSearch)
                {
                    foreach (T foundVisual in FindVisualDescendants<T>(child, filter, deepSearch))
                    {
                        yield return foundVisual;
                    }
                }
            }
        }
    }
}
