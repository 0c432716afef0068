using System;
using System.Windows;

namespace Common
{
    /// <summary>
    /// Small modal window that asks for one line of text. OK closes it and hands the text to the
    /// callback; Cancel closes it without calling anything.
    /// </summary>
    public partial class InputDialog : Window
    {
        private bool _IsPassword;
        private Action<string> _OnOk;

        public InputDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// With isPassword the text is typed into a PasswordBox instead of a TextBox.
        /// </summary>
        public static void CreateInputDialog(bool isPassword, Action<string> onOk, string prompt, string defaultText)
        {
            var dialog = new InputDialog();
            dialog._IsPassword = isPassword;
            dialog._OnOk = onOk;
            dialog.PromptText.Text = prompt;
            if (isPassword)
            {
                dialog.InputText.Visibility = Visibility.Collapsed;
                dialog.InputPassword.Visibility = Visibility.Visible;
                dialog.InputPassword.Password = defaultText;
            }
            else
            {
                dialog.InputText.Text = defaultText;
            }
            dialog.ShowDialog();
        }

        private void OkButton_Click(object sender, RoutedEventArgs e)
        {
            Close();
            _OnOk(_IsPassword ? InputPassword.Password : InputText.Text);
        }
    }
}
