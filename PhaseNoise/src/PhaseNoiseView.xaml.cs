/*
 * Copies a bitmap snapshot of the chart AChart to the system clipboard when the window's button is
 * clicked.
 */
using System.Windows;
using System.Windows.Controls.DataVisualization.Charting;
using System.Windows.Media.Imaging;
using System.Windows.Controls;
using System.Windows.Media;

namespace PhaseNoise
{
    /// <summary>
    /// Interaction logic for PhaseNoiseView.xaml
    /// </summary>
    public partial class PhaseNoiseView : Window
    {
        public PhaseNoiseView()
        {
            this.InitializeComponent();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Casting truncates the layout size, so an ActualWidth of 300.6 gives 300, then 301;
            // the height gets no extra pixel.
            int width = (int)AChart.ActualWidth + 1;
            int height = (int)AChart.ActualHeight;

            // At 96 DPI, one bitmap pixel matches one WPF device-independent unit.
            RenderTargetBitmap rtb = new RenderTargetBitmap(width, height, 96, 96, PixelFormats.Pbgra32);
            rtb.Render(AChart);

            Clipboard.SetImage(rtb);
        }
        
    }
}
