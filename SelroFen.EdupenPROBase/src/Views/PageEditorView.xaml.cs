using System.Windows;
using System.Windows.Controls;
using SelroFen.EdupenPRO.ViewModels;

namespace SelroFen.EdupenPRO.Views
{
    public partial class PageEditorView : UserControl
    {

        /// <summary>
        /// Holds the most recently constructed view.
        /// </summary>
        public static PageEditorView Instance => _instance;
        private static PageEditorView _instance;

        public PageEditorView()
        {
            Loaded += PageEditorView_Loaded;

            this.InitializeComponent();
            _instance = this;
        }

        void PageEditorView_Loaded(object sender, RoutedEventArgs e)
        {
            // Passes the XAML-defined InkScreen to the view model once the view has loaded;
            // nothing happens when the DataContext is not a PageEditorViewModel.
            PageEditorViewModel vm = DataContext as PageEditorViewModel;
            if (vm != null)
                vm.InkScreen = this.InkScreen;
        }
    }
}
