using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

namespace LORVARA.LordaRia.UI.WPF
{
    /// <summary>
    /// Helpers shared by the controls of the library
    /// </summary>
    public static class Tools
    {
        #region public methods

        /// <summary>
        /// Walks the visual tree below the given element and returns every descendant of type T, parents before their children
        /// </summary>
        /// <typeparam name="T">Type of the descendants to return</typeparam>
        /// <param name="parent">Element whose descendants are searched</param>
        /// <returns></returns>
        public static IEnumerable<T> FindVisualChildren<T>(DependencyObject parent) where T : DependencyObject
        {
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(parent); i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(parent, i);

                if (child is T found)
                {
                    yield return found;
                }

                foreach (T descendant in FindVisualChildren<T>(child))
                {
                    yield return descendant;
                }
            }
        }

        #endregion
    }
}
