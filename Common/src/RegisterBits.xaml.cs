using System.Windows;

namespace Common
{
    /// <summary>
    /// Popup that lists the bits of one register; its DataContext is a RegisterBitsViewModel.
    /// </summary>
    public partial class RegisterBits : Window
    {
        public RegisterBits()
        {
            InitializeComponent();
        }
    }
}
