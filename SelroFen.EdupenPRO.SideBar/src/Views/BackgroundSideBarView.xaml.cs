namespace SelroFen.EdupenPRO.SideBar.Views
{
	using System.Windows;
	using System.Windows.Controls;


	/// <summary>
	/// Interaction logic for BackgroundSideBarView.xaml
	/// </summary>
	public partial class BackgroundSideBarView : UserControl
	{
		/// <summary>
		/// The constructor only loads the markup; there is no other logic here.
		/// </summary>
		public BackgroundSideBarView()
		{
			InitializeComponent();
		}

	}
}
