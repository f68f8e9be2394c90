namespace SelroFen.EdupenPRO.ViewModels
{
    /// <summary>
    /// 메인 윈도우의 뷰 모델입니다.
    /// </summary>
    public class MainWindowViewModel : EdupenPROViewModelBase
    {
        /// <summary>
        /// 클래스의 인스턴스를 반환합니다.
        /// </summary>
        public static MainWindowViewModel Instance
        {
            // Created on first access, and every caller shares this one instance.
            get
            {
                if (_instance == null)
                {
                    _instance = new MainWindowViewModel();
                }
                return _instance;
            }
        }
        private static MainWindowViewModel _instance;

        /// <summary>
        /// 클래스의 인스턴스를 초기화합니다.
        /// </summary>
        private MainWindowViewModel()
        {
            // DisplayName is fixed when the single instance is built.
            DisplayName = "EdupenPRO";
        }
    }
}
