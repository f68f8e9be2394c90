using System;
using System.Windows;
using SelroFen.EdupenPRO.Recorder.ViewModel;

namespace SelroFen.EdupenPRO.Recorder.Views
{
    /// <summary>
    /// The recorder's window: format, start, pause, resume and stop.
    /// </summary>
    public partial class RecorderWindowView : Window
    {
        public RecorderWindowView()
        {
            InitializeComponent();
            Closed += RecorderWindowView_Closed;
        }

        /// <summary>
        /// Lets the view model dispose the recorder control and open a new window later.
        /// </summary>
        private void RecorderWindowView_Closed(object sender, EventArgs e)
        {
            RecorderWindowViewModel.Instance.UnLoaded();
        }
    }
}
