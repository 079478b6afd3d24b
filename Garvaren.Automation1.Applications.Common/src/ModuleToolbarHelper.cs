/*
 * Defines an attached property named ToolbarContent that lets any DependencyObject hold a
 * FrameworkElement, read and written through the static GetToolbarContent and SetToolbarContent
 * accessors.
 */
using System.Windows;
using System.Windows.Controls;

namespace Garvaren.Automation1.Applications.Core
{
    public class ModuleToolbarHelper
    {
        /// <summary>
        /// Registered with UserControl as owner type and empty PropertyMetadata, so the value is
        /// null until set.
        /// </summary>
        public static readonly DependencyProperty ToolbarContentProperty =
            DependencyProperty.RegisterAttached("ToolbarContent",
            typeof(FrameworkElement),
            typeof(UserControl),
            new PropertyMetadata());

        public static FrameworkElement GetToolbarContent(DependencyObject obj)
        {
            return (FrameworkElement)obj.GetValue(ToolbarContentProperty);
        }

        public static void SetToolbarContent(DependencyObject obj, FrameworkElement value)
        {
            obj.SetValue(ToolbarContentProperty, value);
        }
    }
}
