using System;

namespace SelroFen.EdupenPRO.ViewModels
{
    /// <summary>
    /// 윈도우에 MENU가 추가 되어 화면영역 재설정 요구시 사용합니다.
    /// </summary>
    public class WindowPosChangedEventArgs : EventArgs
    {

        /// <summary>
        /// Screen whose area the window layout is recalculated against.
        /// </summary>
        public WpfScreen ScreenRect
        {
            get;
            set;
        }

        public bool IsTaskBarVisible
        {
            get;
            set;
        }
    }
}
