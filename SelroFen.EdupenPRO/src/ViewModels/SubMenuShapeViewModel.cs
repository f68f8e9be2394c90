namespace SelroFen.EdupenPRO.ViewModels
{
    /// <summary>
    /// 도형 하위 메뉴 뷰 모델입니다.
    /// </summary>
    public class SubMenuShapeViewModel : SubMenuViewModelBase
    {
        /// <summary>
        /// 클래스의 인스턴스를 반환합니다.
        /// </summary>
        public static SubMenuShapeViewModel Instance
        {
            // Created on first access and shared by all callers. It adds nothing to the base
            // class.
            get
            {
                if (_instance == null)
                {
                    _instance = new SubMenuShapeViewModel();
                }
                return _instance;
            }
        }
        private static SubMenuShapeViewModel _instance;

        /// <summary>
        /// 클래스의 인스턴스를 초기화합니다.
        /// </summary>
        SubMenuShapeViewModel()
        {
        }
    }
}
