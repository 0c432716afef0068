using System.Windows;
using Sepecific6208;



namespace CDCM6208
{
    /// <summary>
    /// This class is the Code Behind of main window, defining its default button behavior.
    /// </summary>
    public partial class MainWindow : Window
    {
		/// <summary>
		/// Initializes a new instance of the <see cref="MainWindow"/> class.
		/// </summary>
        public MainWindow()
        {
            this.InitializeComponent();
			
			// Cleanup runs as the window starts closing, before it is gone.
			this.Closing += (s, e) => CDCM6208.ViewModel.ViewModelLocator.Cleanup();
        }

		/// <summary>
		/// Moves the focus to the default button when it is clicked.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
	    private void DefaultButton_Click(object sender, RoutedEventArgs e)
	    {
		    // Taking focus makes a focused text box lose focus, so its binding can update before
		    // the default action uses the value.
		    DefaultButton.Focus();
	    }

		/// <summary>
		/// Loads the first file dropped on the window.
		/// </summary>
		private void Window_Drop(object sender, DragEventArgs e)
		{
			var files = e.Data.GetData(DataFormats.FileDrop) as string[];
			if (files != null)
			{
				((CDCM6208.ViewModel.TopLevelVM)DataContext).LoadfromDragNDrop(files[0]);
			}
		}
    }
}
