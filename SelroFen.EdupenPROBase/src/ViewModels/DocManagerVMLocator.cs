/*
 * Exposes the shared DocManagerViewModel instance through a property that views can bind to.
 */
namespace SelroFen.EdupenPRO.ViewModels
{
    public class DocManagerVMLocator
    {
        public DocManagerViewModel DocManager
        {
            get
            {
                return DocManagerViewModel.Instance;
            }
        }
    }
}
