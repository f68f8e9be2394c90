namespace SelroFen.EdupenPRO.ViewModels
{
    /// <summary>
    /// 선택 하위 메뉴의 뷰 모델입니다: strokes and clips are selected, moved, turned and scaled.
    /// </summary>
    public class SubMenuHandViewModel : SubMenuViewModelBase
    {
        /// <summary>
        /// 클래스의 인스턴스를 반환합니다.
        /// </summary>
        public static SubMenuHandViewModel Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new SubMenuHandViewModel();
                }
                return _instance;
            }
        }
        private static SubMenuHandViewModel _instance;

        private SubMenuHandViewModel()
        {
        }

        public override void Activate()
        {
            PageEditor.ScreenInput = PageEditorViewModel.ScreenInputMode.Manipulate;
        }
    }
}
