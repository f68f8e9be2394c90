namespace SelroFen.EdupenPRO.SideBar.Views
{
	using System;
	using System.Windows;
	using System.Windows.Controls;

	using SelroFen.EdupenPRO.Views;
	using SelroFen.EdupenPRO.SideBar.ViewModels;


	/// <summary>
	/// Interaction logic for SidePanelView.xaml
	/// </summary>
	public partial class SidePanelView : UserControl
	{
		private SidePanelViewModel VM { get { return DataContext as SidePanelViewModel; } }
				
		public SidePanelView()
		{
			this.SizeChanged += new SizeChangedEventHandler(SidePanelView_SizeChanged);
			this.LayoutUpdated += new EventHandler(SidePanelView_LayoutUpdated);
			this.Loaded +=new RoutedEventHandler(SidePanelView_Loaded);

			InitializeComponent();
		}

		private void SidePanelView_Loaded(object sender, RoutedEventArgs e)
		{
			// Runs only when the DataContext is the panel model. It takes off the three 28-high
			// bar headers, as SizeChanged does: for example, a 600-high panel gives 516.
			if (VM != null)
				VM.ContentHeight = this.ActualHeight - 84;
		}

		private void SidePanelView_LayoutUpdated(object sender, EventArgs e)
		{
		}

		private void SidePanelView_SizeChanged(object sender, SizeChangedEventArgs e)
		{
			// Always writes to the shared instance, whatever the DataContext is. For example, a
			// 600-high panel gives 516.
			SidePanelViewModel.Instance.ContentHeight = this.ActualHeight - 84;
		}
	}
}
