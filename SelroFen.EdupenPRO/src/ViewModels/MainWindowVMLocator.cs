namespace SelroFen.EdupenPRO.ViewModels
{
	/// <summary>
	/// Binding entry point; every read returns the shared MainWindowViewModel.Instance, so locator
	/// copies never create separate view models.
	/// </summary>
	public class MainWindowVMLocator
	{
		/// <summary>
		/// Use this service to use MainWindowViewModel
		/// </summary>
		public MainWindowViewModel MainWindow
		{
			get
			{
				return MainWindowViewModel.Instance;
			}
		}
	}
}
