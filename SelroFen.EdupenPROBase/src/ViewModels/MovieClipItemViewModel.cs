/*
 * Wraps a movie clip for the page editor, holding its media URI and a MediaElement supplied from
 * outside through MediaControl. Play, pause and seek are exposed as lazily created RelayCommands
 * whose can-execute checks all require MediaControl to be set. Play and Pause also toggle a shared
 * _isPlaying flag that decides which of the two is enabled. GetModel turns the view model back
 * into a MovieClipItem with the current transforms, and GetCopy makes a new view model for the
 * same media.
 */
namespace SelroFen.EdupenPRO.ViewModels
{
  using System;
  using System.Windows.Controls;

  using SelroFen.EdupenPRO.Models;

  /// <summary>
  /// 무비클립아이템 뷰모델 입니다.
  /// </summary>
  public class MovieClipItemViewModel : ClipItemViewModel
  {
    private Uri _mediaUri;
    private MediaElement _mediaControl;

    /// <summary>
    /// Starts true, so before any pause only Pause is enabled and Play is not; the flag changes
    /// only through PlayExecute and PauseExecute, not through anything the MediaElement reports.
    /// </summary>
    private bool _isPlaying = true;

    private RelayCommand _cmdPlay;
    private RelayCommand _cmdPause;
    private RelayCommand _cmdMoveFirst;
    private RelayCommand _cmdMoveLast;
    private RelayCommand _cmdMoveFront;
    private RelayCommand _cmdMoveBack;

    public MovieClipItemViewModel()
    {
    }

    public MovieClipItemViewModel(MovieClipItem model) : base(model)
    {
      // MediaPath must parse as an absolute URI, since the single-argument Uri constructor throws
      // on a relative string.
      MediaUri = new Uri(model.MediaPath);
    }

    /// <summary>
    /// 미디어 경로입니다.
    /// </summary>
    public Uri MediaUri
    {
      get
      {
        return _mediaUri;
      }
      set
      {
        _mediaUri = value;
        OnPropertyChanged("MediaUri");
      }
    }

    public UserControl Btns
    {
      get
      {
        // Each read builds a fresh button control rather than reusing one.
        return new SelroFen.EdupenPRO.Controls.MediaClipItemBtn();
      }
    }

    /// <summary>
    /// 미디어 플레이를 위한 미디어 컨트롤 입니다.
    /// </summary>
    public MediaElement MediaControl
    {
      get
      {
        return _mediaControl;
      }
      set
      {
        _mediaControl = value;
        OnPropertyChanged("MediaControl");
      }
    }

    #region Event Commands

    private bool PlayCanExecute()
    {
      if (MediaControl == null || _isPlaying == true)
      {
        return false;
      }

      return true;
    }

    private void PlayExecute()
    {
      // The check is repeated because Execute can be called directly without going through
      // CanExecute, so a call while already playing or with no control does nothing.
      if (PlayCanExecute() == true)
      {
        _isPlaying = true;
        MediaControl.Play();
      }
    }

    public RelayCommand CmdPlay
    {
      get
      {
        if (_cmdPlay == null)
        {
          _cmdPlay = new RelayCommand(PlayExecute, PlayCanExecute);
        }

        return _cmdPlay;
      }
    }

    private bool PauseCanExecute()
    {
      if (MediaControl == null || _isPlaying == false)
      {
        return false;
      }

      return true;
    }

    private void PauseExecute()
    {
      if (PauseCanExecute() == true)
      {
        _isPlaying = false;
        MediaControl.Pause();
      }
    }

    public RelayCommand CmdPause
    {
      get
      {
        if (_cmdPause == null)
        {
          _cmdPause = new RelayCommand(PauseExecute, PauseCanExecute);
        }

        return _cmdPause;
      }
    }

    private bool MoveFirstCanExecute()
    {
      if (MediaControl == null)
      {
        return false;
      }

      return true;
    }

    private void MoveFirstExecute()
    {
      if (MoveFirstCanExecute() == true)
      {
        // Seeks to zero, then pauses; the pause is skipped by its own check when _isPlaying is
        // already false.
        MediaControl.Position = new TimeSpan(0);
        CmdPause.Execute(null);
      }
    }

