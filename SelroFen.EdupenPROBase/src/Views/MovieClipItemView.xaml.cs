/*
 * Code-behind for a movie clip view. When the view loads, it starts playback and, if the data
 * context is a MovieClipItemViewModel, hands its media element to that view model.
 */
using System.Windows.Controls;
using SelroFen.EdupenPRO.ViewModels;
using System.Windows;

namespace SelroFen.EdupenPRO.Views
{
    /// <summary>
    /// Interaction logic for MovieClipItemView.xaml
    /// </summary>
    public partial class MovieClipItemView : ClipItemViewBase
    {
        public MovieClipItemView() : base()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(MovieClipItemView_Loaded);
        }

        private void MovieClipItemView_Loaded(object sender, RoutedEventArgs e)
        {
            
            // Playback starts even when the data context is not a MovieClipItemViewModel.
            MediaControl.Play();
            MovieClipItemViewModel movieClipItemVM = this.DataContext as MovieClipItemViewModel;
            if (movieClipItemVM != null)
            {
                movieClipItemVM.MediaControl = this.MediaControl;
            }
        }
    }
}
