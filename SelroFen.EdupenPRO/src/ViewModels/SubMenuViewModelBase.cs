namespace SelroFen.EdupenPRO.ViewModels
{
    /// <summary>
    /// 하위 메뉴 뷰 모델의 기본 클래스입니다.
    /// </summary>
    public abstract class SubMenuViewModelBase : EdupenPROViewModelBase
    {
        /// <summary>
        /// Runs when the main menu switches to this sub menu. A sub menu that sets a page input
        /// mode applies it here; the others leave the input as it is.
        /// </summary>
        public virtual void Activate()
        {
        }
    }
}
