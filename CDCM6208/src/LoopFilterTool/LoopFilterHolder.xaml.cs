using System.Windows;

namespace LoopFilterTool.Classes
{
    /// <summary>
    /// The loop-filter tool: shows the LFGlobals values and lets the design ones be edited.
    /// </summary>
    public partial class LoopFilterHolder : Window
    {
        public LoopFilterHolder()
        {
            InitializeComponent();
            DataContext = LFGlobals.Instance;
        }

        private void ApplyButton_Click(object sender, RoutedEventArgs e)
        {
            LFGlobals.Instance.OnApply();
        }

        private void PhaseNoiseButton_Click(object sender, RoutedEventArgs e)
        {
            LFGlobals.Instance.RunPhaseNoise();
        }
    }
}
