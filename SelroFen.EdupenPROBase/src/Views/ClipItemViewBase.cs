/*
 * Gives each clip view its placement, adorner and touch handling from the ClipItemViewModel in its
 * DataContext. The render transform is bound to the view model's TransformSet, so the handlers
 * only change TransT, RotateT and ScaleT. Loaded, DataContextChanged and PropertyChanged all lead
 * into UpdateClipState, which acts only once the view is loaded. A gesture is recorded from
 * ManipulationStarting to ManipulationCompleted as one undo step.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using SelroFen.EdupenPRO.Adorners;
using SelroFen.EdupenPRO.UndoRedoCommands;
using SelroFen.EdupenPRO.ViewModels;

namespace SelroFen.EdupenPRO.Views
{
    /// <summary>
    /// Base of the clip views: places the clip by its view model's transforms, shows its adorner
    /// controls while IsAdornerControlVisible is set, and lets touch move, turn and scale it
    /// while AdornerTransformEnabled is set.
    /// </summary>
    public class ClipItemViewBase : UserControl
    {
        private ClipItemViewModel _clip;
        private ClipItemAdornerControl _adornerControl;
        private ClipItemTransfromCI _transformStart;

        public ClipItemViewBase()
        {
            // A centre origin makes the bound rotation and scale pivot about the middle of the
            // clip instead of its top-left corner.
            RenderTransformOrigin = new Point(0.5, 0.5);
            SetBinding(RenderTransformProperty, new Binding("TransformSet"));

            DataContextChanged += ClipItemViewBase_DataContextChanged;
            Loaded += ClipItemViewBase_Loaded;
            Unloaded += ClipItemViewBase_Unloaded;
            ManipulationStarting += ClipItemViewBase_ManipulationStarting;
            ManipulationDelta += ClipItemViewBase_ManipulationDelta;
            ManipulationCompleted += ClipItemViewBase_ManipulationCompleted;
        }

        private void ClipItemViewBase_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Unhooking the old view model keeps it from driving this view after the DataContext
            // moves on.
            if (_clip != null)
                _clip.PropertyChanged -= Clip_PropertyChanged;

            _clip = DataContext as ClipItemViewModel;

            if (_clip != null)
                _clip.PropertyChanged += Clip_PropertyChanged;
        }

        /// <summary>
        /// A new clip is first placed in the middle of the page.
        /// </summary>
        private void ClipItemViewBase_Loaded(object sender, RoutedEventArgs e)
        {
            InkCanvas inkScreen = PageEditorViewModel.Instance.InkScreen;
            // Centres the clip once: a 1000×800 ink screen and a 200×100 clip give X = 400 and Y =
            // 350; PosInitialized keeps a later reload from moving the clip back.
            if (_clip != null && !_clip.PosInitialized && inkScreen != null)
            {
                _clip.TransT.X = (inkScreen.ActualWidth - ActualWidth) / 2;
                _clip.TransT.Y = (inkScreen.ActualHeight - ActualHeight) / 2;
                _clip.PosInitialized = true;
            }
            UpdateClipState();
        }

        private void ClipItemViewBase_Unloaded(object sender, RoutedEventArgs e)
        {
            // The adorner is closed when the view leaves the tree; loading again reopens it
            // through UpdateClipState if it is still wanted.
            CloseAdornerControl();
        }

        private void Clip_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "IsAdornerControlVisible" || e.PropertyName == "AdornerTransformEnabled")
            {
                UpdateClipState();
            }
        }

        private void UpdateClipState()
        {
            // Changes that arrive before loading are skipped here and applied when Loaded calls
            // this again.
            if (_clip == null || !IsLoaded)
                return;

            IsManipulationEnabled = _clip.AdornerTransformEnabled;

            // Only one adorner control is made per view, however often the properties are raised.
            if (_clip.IsAdornerControlVisible && _adornerControl == null)
            {
                _adornerControl = new ClipItemAdornerControl();
                _adornerControl.Show(this);
            }
            else if (!_clip.IsAdornerControlVisible)
            {
                CloseAdornerControl();
            }
        }

        private void CloseAdornerControl()
        {
            if (_adornerControl != null)
            {
                _adornerControl.Close();
                _adornerControl = null;
            }
        }

        private void ClipItemViewBase_ManipulationStarting(object sender, ManipulationStartingEventArgs e)
        {
            // Deltas are measured against the ink screen, the same space that TransT positions the
            // clip in.
            e.ManipulationContainer = PageEditorViewModel.Instance.InkScreen;
            // Undo puts back the transform the gesture started from.
            _transformStart = new ClipItemTransfromCI(_clip, _clip.TransT.X, _clip.TransT.Y,
                                                      _clip.RotateT.Angle, _clip.ScaleT.ScaleX, _clip.ScaleT.ScaleY);
            e.Handled = true;
        }

        private void ClipItemViewBase_ManipulationDelta(object sender, ManipulationDeltaEventArgs e)
        {
            _clip.TransT.X += e.DeltaManipulation.Translation.X;
            _clip.TransT.Y += e.DeltaManipulation.Translation.Y;
            // Scale multiplies per step, so two steps of 1.2 give 1.44, while translation and
            // rotation add.
            _clip.ScaleT.ScaleX *= e.DeltaManipulation.Scale.X;
            _clip.ScaleT.ScaleY *= e.DeltaManipulation.Scale.Y;
            _clip.RotateT.Angle += e.DeltaManipulation.Rotation;
            e.Handled = true;
        }

        private void ClipItemViewBase_ManipulationCompleted(object sender, ManipulationCompletedEventArgs e)
        {
            PageViewModel page = PageEditorViewModel.Instance.Page;
            if (page != null && _transformStart != null)
            {
                // Only the starting transform is pushed, once per gesture, so undo jumps back over
                // the whole drag; with no page open nothing is recorded.
                page.CmdStack.Enqueue(_transformStart);
            }
            _transformStart = null;
            e.Handled = true;
        }
    }
}
