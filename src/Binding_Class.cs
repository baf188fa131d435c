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
        /// Creates a TwoWay binding that writes back on each change. f must implement
        /// IValueConverter or the cast throws. A null f leaves the binding without a converter.
        /// </summary>
        public static void BD_(Binding a,object b,string c,DependencyObject d,DependencyProperty e,object f)
        {
            // Parameter a is replaced by a new Binding, so the caller's Binding object is neither
            // used nor changed.
            a = new Binding();
            a.Source = b;
            a.Path = new PropertyPath(c);
            a.Mode = BindingMode.TwoWay;
            a.Converter = (System.Windows.Data.IValueConverter)(f);
            a.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
            BindingOperations.SetBinding(d, e, a);
        }
        /// <summary>
        /// Same binding as the overload above, without a converter.
        /// </summary>
        public static void BD_(Binding a, object b, string c, DependencyObject d, DependencyProperty e)
        {
            a = new Binding();
            a.Source = b;
            a.Path = new PropertyPath(c);
            a.Mode = BindingMode.TwoWay;
            a.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
            BindingOperations.SetBinding(d, e, a);
        }
    }
}
