using System;
using System.Diagnostics;
using System.IO;
using SelroFen.EdupenPRO.PlugInBoards.Views;
using SelroFen.EdupenPRO.Properties;

namespace SelroFen.EdupenPRO.ViewModels
{
    /// <summary>
    /// 앱 하위 메뉴의 뷰 모델입니다.
    /// </summary>
    public class SubMenuWindowViewModel : SubMenuViewModelBase
    {
        /// <summary>
        /// 클래스의 인스턴스를 반환합니다.
        /// </summary>
        public static SubMenuWindowViewModel Instance
        {
            // Created on first access, and every caller shares this one instance.
            get
            {
                if (_instance == null)
                {
                    _instance = new SubMenuWindowViewModel();
                }
                return _instance;
            }
        }
        private static SubMenuWindowViewModel _instance;

        /// <summary>
        /// 클래스의 인스턴스를 초기화합니다.
        /// </summary>
        SubMenuWindowViewModel()
        {
        }

        /// <summary>
        /// 도움말 파일 열기 명령입니다.
        /// </summary>
        public RelayCommand CmdOpenHelpFile
        {
            // Created on first read and reused after that.
            get { return _cmdOpenHelpFile ?? (_cmdOpenHelpFile = new RelayCommand(OpenHelpFileExecute)); }
        }
        private RelayCommand _cmdOpenHelpFile;

        /// <summary>
        /// 현재 언어에 맞는 도움말 파일을 엽니다.
        /// </summary>
        private void OpenHelpFileExecute()
        {
            // Only Korean has its own help file, and every other listed culture opens the English
            // one. The files are found beside the exe, whatever the working folder is.
            string helps = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Helps");
            switch (LocalizedStringViewModel.Instance.CurrentCultureType)
            {
                case LocalizedStringViewModel.CultureType.koKR:
                    Process.Start(Path.Combine(helps, "EdupenPROHelp-ko-KR.xps"));
                    break;
                case LocalizedStringViewModel.CultureType.enUS:
                    Process.Start(Path.Combine(helps, "EdupenPROHelp-en-US.xps"));
                    break;
                case LocalizedStringViewModel.CultureType.jaJP:
                    Process.Start(Path.Combine(helps, "EdupenPROHelp-en-US.xps"));
                    break;
                case LocalizedStringViewModel.CultureType.ruRU:
                    Process.Start(Path.Combine(helps, "EdupenPROHelp-en-US.xps"));
                    break;
                case LocalizedStringViewModel.CultureType.arSA:
                    Process.Start(Path.Combine(helps, "EdupenPROHelp-en-US.xps"));
                    break;
                case LocalizedStringViewModel.CultureType.zhCN:
                case LocalizedStringViewModel.CultureType.kkKZ:
                    Process.Start(Path.Combine(helps, "EdupenPROHelp-en-US.xps"));
                    break;
            }
        }
    }
}
