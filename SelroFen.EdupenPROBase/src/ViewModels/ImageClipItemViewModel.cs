namespace SelroFen.EdupenPRO.ViewModels
{
  using System.Windows.Media.Imaging;
  using SelroFen.EdupenPRO.Models;

  /// <summary>
  /// 이미지클립아이템뷰모델 입니다.
  /// </summary>
  public class ImageClipItemViewModel : ClipItemViewModel
  {
    private BitmapSource _bitmapSrc;

    public ImageClipItemViewModel()
    {
    }

    public ImageClipItemViewModel(ImageClipItem model) : base(model)
    {
      // Without image bytes, BitmapSrc stays null.
      if (model.ImageBytes != null)
      {
        BitmapSrc = BitmapSourceHelper.GetBitmapSource(model.ImageBytes);
      }
    }

    /// <summary>
    /// 비트맵 소스정보 입니다.
    /// </summary>
    public BitmapSource BitmapSrc
    {
      get
      {
        return _bitmapSrc;
      }
      set
      {
        _bitmapSrc = value;
        OnPropertyChanged("BitmapSrc");
      }
    }

    /// <summary>
    /// ViewModel의 모델정보를 가져옵니다.
    /// </summary>
    /// <returns>클립 아이템</returns>
    public override ClipItem GetModel()
    {
      ImageClipItem ret = new ImageClipItem();
      ret.PosInitialized = PosInitialized;
      ret.ScaleX = ScaleT.ScaleX;
      ret.ScaleY = ScaleT.ScaleY;
      ret.Angle = RotateT.Angle;
      ret.Left = TransT.X;
      ret.Top = TransT.Y;
      // Kept as PNG, which loses nothing, so transparency survives and repeated saves don't
      // degrade the picture.
      ret.ImageBytes = BitmapSourceHelper.ToPngByteArray(BitmapSrc);

      return ret;
    }

    /// <summary>
    /// 클립아이템을 복사합니다.
    /// </summary>
    /// <returns>복사된 클립아이템</returns>
    public override ClipItemViewModel GetCopy()
    {
      // The copy shares the same BitmapSource but takes none of the transforms, so it starts at
      // the new instance's position and scale.
      ImageClipItemViewModel ret = new ImageClipItemViewModel();
      ret.BitmapSrc = BitmapSrc;

      return ret;
    }
  }
}
