/*
 * Code-behind for the system sub-menu view; its constructor only loads the XAML-defined layout
 * through InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using SelroFen.EdupenPRO.ViewModels;

namespace SelroFen.EdupenPRO.Views
{
    /// <summary>
    /// Interaction logic for SubMenuSystemView.xaml
    /// </summary>
    public partial class SubMenuSystemView : UserControl
    {
        public SubMenuSystemView()
        {
            InitializeComponent();
        }
    }
}
