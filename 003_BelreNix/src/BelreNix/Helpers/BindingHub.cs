/*
 * Gives a bare FrameworkElement nine untyped dependency property slots so that several independent
 * bindings can be gathered on one element and read together, for example by a trigger that checks
 * more than one condition. Each slot is registered with no metadata, so it starts as null and
 * takes a value of any type. The CLR wrappers do nothing beyond GetValue and SetValue.
 */
using System.Windows;

namespace BelreNix.Helpers
{
    /// <summary>
    /// Allows you to have multiple properties in your trigger to create a pseudo multibinding.
    /// More info: http://tech.pro/tutorial/910/wpf-using-multibinding-with-a-trigger
    /// </summary>
    public class BindingHub : FrameworkElement
    {
        /// <summary>
        /// Registered without metadata, so the slot defaults to null and has no change callback.
        /// The name string is the key that XAML bindings resolve, so it must stay unique per owner
        /// type.
        /// </summary>
        public static readonly DependencyProperty Property1Property = DependencyProperty.Register("Property1", typeof(object), typeof(BindingHub));
        /// <summary>
        /// Any logic added to this wrapper would be skipped when XAML or a binding sets the value,
        /// because WPF calls SetValue on the registered property directly.
        /// </summary>
        public object Property1
        {
            get { return GetValue(Property1Property); }
            set { SetValue(Property1Property, value); }
        }

        /// <summary>
        /// Follows the same pattern as Property1. Every slot is typed as object, so any value is
        /// accepted without a type check.
        /// </summary>
        public static readonly DependencyProperty Property2Property = DependencyProperty.Register("Property2", typeof(object), typeof(BindingHub));
        public object Property2
        {
            get { return GetValue(Property2Property); }
            set { SetValue(Property2Property, value); }
        }

        public static readonly DependencyProperty Property3Property = DependencyProperty.Register("Property3", typeof(object), typeof(BindingHub));
        public object Property3
        {
            get { return GetValue(Property3Property); }
            set { SetValue(Property3Property, value); }
        }

        public static readonly DependencyProperty Property4Property = DependencyProperty.Register("Property4", typeof(object), typeof(BindingHub));
        public object Property4
        {
            get { return GetValue(Property4Property); }
            set { SetValue(Property4Property, value); }
        }

        public static readonly DependencyProperty Property5Property = DependencyProperty.Register("Property5", typeof(object), typeof(BindingHub));
        public object Property5
        {
            get { return GetValue(Property5Property); }
            set { SetValue(Property5Property, value); }
        }

        public static readonly DependencyProperty Property6Property = DependencyProperty.Register("Property6", typeof(object), typeof(BindingHub));
        public object Property6
        {
            get { return GetValue(Property6Property); }
            set { SetValue(Property6Property, value); }
        }

        public static readonly DependencyProperty Property7Property = DependencyProperty.Register("Property7", typeof(object), typeof(BindingHub));
        public object Property7
        {
            get { return GetValue(Property7Property); }
            set { SetValue(Property7Property, value); }
        }

        public static readonly DependencyProperty Property8Property = DependencyProperty.Register("Property8", typeof(object), typeof(BindingHub));
        public object Property8
        {
            get { return GetValue(Property8Property); }
            set { SetValue(Property8Property, value); }
        }

        /// <summary>
        /// This is the last of the nine slots. A tenth needs its own Register call with a new name,
        /// because registering a duplicate name on BindingHub throws when the type is initialized.
        /// </summary>
        public static readonly DependencyProperty Property9Property = DependencyProperty.Register("Property9", typeof(object), typeof(BindingHub));
        public object Property9
        {
            get { return GetValue(Property9Property); }
            set { SetValue(Property9Property, value); }
        }
    }
}
