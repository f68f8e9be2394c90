using SelroFen.EdupenPRO.ViewModels;
using System.Windows;

namespace SelroFen.EdupenPRO.Views
{
    /// <summary>
    /// Interaction logic for CamClipItemView.xaml
    /// </summary>
    public partial class CamClipItemView : ClipItemViewBase
    {
        public CamClipItemView()
        {
            // The handlers are attached before the XAML loads. The view model receives the control
            // only on Loaded.
            this.Loaded += new RoutedEventHandler(CamClipItemView_Loaded);
            this.Unloaded += new RoutedEventHandler(CamClipItemView_Unloaded);
            InitializeComponent();
        }

        /// <summary>
        /// Tells the view model the view has left the tree so it can stop using the image control.
        /// </summary>
        void CamClipItemView_Unloaded(object sender, RoutedEventArgs e)
        {
            CamClipItemViewModel camClipItemVM = this.DataContext as CamClipItemViewModel;
            if (camClipItemVM != null)
            {
                camClipItemVM.UnLoaded();
            }
        }
        /// <summary>
        /// Hands the image control to the view model once the view is loaded,
        /// when the data context is available.
        /// </summary>
        void CamClipItemView_Loaded(object sender, RoutedEventArgs e)
        {

                // If the data context is not a CamClipItemViewModel, no camera output is shown.
                CamClipItemViewModel camClipItemVM = this.DataContext as CamClipItemViewModel;
                if (camClipItemVM != null)
                {
                    // initialize the camera
                    camClipItemVM.SetCamContainer(CapImage);
                }
           
            
        }

      
    }
}
