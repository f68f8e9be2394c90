using System.Windows.Media;
using SelroFen.EdupenPRO.Models;

namespace SelroFen.EdupenPRO.ViewModels
{
    /// <summary>
    /// A clip on a page: a picture, movie, camera or text item placed by its own transforms.
    /// </summary>
    public abstract class ClipItemViewModel : ViewModelBase
    {
        private bool _posInitialized;
        private bool _adornerTransformEnabled;
        private bool _isAdornerControlVisible;
        private TranslateTransform _transT = new TranslateTransform();
        private ScaleTransform _scaleT = new ScaleTransform();
        private RotateTransform _rotateT = new RotateTransform();
        private TransformGroup _transformSet;

        protected ClipItemViewModel()
        {
        }

        protected ClipItemViewModel(ClipItem model)
        {
            PosInitialized = model.PosInitialized;
            ScaleT.ScaleX = model.ScaleX;
            ScaleT.ScaleY = model.ScaleY;
            RotateT.Angle = model.Angle;
            TransT.X = model.Left;
            TransT.Y = model.Top;
        }

        /// <summary>
        /// The saved form of this clip, or null for a clip that is not saved.
        /// </summary>
        public abstract ClipItem GetModel();

        /// <summary>
        /// A new clip showing the same content.
        /// </summary>
        public abstract ClipItemViewModel GetCopy();

        /// <summary>
        /// False until the clip has been given its first place on the page.
        /// </summary>
        public bool PosInitialized
        {
            get { return _posInitialized; }
            set
            {
                _posInitialized = value;
                OnPropertyChanged("PosInitialized");
            }
        }

        public TranslateTransform TransT
        {
            get { return _transT; }
        }

        public ScaleTransform ScaleT
        {
            get { return _scaleT; }
        }

        public RotateTransform RotateT
        {
            get { return _rotateT; }
        }

        /// <summary>
        /// Scale, then rotate, then move: the clip's render transform.
        /// </summary>
        public Transform TransformSet
        {
            get
            {
                if (_transformSet == null)
                {
                    _transformSet = new TransformGroup();
                    _transformSet.Children.Add(ScaleT);
                    _transformSet.Children.Add(RotateT);
                    _transformSet.Children.Add(TransT);
                }
                return _transformSet;
            }
        }

        /// <summary>
        /// True while the clip is selected: it can then be moved, turned and scaled by touch, and
        /// its adorner controls show. Clearing it hides them.
        /// </summary>
        public bool AdornerTransformEnabled
        {
            get { return _adornerTransformEnabled; }
            set
            {
                _adornerTransformEnabled = value;
                OnPropertyChanged("AdornerTransformEnabled");
                IsAdornerControlVisible = value;
            }
        }

        public bool IsAdornerControlVisible
        {
            get { return _isAdornerControlVisible; }
            set
            {
                _isAdornerControlVisible = value;
                OnPropertyChanged("IsAdornerControlVisible");
            }
        }
    }
}
