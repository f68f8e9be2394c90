namespace SelroFen.EdupenPRO.ViewModels
{
    /// <summary>
    /// 붓 하위 메뉴의 뷰 모델입니다. The brush draws with the pen's colour and thickness, its
    /// width following the pressure.
    /// </summary>
    public class SubMenuBrushViewModel : SubMenuViewModelBase
    {
        /// <summary>
        /// 클래스의 인스턴스를 반환합니다.
        /// </summary>
        public static SubMenuBrushViewModel Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new SubMenuBrushViewModel();
                }
                return _instance;
            }
        }
        private static SubMenuBrushViewModel _instance;

        private SubMenuBrushViewModel()
        {
        }

        public override void Activate()
        {
            PageEditor.ScreenInput = PageEditorViewModel.ScreenInputMode.Brush;
        }
    }
}
