/*
 * Code-behind for the hand sub-menu view; its constructor only loads the XAML-defined layout
 * through InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using SelroFen.EdupenPRO.ViewModels;

namespace SelroFen.EdupenPRO.Views
{
    /// <summary>
    /// Interaction logic for SubMenuHandView.xaml
    /// </summary>
    public partial class SubMenuHandView : UserControl
    {
        public SubMenuHandView()
        {
            InitializeComponent();
        }
    }
}
