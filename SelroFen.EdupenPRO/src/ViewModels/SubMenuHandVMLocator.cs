/*
 * Exposes SubMenuHandViewModel.Instance through an instance property of a locator object that
 * creates nothing itself.
 */
namespace SelroFen.EdupenPRO.ViewModels
{
    public class SubMenuHandVMLocator
    {
        #region properties

        public SubMenuHandViewModel SubMenuHand
        {
            get
            {
                return SubMenuHandViewModel.Instance;
            }
        }

        #endregion

    }
    
}
