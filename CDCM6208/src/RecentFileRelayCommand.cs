/*
 * Holds one recent-file path as a bindable item whose Command loads register settings from that
 * path and then clears the global unsaved-changes flag. The command is enabled only while the path
 * is non-empty.
 */
using System;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using System.Windows;

namespace CDCM6208
{
    public class RecentFileRelayCommand : ViewModelBase
    {
        private string _FilePath;
        public RelayCommand Command { get; set; }
        private CommonReadWrite _ReadWrite;
        private Action _Refresh;

        public string FilePath
        {
            get
            {
                return _FilePath;
            }
            set
            {
                _FilePath = value;
                // Re-queries HaveFile so bound controls enable or disable as the path changes.
                // This needs Command to exist, which the constructor guarantees.
                Command.RaiseCanExecuteChanged();
                RaisePropertyChanged("FilePath");
            }
        }
		public RecentFileRelayCommand(string filePath, CommonReadWrite readWrite, Action refresh)
		{
			// The backing field is set directly because Command is not yet created, and the
			// property setter would call it.
			_FilePath = filePath;
            _ReadWrite = readWrite;
            _Refresh = refresh;
            Command = new RelayCommand(OpenFile, HaveFile);
		}

        public void OpenFile()
        {
            _ReadWrite.LoadRegistersCommand(_FilePath, _Refresh);
            Common.GlobalValues.Instance.HasUnsavedChanges = false;
        }

        public bool HaveFile()
        {
            return !string.IsNullOrEmpty(_FilePath);
        }
	}
}
