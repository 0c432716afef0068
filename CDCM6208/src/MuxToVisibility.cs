/*
 * Maps a mux value to Visible only when it is the integer 0; any other number, null or non-integer
 * value gives Collapsed.
 */
using System;
using System.Windows.Data;
using System.Windows;
namespace CDCM6208
{
	class MuxToVisibility : IValueConverter
	{

		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			int? x = value as int?;
			switch (x)
			{
				case 0:
					return Visibility.Visible;
				default:
					return Visibility.Collapsed;
			}
		}

		public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			throw new NotSupportedException();
		}
	}
}
