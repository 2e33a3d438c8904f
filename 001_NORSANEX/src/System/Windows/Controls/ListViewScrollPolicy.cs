using System.Windows;
using System.Windows.Controls;

namespace System.Windows.Controls
{
    /// <summary>
    /// Chooses the scroll behavior when items change: Top keeps the offset, Bottom follows the last
    /// item.
    /// </summary>
    public enum ListViewScrollPolicy
    {
        /// <summary>
        /// Retain the current vertical offset.
        /// </summary>
        Top,
        /// <summary>
        /// keep the last item visible.
        /// </summary>
        Bottom
    }
}
