/*
 * Exposes SubMenuBrushViewModel.Instance through an instance property of a locator object that
 * creates nothing itself.
 */
namespace SelroFen.EdupenPRO.ViewModels
{
    public class SubMenuBrushVMLocator
    {
        #region properties

        public SubMenuBrushViewModel SubMenuBrush
        {
            get
            {
                return SubMenuBrushViewModel.Instance;
            }
        }

        #endregion

    }
    
}