    public RelayCommand CmdMoveFirst
    {
      get
      {
        if (_cmdMoveFirst == null)
        {
          _cmdMoveFirst = new RelayCommand(MoveFirstExecute, MoveFirstCanExecute);
        }

        return _cmdMoveFirst;
      }
    }

    private bool MoveLastCanExecute()
    {
      if (MediaControl == null || !MediaControl.NaturalDuration.HasTimeSpan)
      {
        return false;
      }

      return true;
    }

    /// <summary>
    /// Pauses first, then seeks to the natural duration. NaturalDuration only has a TimeSpan once
    /// the media is open, so until then the command is disabled and does nothing.
    /// </summary>
    private void MoveLastExecute()
    {
      if (MoveLastCanExecute() == true)
      {
        CmdPause.Execute(null);
        MediaControl.Position = MediaControl.NaturalDuration.TimeSpan;
      }
    }

    public RelayCommand CmdMoveLast
    {
      get
      {
        if (_cmdMoveLast == null)
        {
          _cmdMoveLast = new RelayCommand(MoveLastExecute, MoveLastCanExecute);
        }

        return _cmdMoveLast;
      }
    }

    private bool MoveFrontCanExecute()
    {
      if (MediaControl == null)
      {
        return false;
      }

      return true;
    }

    private void MoveFrontExecute()
    {
      if (MoveFrontCanExecute() == true)
      {
        TimeSpan tspos = MediaControl.Position;
        // Skips 10 seconds forward, e.g. 1:05 becomes 1:15, and the result is handed to the
        // MediaElement as is.
        tspos = tspos.Add(new TimeSpan(0, 0, 10));

        MediaControl.Position = tspos;
      }
    }

    public RelayCommand CmdMoveFront
    {
      get
      {
        if (_cmdMoveFront == null)
        {
          _cmdMoveFront = new RelayCommand(MoveFrontExecute, MoveFrontCanExecute);
        }

        return _cmdMoveFront;
      }
    }

    private bool MoveBackCanExecute()
    {
      if (MediaControl == null)
      {
        return false;
      }

      return true;
    }

    private void MoveBackExecute()
    {
      if (MoveBackCanExecute() == true)
      {
        TimeSpan tspos = MediaControl.Position;
        // Steps 10 seconds back, e.g. 1:05 becomes 0:55; a position under 10 seconds gives a
        // negative TimeSpan, which is passed on unchanged.
        tspos = tspos.Add(new TimeSpan(0, 0, -10));

        MediaControl.Position = tspos;
      }
    }

    public RelayCommand CmdMoveBack
    {
      get
      {
        if (_cmdMoveBack == null)
        {
          _cmdMoveBack = new RelayCommand(MoveBackExecute, MoveBackCanExecute);
        }

        return _cmdMoveBack;
      }
    }
    #endregion

    /// <summary>
    /// ViewModel의 모델정보를 가져옵니다.
    /// </summary>
    /// <returns>클립 아이템</returns>
    public override ClipItem GetModel()
    {
      MovieClipItem ret = new MovieClipItem();
      ret.PosInitialized = PosInitialized;
      ret.ScaleX = ScaleT.ScaleX;
      ret.ScaleY = ScaleT.ScaleY;
      ret.Angle = RotateT.Angle;
      ret.Left = TransT.X;
      ret.Top = TransT.Y;
      // Stored as the URI's string form so that the constructor above can rebuild it with new Uri.
      ret.MediaPath = MediaUri.ToString();

      return ret;
    }

    /// <summary>
    /// 클립아이템을 복사합니다.
    /// </summary>
    /// <returns>복사된 클립아이템</returns>
    public override ClipItemViewModel GetCopy()
    {
      // Only the media URI is copied; the copy has no MediaControl, so its commands stay disabled
      // until one is assigned, and its _isPlaying starts again at true.
      MovieClipItemViewModel ret = new MovieClipItemViewModel();
      ret.MediaUri = MediaUri;

      return ret;
    }
  }
}
