/*
 * Colours a VCO frequency black when it lies within VCOMin to VCOMax inclusive, otherwise red. A
 * null or non-double value fails both comparisons and gets red.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;
using Common;


namespace CDCM6208
{
	class VCOValueConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			double? d = value as double?;
			if (d <= GlobalValues.Instance.VCOMax && d >= GlobalValues.Instance.VCOMin)
			{
				return new SolidColorBrush(Colors.Black);
			}

			return new SolidColorBrush(Colors.Red);
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotSupportedException();
		}
	}
}
