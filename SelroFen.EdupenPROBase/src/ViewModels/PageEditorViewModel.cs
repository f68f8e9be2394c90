/*
 * Holds the one shared editor state behind the ink canvas: the current page, the canvas itself,
 * the input mode, the pen settings, and commands that add or remove clip items or clear strokes.
 * Setting InkScreen hooks the canvas's mouse, touch, manipulation and selection events. Mouse
 * events are routed by ScreenInput, so only EraseByRect has its own mouse handling, while touch
 * events drive two-finger panning of strokes and clips. Setting Page shows or hides the main
 * window, clears selection adorners and loads the page's children into the canvas, and that
 * clearing reads InkScreen, so the canvas must be set before any page is assigned. The clip
 * commands record undo items on the page's CmdStack; the plain AddClipItem and RemoveClipItem
 * methods do not.
 */
using SelroFen.EdupenPRO.Adorners;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Printing;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;

namespace SelroFen.EdupenPRO.ViewModels
{
    public class PageEditorViewModel : EdupenPROViewModelBase
    {
        /// <summary>
        /// Created lazily on the first read of Instance; the private constructor makes it the only
        /// instance.
        /// </summary>
        private static PageEditorViewModel _instance;
        public static PageEditorViewModel Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new PageEditorViewModel();
                }
                return _instance;
            }
        }

        private PageEditorViewModel() { }

        private PageViewModel _page;
        /// <summary>
        /// A non-null page shows the main window and null hides it. Stroke adorners and clip
        /// transform handles from the previous page are cleared before the new page fills the
        /// canvas children. The clearing also runs for null.
        /// </summary>
        public PageViewModel Page
        {
            get { return _page; }
            set
            {
                _page = value;
                OnPropertyChanged();

                if (_page == null)
                    WindowManager.IsMainWindowVisible = false;
                else
                    WindowManager.IsMainWindowVisible = true;

                this.CmdClearSelection.Execute(null);

                if (_page != null)
                {
                    if (InkScreen != null)
                    {
                        _page.FillChildren(InkScreen.Children);
                    }
                }
            }
        }

        private InkCanvas _inkScreen;
        /// <summary>
        /// A non-null canvas gets the pen cursor, and this view model subscribes to its input and
        /// selection events; the handlers are attached on each non-null assignment.
        /// </summary>
        public InkCanvas InkScreen
        {
            get { return _inkScreen; }
            set
            {
                _inkScreen = value;
                OnPropertyChanged();
                if (_inkScreen != null)
                {
                    _inkScreen.Cursor = Cursors.Pen;
                    _inkScreen.MouseLeftButtonDown += InkScreen_MouseLeftButtonDown;
                    _inkScreen.MouseLeftButtonUp += InkScreen_MouseLeftButtonUp;
                    _inkScreen.MouseMove += InkScreen_MouseMove;
                    _inkScreen.MouseLeave += InkScreen_MouseLeave;
                    _inkScreen.TouchEnter += InkScreen_TouchEnter;
                    _inkScreen.TouchLeave += InkScreen_TouchLeave;
                    _inkScreen.ManipulationStarting += InkScreen_ManipulationStarting;
                    _inkScreen.ManipulationDelta += InkScreen_ManipulationDelta;
                    _inkScreen.SelectionChanged += _inkScreen_SelectionChanged;
                }
            }
        }

        #region CanvasMove(터치)
        /// <summary>
        /// Number of touches currently on the canvas, counted only while CanvasMoveEnabled is true.
        /// </summary>
        private int _touchCount4CanvasMove;
        /// <summary>
        /// EditingMode saved when panning starts and put back when fewer than two touches remain.
        /// </summary>
        private InkCanvasEditingMode _tmpEditingMode4CanvasMove;
        /// <summary>
        /// True while two or more touches are panning the canvas.
        /// </summary>
        private bool _isOncanvasMove;
        private void InkScreen_TouchEnter(object sender, TouchEventArgs e)
        {
            CanvasMove_TouchEnter(sender, e);
        }
        private void InkScreen_TouchLeave(object sender, TouchEventArgs e)
        {
            CanvasMove_TouchLeave(sender, e);
        }
        private void InkScreen_ManipulationStarting(object sender, ManipulationStartingEventArgs e)
        {
            CanvasMove_ManipulationStarting(sender, e);
        }
        private void InkScreen_ManipulationDelta(object sender, ManipulationDeltaEventArgs e)
        {
            CanvasMove_ManipulationDelta(sender, e);
        }
        
        private bool _canvasMoveEnabled = true;
        /// <summary>
        /// Each change is written to the user settings and saved at once.
        /// </summary>
        public bool CanvasMoveEnabled
        {
            get { return _canvasMoveEnabled; }
            set
            {
                _canvasMoveEnabled = value;
                OnPropertyChanged();
                Properties.EdupenPROBaseSettings.Default.CanvasMoveEnabled = _canvasMoveEnabled;
                Properties.EdupenPROBaseSettings.Default.Save();
            }
        }
        /// <summary>
        /// From the second finger onward, drawing stops and the canvas pans instead. Any rectangle
        /// erase in progress is cancelled, and the editing mode is saved so it can be restored
        /// later; further fingers while panning leave the saved mode as it is.
        /// </summary>
        private void CanvasMove_TouchEnter(object sender, TouchEventArgs e)
        {
            if (CanvasMoveEnabled)
            {
                _touchCount4CanvasMove++;
                // Example: the first finger makes the count 1 and nothing changes; the second
                // makes it 2 and panning starts; a third makes it 3 and the saved mode stays as it
                // is.
                if (_touchCount4CanvasMove > 1 && !_isOncanvasMove)             // 터치가 2개 이상일 때
                {
                    if (_isOnEraseByRect)
                    {
                        ClearEraseByRectAction();           // 사각형 영역지우개 액션 종료
                    }

                    _tmpEditingMode4CanvasMove = this.EditingMode;
                    this.EditingMode = InkCanvasEditingMode.None;
                    // Manipulation events, handled below, only arrive while this is true.
                    this.InkScreen.IsManipulationEnabled = true;
                    _isOncanvasMove = true;
                }
            }
        }

        private void CanvasMove_TouchLeave(object sender, TouchEventArgs e)
        {
            if (CanvasMoveEnabled)
            {
                _touchCount4CanvasMove--;
                // Example: going from 2 touches to 1 ends panning, restores the saved editing mode
                // and switches manipulation off, so the remaining finger does not pan.
                if (_touchCount4CanvasMove < 2 && _isOncanvasMove)
                {
                    this.EditingMode = this._tmpEditingMode4CanvasMove;
                    this.InkScreen.IsManipulationEnabled = false;
                    _isOncanvasMove = false;
                    e.Handled = true;
                }
            }
        }

        private void CanvasMove_ManipulationStarting(object sender, ManipulationStartingEventArgs e)
        {
            if (CanvasMoveEnabled && _isOncanvasMove == true)
            {
                // The canvas is the reference frame, so delta translations are in canvas
                // coordinates and can be applied directly to strokes and clips.
                e.ManipulationContainer = this.InkScreen;
                e.Handled = true;
            }
        }

        private void CanvasMove_ManipulationDelta(object sender, ManipulationDeltaEventArgs e)
        {
            if (CanvasMoveEnabled && _isOncanvasMove == true)
            {
                // Translation comes first and scaling is appended, so the scale also multiplies
                // the offset: a delta of (10,0) with scale 2 maps a point p to 2p+20, scaling
                // about the canvas origin.
                Matrix matrix = Matrix.Identity;
                matrix.Translate(e.DeltaManipulation.Translation.X, e.DeltaManipulation.Translation.Y);
                matrix.Scale(e.DeltaManipulation.Scale.X, e.DeltaManipulation.Scale.Y);

                // Strokes are changed in place with the full matrix; false leaves the stylus tip
                // shape unscaled.
                foreach (Stroke stroke in this.InkScreen.Strokes)
                {
                    stroke.Transform(matrix, false);
                }
                // Clip items only move by the translation through TransT and keep their size;
                // children whose DataContext is not a ClipItemViewModel are skipped.
                foreach (object obj in this.InkScreen.Children)
                {
                    ClipItemViewModel clip = (obj as FrameworkElement).DataContext as ClipItemViewModel;
                    if(clip != null)
                    {
                        clip.TransT.X += e.DeltaManipulation.Translation.X;
                        clip.TransT.Y += e.DeltaManipulation.Translation.Y;
                    }
                }

                e.Handled = true;
            }
        }
        #endregion

        #region 사각형 영역 지우개
        /// <summary>
        /// True from the press until release or cancel while an erase rectangle is being dragged.
        /// </summary>
        private bool _isOnEraseByRect;
        /// <summary>
        /// Canvas position where the drag started; it stays one fixed corner of the rectangle.
        /// </summary>
        private Point _startPoint;
        /// <summary>
        /// Translucent magenta rectangle shown during the drag; it is a canvas child only while a
        /// drag is active.
        /// </summary>
        private Rectangle rect;
        private void EraseByRect_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // A press while a drag is already active is ignored.
            if (_isOnEraseByRect == false)
            {
                // Any rectangle left over from an earlier drag is removed before a new one is
                // placed.
                ClearEraseByRectAction();       // 이전에 사각형이 있으면 지우고 현재 액션을 진행
                
                this._isOnEraseByRect = true;
                this._startPoint = e.MouseDevice.GetPosition(this.InkScreen);
                rect = new Rectangle();
                rect.Fill = new SolidColorBrush(Color.FromArgb(33, 255, 0, 255));
                rect.Stroke = new SolidColorBrush(Colors.Magenta);
                // Starts as 1×1 at the press point and is resized in MouseMove.
                rect.Width = 1;
                rect.Height = 1;
                InkCanvas.SetLeft(rect, this._startPoint.X);
                InkCanvas.SetTop(rect, this._startPoint.Y);
                this.InkScreen.Children.Add(rect);
                e.Handled = true;
            }
        }
        private void EraseByRect_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (_isOnEraseByRect == true)
            {
                // The erase area is read back from the rectangle's canvas position and size, which
                // MouseMove keeps at non-negative width and height.
                Rect rectToEraseBy = new Rect(InkCanvas.GetLeft(rect), InkCanvas.GetTop(rect), rect.Width, rect.Height);
                // Erase removes the ink inside the area from the page's strokes, splitting strokes
                // that cross its edge.
                Page.Strokes.Erase(rectToEraseBy);
                ClearEraseByRectAction();
                e.Handled = true;
            }
        }
        private void EraseByRect_MouseMove(object sender, MouseEventArgs e)
        {
            if (this._isOnEraseByRect == true)
            {
                Point current = e.MouseDevice.GetPosition(this.InkScreen);
                // Left and Top always take the smaller coordinate, and Width and Height the
                // difference, so a drag in any direction works. Example: start (100,50) and
                // current (40,80) give Left 40, Width 60, Top 50, Height 30.
                if (current.X > _startPoint.X)
                {
                    InkCanvas.SetLeft(rect, _startPoint.X);
                    rect.Width = current.X - this._startPoint.X;
                }
                else
                {
                    InkCanvas.SetLeft(rect, current.X);
                    rect.Width = this._startPoint.X - current.X;
                }
                if (current.Y > _startPoint.Y)
                {
                    InkCanvas.SetTop(rect, _startPoint.Y);
                    rect.Height = current.Y - _startPoint.Y;
                }
                else
                {
                    InkCanvas.SetTop(rect, current.Y);
                    rect.Height = _startPoint.Y - current.Y;
                }
                e.Handled = true;
            }
        }
        /// <summary>
        /// Leaving the canvas mid-drag removes the rectangle without erasing anything.
        /// </summary>
        private void EraseByRect_MouseLeave(object sender, MouseEventArgs e)
        {
            ClearEraseByRectAction();
        }
        private void ClearEraseByRectAction()
        {
            // The field is cleared only when the rectangle is found among the canvas children; the
            // drag flag is reset in every case.
            if (rect != null)
            {
                if (this.InkScreen.Children.Contains(rect))
                {
                    this.InkScreen.Children.Remove(rect);
                    rect = null;
                }
            }
            this._isOnEraseByRect = false;
        }
        #endregion

        /// <summary>
        /// Only EraseByRect has its own mouse handling; other modes rely on the canvas's
        /// EditingMode.
        /// </summary>
        private void InkScreen_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            switch (this.ScreenInput)
            {
                case ScreenInputMode.EraseByRect:
                    EraseByRect_MouseLeftButtonDown(sender, e);
                    break;
                default:
                    break;
            }
        }
        private void InkScreen_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // The page counter goes up on every left-button release, whatever the mode, before any
            // rectangle erase runs.
            Page.EraseOperationCount++;
            switch (this.ScreenInput)
            {
                case ScreenInputMode.EraseByRect:
                    EraseByRect_MouseLeftButtonUp(sender, e);
                    break;
                default:
                    break;
            }
        }
        private void InkScreen_MouseMove(object sender, MouseEventArgs e)
        {
            switch (this.ScreenInput)
            {
                case ScreenInputMode.EraseByRect:
                    EraseByRect_MouseMove(sender, e);
                    break;
                default:
                    break;
            }
        }
        private void InkScreen_MouseLeave(object sender, MouseEventArgs e)
        {
            switch (this.ScreenInput)
            {
                case ScreenInputMode.EraseByRect:
                    EraseByRect_MouseLeave(sender, e);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Starts in Ink mode; each set raises a change notification, even when the value is
        /// unchanged.
        /// </summary>
        private InkCanvasEditingMode _editingMode = InkCanvasEditingMode.Ink;
        public InkCanvasEditingMode EditingMode
        {
            get { return _editingMode; }
            set
            {
                _editingMode = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Each mode is mapped onto an InkCanvas editing mode and the shared pen settings; most
        /// branches also set cursors on InkScreen, so the canvas must be set first.
        /// </summary>
        private ScreenInputMode _screenInput;
        public ScreenInputMode ScreenInput
        {
            get { return _screenInput; }
            set
            {
                _screenInput = value;
                OnPropertyChanged();
                switch (_screenInput)
                {
                    // Pen ignores pressure for an even line width; Brush uses pressure; HPen draws
                    // as a highlighter.
                    case ScreenInputMode.Pen:
                        this.EditingMode = InkCanvasEditingMode.Ink;
                        this.DrawingAttrs.IgnorePressure = true;
                        this.DrawingAttrs.IsHighlighter = false;
                        this.InkScreen.ForceCursor = true;
                        this.InkScreen.Cursor = Cursors.Pen;
                        break;
                    case ScreenInputMode.Brush:
                        this.EditingMode = InkCanvasEditingMode.Ink;
                        this.DrawingAttrs.IgnorePressure = false;
                        this.DrawingAttrs.IsHighlighter = false;
                        this.InkScreen.ForceCursor = true;
                        this.InkScreen.Cursor = Cursors.Pen;
                        break;
                    case ScreenInputMode.HPen:
                        this.EditingMode = InkCanvasEditingMode.Ink;
                        this.DrawingAttrs.IgnorePressure = true;
                        this.DrawingAttrs.IsHighlighter = true;
                        this.InkScreen.ForceCursor = true;
                        this.InkScreen.Cursor = Cursors.Pen;
                        break;
                    // Manipulate uses the canvas's own selection, which
                    // _inkScreen_SelectionChanged turns into the app's adorners; IsHighlighter
                    // keeps its previous value.
                    case ScreenInputMode.Manipulate:
                        this.EditingMode = InkCanvasEditingMode.Select;
                        this.DrawingAttrs.IgnorePressure = true;
                        this.InkScreen.ForceCursor = true;
                        this.InkScreen.Cursor = Cursors.Hand;
                        break;
                    case ScreenInputMode.EraseByPoint:
                        // EditingMode passes through Ink before EraseByPoint, so two change
                        // notifications fire and the final value is EraseByPoint.
                        this.EditingMode = InkCanvasEditingMode.Ink;
                        this.EditingMode = InkCanvasEditingMode.EraseByPoint;
                        this.InkScreen.ForceCursor = false;
                        break;
                    case ScreenInputMode.EraseByStroke:
                        this.EditingMode = InkCanvasEditingMode.EraseByStroke;
                        this.InkScreen.ForceCursor = false;
                        break;
                    case ScreenInputMode.EraseByRect:
                        // With editing off, the canvas does not ink, and the mouse handlers draw
                        // the erase rectangle instead.
                        this.EditingMode = InkCanvasEditingMode.None;
                        this.InkScreen.ForceCursor = true;
                        this.InkScreen.Cursor = Cursors.Cross;
                        break;
                    // Line and Shape only turn editing off; the cursor and ForceCursor keep their
                    // previous values.
                    case ScreenInputMode.Line:
                        this.EditingMode = InkCanvasEditingMode.None;
                        break;
                    case ScreenInputMode.Shape:
                        this.EditingMode = InkCanvasEditingMode.None;
                        break;
                    case ScreenInputMode.None:
                        this.EditingMode = InkCanvasEditingMode.None;
                        this.InkScreen.ForceCursor = true;
                        this.InkScreen.Cursor = Cursors.None;
                        break;
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// Editor input modes; the ScreenInput setter maps each one to canvas settings.
        /// </summary>
        public enum ScreenInputMode
        {
            Pen,
            Brush,
            HPen,
            Manipulate,
            EraseByPoint,
            EraseByStroke,
            EraseByRect,
            Line,
            Shape,
            None
        }

        /// <summary>
        /// Created on first read with curve fitting on and pressure ignored; every mode changes
        /// this one object in place.
        /// </summary>
        private DrawingAttributes _drawingAttrs;
        public DrawingAttributes DrawingAttrs
        {
            get
            {
                if (_drawingAttrs == null)
                {
                    _drawingAttrs = new DrawingAttributes();
                    _drawingAttrs.FitToCurve = true;
                    _drawingAttrs.IgnorePressure = true;
                }
                return _drawingAttrs;
            }
        }

        /// <summary>
        /// Reads and writes FitToCurve on the shared DrawingAttrs object.
        /// </summary>
        public bool IsOnFitToCurve
        {
            get
            {
                return this.DrawingAttrs.FitToCurve;
            }
            set
            {
                this.DrawingAttrs.FitToCurve = value;
                OnPropertyChanged();
            }
        }

        private RelayCommand _cmdEraseAllStrokes;
        public RelayCommand CmdEraseAllStrokes
        {
            get
            {
                if (_cmdEraseAllStrokes == null)
                {
                    _cmdEraseAllStrokes = new RelayCommand(EraseAllStrokesExecute, EraseAllStrokesCanExecute);
                }

                return _cmdEraseAllStrokes;
            }
        }
        /// <summary>
        /// False when there is no page or the page has no stroke collection.
        /// </summary>
        private bool EraseAllStrokesCanExecute()
        {
            if (this.Page == null)
            {
                return false;
            }

            if (this.Page.Strokes == null)
            {
                return false;
            }

            return true;
        }
        private void EraseAllStrokesExecute()
        {
            // The check is repeated because Execute can be called without first asking CanExecute.
            if (EraseAllStrokesCanExecute())
            {
                // Clears in place; unlike the clip commands, no undo item is recorded.
                this.Page.Strokes.Clear();
            }
        }

        #region 애드너
        /// <summary>
        /// Adorners created for selected strokes, kept so ClearSelectionExecute can remove them
        /// from the adorner layer.
        /// </summary>
        private List<StrokesAdorner> _strokeAdorners = new List<StrokesAdorner>();
        private void _inkScreen_SelectionChanged(object sender, EventArgs e)
        {
            // The selection is captured first. Then the canvas's own selection is dropped and
            // earlier adorners and clip handles are cleared. Finally the captured items are shown
            // with the app's adorners.
            StrokeCollection strokes = InkScreen.GetSelectedStrokes();
            ReadOnlyCollection<UIElement> elements = InkScreen.GetSelectedElements();

            this.InkScreen.Select(null, null);
            this.CmdClearSelection.Execute(null);
            if (strokes.Count != 0 || elements.Count != 0)
            {
                if (elements.Count > 0)
                {
                    foreach (UIElement element in elements)
                    {
                        // Each selected element's DataContext is read as a ClipItemViewModel and
                        // its AdornerTransformEnabled is set to true.
                        ClipItemViewModel clip = (element as FrameworkElement).DataContext as ClipItemViewModel;
                        clip.AdornerTransformEnabled = true;
                    }
                }

                if (strokes.Count > 0)
                {
                    // A single adorner covers all selected strokes together.
                    StrokesAdorner adorner = new StrokesAdorner(this.InkScreen, strokes);
                    _strokeAdorners.Add(adorner);
                    AdornerLayer.GetAdornerLayer(this.InkScreen).Add(adorner);
                }
            }
        }

        private RelayCommand _cmdClearSelection;
        public RelayCommand CmdClearSelection
        {
            get
            {
                if (_cmdClearSelection == null)
                {
                    _cmdClearSelection = new RelayCommand(ClearSelectionExecute);
                }
                return _cmdClearSelection;
            }
        }
        /// <summary>
        /// Removes every stroke adorner and turns AdornerTransformEnabled off on every clip child;
        /// it runs on each selection change and page change.
        /// </summary>
        private void ClearSelectionExecute()
        {
            AdornerLayer adornerLayer = AdornerLayer.GetAdornerLayer(this.InkScreen);
            foreach (StrokesAdorner adorner in this._strokeAdorners)
            {
                adornerLayer.Remove(adorner);
            }
            this._strokeAdorners.Clear();

            ClipItemViewModel clip;
            foreach (object obj in this.InkScreen.Children)
            {
                clip = (obj as FrameworkElement).DataContext as ClipItemViewModel;
                if (clip != null)
                {
                    clip.AdornerTransformEnabled = false;
                }
            }
        }
        #endregion

        #region AddClip
        private RelayCommand<ClipItemViewModel> _cmdAddClipItem;
        public RelayCommand<ClipItemViewModel> CmdAddClipItem
        {
            get
            {
                if (_cmdAddClipItem == null)
                {
                    _cmdAddClipItem = new RelayCommand<ClipItemViewModel>(AddClipItemExecute, AddClipItemCanExecute);
                }

                return _cmdAddClipItem;
            }
        }

        private bool AddClipItemCanExecute(ClipItemViewModel param)
        {
            if (param != null)
            {
                return true;
            }

            return false;
        }

        private void AddClipItemExecute(ClipItemViewModel param)
        {
            if (AddClipItemCanExecute(param))
            {
                // The main window is shown again if hidden, and a page is created through
                // DocEditor when none is open; Page is read again after that command.
                if (WindowManager.IsMainWindowVisible == false)
                {
                    WindowManager.IsMainWindowVisible = true;
                }

                if (Page == null)
                {
                    DocEditor.CmdAddNewPage.Execute(null);
                }

                // The object returned by GetCopy, not param, is added to the page and recorded as
                // a ClipItemAddedCI on its command stack.
                ClipItemViewModel clip = param.GetCopy();
                this.Page.ClipItems.Add(clip);

                SelroFen.EdupenPRO.UndoRedoCommands.ClipItemAddedCI cmdItem = new UndoRedoCommands.ClipItemAddedCI(Page, clip);
                Page.CmdStack.Enqueue(cmdItem);
            }
        }
        #endregion

        #region RemoveClip
        private RelayCommand<ClipItemViewModel> _cmdRemoveClipItem;
        public RelayCommand<ClipItemViewModel> CmdRemoveClipItem
        {
            get
            {
                if (_cmdRemoveClipItem == null)
                {
                    _cmdRemoveClipItem = new RelayCommand<ClipItemViewModel>(RemoveClipItemExecute, RemoveClipItemCanExecute);
                }

                return _cmdRemoveClipItem;
            }
        }

        /// <summary>
        /// Removal needs an open page and a clip that is currently on it.
        /// </summary>
        private bool RemoveClipItemCanExecute(ClipItemViewModel param)
        {
            if (this.Page == null)
            {
                return false;
            }

            if (param == null)
            {
                return false;
            }

            if (this.Page.ClipItems.Contains(param) == false)
            {
                return false;
            }

            return true;
        }

        private void RemoveClipItemExecute(ClipItemViewModel param)
        {
            if (RemoveClipItemCanExecute(param))
            {
                // After removal, a ClipItemDeletedCI holding the removed clip is recorded on the
                // page's command stack.
                this.Page.ClipItems.Remove(param);

                SelroFen.EdupenPRO.UndoRedoCommands.ClipItemDeletedCI cmdItem = new UndoRedoCommands.ClipItemDeletedCI(Page, param);
                Page.CmdStack.Enqueue(cmdItem);
            }
        }
        #endregion

        /// <summary>
        /// Adds without recording undo; does nothing when no page is open.
        /// </summary>
        public void AddClipItem(ClipItemViewModel clip)
        {
            if (this.Page != null)
            {
                this.Page.ClipItems.Add(clip);
            }
        }

        /// <summary>
        /// Requires an open page; a clip not on the page is ignored, and no undo item is recorded.
        /// </summary>
        public void RemoveClipItem(ClipItemViewModel clip)
        {
            if (this.Page.ClipItems.Contains(clip))
            {
                this.Page.ClipItems.Remove(clip);
            }
        }

        private RelayCommand _cmdAddTextClip;
        public RelayCommand CmdAddTextClip
        {
            get
            {
                if (_cmdAddTextClip == null)
                {
                    _cmdAddTextClip = new RelayCommand(AddTextClipExecute, AddTextClipCanExecute);
                }

                return _cmdAddTextClip;
            }
        }

        /// <summary>
        /// Unlike CmdAddClipItem, which opens a new page when none exists, this command is disabled
        /// without a page.
        /// </summary>
        private bool AddTextClipCanExecute()
        {
            if (Page != null)
            {
                return true;
            }

            return false;
        }

        private void AddTextClipExecute()
        {
            if (AddTextClipCanExecute())
            {
                TextClipItemViewModel textItem = new TextClipItemViewModel();
                // The new text clip starts with its adorner control visible, then goes through
                // CmdAddClipItem, which adds GetCopy's result and records undo.
                textItem.IsAdornerControlVisible = true;
                this.CmdAddClipItem.Execute(textItem);
            }
        }

        private RelayCommand _cmdImportMovie;
        /// <summary>
        /// Adds a movie clip for a movie file chosen in a dialog; the page keeps only its path.
        /// </summary>
        public RelayCommand CmdImportMovie
        {
            get
            {
                if (_cmdImportMovie == null)
                {
                    _cmdImportMovie = new RelayCommand(ImportMovieExecute);
                }

                return _cmdImportMovie;
            }
        }

        private void ImportMovieExecute()
        {
            Microsoft.Win32.OpenFileDialog dlg = new Microsoft.Win32.OpenFileDialog();
            // Only these extensions are offered; cancelling the dialog adds nothing.
            dlg.Filter = "Movies|*.wmv;*.avi;*.mp4;*.mpg;*.mpeg";

            if (dlg.ShowDialog() == true)
            {
                MovieClipItemViewModel movieItem = new MovieClipItemViewModel();
                // The Uri is built from the full path chosen in the dialog.
                movieItem.MediaUri = new Uri(dlg.FileName);
                this.CmdAddClipItem.Execute(movieItem);
            }
        }

        private RelayCommand _cmdAddCamClip;
        /// <summary>
        /// Adds a camera clip; its view shows the camera's picture once it loads.
        /// </summary>
        public RelayCommand CmdAddCamClip
        {
            get
            {
                if (_cmdAddCamClip == null)
                {
                    // Each run adds a new camera clip through CmdAddClipItem, which opens a page
                    // if none exists.
                    _cmdAddCamClip = new RelayCommand(() => this.CmdAddClipItem.Execute(new CamClipItemViewModel()));
                }

                return _cmdAddCamClip;
            }
        }


    }
}
