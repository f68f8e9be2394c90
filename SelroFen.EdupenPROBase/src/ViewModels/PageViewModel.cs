using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using SelroFen.EdupenPRO.Models;
using SelroFen.EdupenPRO.UndoRedoCommands;

namespace SelroFen.EdupenPRO.ViewModels
{
    /// <summary>
    /// One page of a document: background, strokes, clips and its own undo/redo stack.
    /// </summary>
    public class PageViewModel : ViewModelBase
    {
        /// <summary>
        /// The page whose clips are on the editor's canvas now.
        /// </summary>
        private static PageViewModel _filledPage;

        private StrokeCollection _strokes = new StrokeCollection();
        private Color _backgroundColor = Colors.White;
        private BitmapSource _backgroundImage;
        private ObservableCollection<ClipItemViewModel> _clipItems = new ObservableCollection<ClipItemViewModel>();
        private CommandStack _cmdStack = new CommandStack();
        private int _eraseOperationCount;
        private UIElementCollection _children;

        public PageViewModel()
        {
            _clipItems.CollectionChanged += ClipItems_CollectionChanged;
        }

        public PageViewModel(EdupenPage model) : this()
        {
            BackgroundColor = Color.FromArgb(model.BackgroundColor.A, model.BackgroundColor.R, model.BackgroundColor.G, model.BackgroundColor.B);
            // An empty stream is no ink data at all, so it is not read.
            if (model.Strokes.Length > 0)
            {
                using (MemoryStream ms = new MemoryStream(model.Strokes))
                {
                    Strokes = new StrokeCollection(ms);
                }
            }
            if (model.BackgroundImage != null)
            {
                BackgroundImage = BitmapSourceHelper.GetBitmapSource(model.BackgroundImage);
            }

            foreach (ClipItem item in model.ClipItems)
            {
                if (item is ImageClipItem)
                    ClipItems.Add(new ImageClipItemViewModel((ImageClipItem)item));
                else if (item is MovieClipItem)
                    ClipItems.Add(new MovieClipItemViewModel((MovieClipItem)item));
                else if (item is CamClipItem)
                    ClipItems.Add(new CamClipItemViewModel((CamClipItem)item));
            }
        }

        public EdupenPage GetModel()
        {
            EdupenPage model = new EdupenPage();
            model.BackgroundColor = new Colour(BackgroundColor.A, BackgroundColor.R, BackgroundColor.G, BackgroundColor.B);
            using (MemoryStream ms = new MemoryStream())
            {
                Strokes.Save(ms);
                model.Strokes = ms.ToArray();
            }
            model.BackgroundImage = BitmapSourceHelper.ToJpgByteArray(BackgroundImage);

            // Clips with no saved form (camera, text) are left out.
            model.ClipItems = new List<ClipItem>();
            foreach (ClipItemViewModel clip in ClipItems)
            {
                ClipItem item = clip.GetModel();
                if (item != null)
                    model.ClipItems.Add(item);
            }

            return model;
        }

        public StrokeCollection Strokes
        {
            get { return _strokes; }
            set
            {
                _strokes = value;
                OnPropertyChanged("Strokes");
            }
        }

        public Color BackgroundColor
        {
            get { return _backgroundColor; }
            set
            {
                _backgroundColor = value;
                OnPropertyChanged("BackgroundColor");
            }
        }

        /// <summary>
        /// Drawn over the background colour, stretched to the page; null for none.
        /// </summary>
        public BitmapSource BackgroundImage
        {
            get { return _backgroundImage; }
            set
            {
                _backgroundImage = value;
                OnPropertyChanged("BackgroundImage");
            }
        }

        public ObservableCollection<ClipItemViewModel> ClipItems
        {
            get { return _clipItems; }
        }

        public CommandStack CmdStack
        {
            get { return _cmdStack; }
        }

        /// <summary>
        /// Numbers the current gesture: undo items queued with the same number merge into one step.
        /// </summary>
        public int EraseOperationCount
        {
            get { return _eraseOperationCount; }
            set { _eraseOperationCount = value; }
        }

        /// <summary>
        /// Puts a view of each clip into the editor's canvas children, replacing what was there,
        /// and keeps them in step with ClipItems while this page is shown.
        /// </summary>
        public void FillChildren(UIElementCollection children)
        {
            if (_filledPage != null)
            {
                _filledPage._children = null;
            }
            _filledPage = this;
            _children = children;

            children.Clear();
            foreach (ClipItemViewModel clip in ClipItems)
            {
                children.Add(CreateClipView(clip));
            }
        }

        /// <summary>
        /// The clip's view comes from its DataTemplate (Templates/ClipItemAdornerControl.xaml).
        /// </summary>
        private static UIElement CreateClipView(ClipItemViewModel clip)
        {
            ContentControl view = new ContentControl();
            view.Content = clip;
            view.DataContext = clip;
            return view;
        }

        private void ClipItems_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (_children == null)
                return;

            if (e.OldItems != null)
            {
                foreach (ClipItemViewModel clip in e.OldItems)
                {
                    for (int i = _children.Count - 1; i >= 0; i--)
                    {
                        FrameworkElement element = _children[i] as FrameworkElement;
                        if (element != null && element.DataContext == clip)
                            _children.RemoveAt(i);
                    }
                }
            }

            if (e.NewItems != null)
            {
                foreach (ClipItemViewModel clip in e.NewItems)
                {
                    _children.Add(CreateClipView(clip));
                }
            }
        }
    }
}
