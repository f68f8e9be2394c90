/*
 * Exposes the shared DocEditorViewModel instance as a bindable property for views.
 */
namespace SelroFen.EdupenPRO.ViewModels
{
    public class DocEditorVMLocator
    {
        public DocEditorViewModel DocEditor
        {
            get
            {
                return DocEditorViewModel.Instance;
            }
        }
    }
}
