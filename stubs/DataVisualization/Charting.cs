// Stand-in for the WPF Toolkit charting assembly, which no package registry here serves. It
// holds only the members the phase-noise window uses and draws nothing: the series keep their
// data and bindings, but no curve is rendered.
using System;
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace System.Windows.Controls.DataVisualization.Charting
{
    /// <summary>
    /// Holds the series written inside it; as items they share the chart's DataContext.
    /// </summary>
    public class Chart : ItemsControl
    {
    }

    /// <summary>
    /// A series of points taken from ItemsSource; the two bindings pick each point's x and y.
    /// </summary>
    public class DataPointSeries : Control
    {
        public static readonly DependencyProperty ItemsSourceProperty =
            DependencyProperty.Register("ItemsSource", typeof(IEnumerable), typeof(DataPointSeries));

        public IEnumerable ItemsSource
        {
            get { return (IEnumerable)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        public object Title { get; set; }

        public Binding IndependentValueBinding { get; set; }

        public Binding DependentValueBinding { get; set; }
    }

    public class LineSeries : DataPointSeries
    {
    }
}

namespace System.Windows.Controls.DataVisualization
{
    /// <summary>
    /// A range between two values; the default one holds no data.
    /// </summary>
    public struct Range<T> where T : IComparable
    {
        private bool _HasData;
        private T _Minimum;
        private T _Maximum;

        public Range(T minimum, T maximum)
        {
            _HasData = true;
            _Minimum = minimum;
            _Maximum = maximum;
        }

        public bool HasData
        {
            get { return _HasData; }
        }

        public T Minimum
        {
            get { return _Minimum; }
        }

        public T Maximum
        {
            get { return _Maximum; }
        }
    }
}
