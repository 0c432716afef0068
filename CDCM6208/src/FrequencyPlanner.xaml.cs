using System.Windows;

namespace CDCM6208
{
    /// <summary>
    /// Interaction logic for FrequencyPlanner.xaml
    /// </summary>
    public partial class FrequencyPlanner : Window
    {
        public FrequencyPlanner()
        {
            InitializeComponent();
        }
    }
}
