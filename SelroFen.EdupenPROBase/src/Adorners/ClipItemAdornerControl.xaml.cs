/*
 * Sizes a control to a clip item, shares the item's data context and transform, and shows the
 * control as an adorner on the page editor's ink screen until Close removes it. Close needs a
 * prior Show, since it removes the adorner that Show stored.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using SelroFen.EdupenPRO.ViewModels;
using SelroFen.EdupenPRO.Views;
using System.Windows.Controls.Primitives;

namespace SelroFen.EdupenPRO.Adorners
{
    /// <summary>
    /// ClipItemAdornerControl.xaml
    /// </summary>
    public partial class ClipItemAdornerControl : UserControl
    {
        private ClipItemAdorner _adorner;

        /// <summary>
        /// Clip Item Adorner Control
        /// </summary>
        public ClipItemAdornerControl()
        {
            InitializeComponent();
        }


        public void Show(UserControl targetControl)
        {
            Width = targetControl.ActualWidth;
            Height = targetControl.ActualHeight;

            DataContext = targetControl.DataContext;
            // The target's DataContext must be a ClipItemViewModel; sharing its TransformSet makes
            // this control move, scale and turn with the item.
            RenderTransform = (targetControl.DataContext as ClipItemViewModel).TransformSet;

            _adorner = new ClipItemAdorner(PageEditorViewModel.Instance.InkScreen, this);
            AdornerLayer.GetAdornerLayer(PageEditorViewModel.Instance.InkScreen).Add(_adorner);
        }

        public void Close()
        {
            AdornerLayer.GetAdornerLayer(PageEditorViewModel.Instance.InkScreen).Remove(_adorner);
        }
    }
}
