/*
 * Code-behind for a XAML resource dictionary; the constructor loads its resources through
 * InitializeComponent.
 */
using System.Windows;
namespace SelroFen.EdupenPRO.Templates
{
    /// <summary>
    /// Interaction logic for ClipItemAdornerControl.xaml
    /// </summary>
    public partial class ClipItemAdornerControl : ResourceDictionary
    {
        public ClipItemAdornerControl()
        {
            InitializeComponent();
 
        }
    }
}
