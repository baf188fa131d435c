using System;
using System.Windows.Data;
using System.Windows;

namespace WpfApplication13
{
    /// <summary>
    /// Shortcut for binding a dependency property to a named property on a source object in code.
    /// </summary>
    public class Binding_Class
    {
        /// <summary>
        /// Creates a TwoWay binding that writes back on each change. The converter must implement
        /// IValueConverter or the cast throws. A null converter leaves the binding without one.
        /// </summary>
        public static void BD_(Binding binding,object source,string path,DependencyObject target,DependencyProperty property,object converter)
        {
            // The binding parameter is replaced by a new Binding, so the caller's Binding object is
            // neither used nor changed.
            binding = new Binding();
            binding.Source = source;
            binding.Path = new PropertyPath(path);
            binding.Mode = BindingMode.TwoWay;
            binding.Converter = (System.Windows.Data.IValueConverter)(converter);
            binding.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
            BindingOperations.SetBinding(target, property, binding);
        }
        /// <summary>
        /// Same binding as the overload above, without a converter.
        /// </summary>
        public static void BD_(Binding binding, object source, string path, DependencyObject target, DependencyProperty property)
        {
            binding = new Binding();
            binding.Source = source;
            binding.Path = new PropertyPath(path);
            binding.Mode = BindingMode.TwoWay;
            binding.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
            BindingOperations.SetBinding(target, property, binding);
        }
    }
}
