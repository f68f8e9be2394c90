/*
 * Code-behind for the text clip view; it only loads its XAML, and VM yields the data context as a
 * TextClipItemViewModel, or null for any other type.
 */
using SelroFen.EdupenPRO.ViewModels;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace SelroFen.EdupenPRO.Views
{
    /// <summary>
    /// TextClipItemView.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class TextClipItemView : ClipItemViewBase
    {
        private TextClipItemViewModel VM { get { return this.DataContext as TextClipItemViewModel; } }

        public TextClipItemView()
        {
            InitializeComponent();
        }
    }
}
