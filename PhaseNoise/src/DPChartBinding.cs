/*
 * Registers two attached properties that each hold a Binding. Setting one on a chart series in
 * markup runs a callback that copies the binding onto the series' own independent or dependent
 * value binding.
 */
using System.Windows;
using System.Windows.Controls.DataVisualization.Charting;
using System.Windows.Data;

namespace PhaseNoise
{
    /// <summary>
    /// Attached properties that pass value bindings on to a chart series
    /// </summary>
    public class DPChartBinding : DependencyObject
    {

        /// <summary>
        /// The callback runs on each value change and casts the owner to DataPointSeries, so these
        /// properties belong only on a series; any other object makes the cast throw.
        /// </summary>
        public static readonly DependencyProperty IndependentValueBindingProperty =
            DependencyProperty.RegisterAttached("IndependentValueBinding",
            typeof(Binding), typeof(DPChartBinding), new PropertyMetadata(
                new PropertyChangedCallback(delegate(DependencyObject obj,
                   DependencyPropertyChangedEventArgs e)
        {
            ((DataPointSeries)obj).IndependentValueBinding = (Binding)e.NewValue;
        })));

        /// <summary>
        /// WPF finds this Get/Set pair by the registered name, so renaming one without the other
        /// breaks markup use.
        /// </summary>
        public static Binding GetIndependentValueBinding(DependencyObject obj)
        {
            return (Binding)obj.GetValue(IndependentValueBindingProperty);
        }

        public static void SetIndependentValueBinding(DependencyObject obj, Binding value)
        {
            obj.SetValue(IndependentValueBindingProperty, value);
        }

        /// <summary>
        /// Mirrors the independent property, forwarding the new Binding to DependentValueBinding.
        /// </summary>
        public static readonly DependencyProperty DependentValueBindingProperty =
            DependencyProperty.RegisterAttached("DependentValueBinding",
            typeof(Binding), typeof(DPChartBinding), new PropertyMetadata(
                new PropertyChangedCallback(delegate(DependencyObject obj,
                   DependencyPropertyChangedEventArgs e)
        {
            ((DataPointSeries)obj).DependentValueBinding = (Binding)e.NewValue;
        })));

        public static Binding GetDependentValueBinding(DependencyObject obj)
        {
            return (Binding)obj.GetValue(DependentValueBindingProperty);
        }

        public static void SetDependentValueBinding(DependencyObject obj, Binding value)
        {
            obj.SetValue(DependentValueBindingProperty, value);
        }
    }
}
