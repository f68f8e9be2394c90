/*
 * Fits the main window to the screen that the window manager singleton reports, both at
 * construction and whenever that singleton raises MainWindowPosChanged. The constructor sizes the
 * window, builds the XAML, and subscribes to the singleton. Loaded attaches key bindings to the
 * finished window, and Closed removes the subscription again.
 */
using SelroFen.EdupenPRO.ViewModels;
using System;
using System.Windows;
using System.Windows.Controls;

namespace SelroFen.EdupenPRO.Views
{
	/// <summary>
	/// MainWindowView.xaml에 대한 상호 작용 논리
	/// </summary>
	public partial class MainWindowView : Window
	{
		public MainWindowView()
		{
			SetWindowPos(WindowManagerViewModel.Instance.CurrentScreen, WindowManagerViewModel.Instance.IsTaskBarVisible);

			InitializeComponent();

			this.Loaded += new RoutedEventHandler(MainWindowView_Loaded);
			this.Closed += new EventHandler(MainWindowView_Closed);
			WindowManagerViewModel.Instance.MainWindowPosChanged += new WindowManagerViewModel.WindowPosChangedEventHandler(WindowManager_WindowPosChanged);
		}

		void MainWindowView_Loaded(object sender, RoutedEventArgs e)
		{
			EdupenPROKeyBinding.Instance.InitBinding(this);
		}

		void MainWindowView_Closed(object sender, EventArgs e)
		{
			// This removes the handler, so the singleton stops holding and moving this closed
			// window; a new delegate over the same instance method matches the one added.
			WindowManagerViewModel.Instance.MainWindowPosChanged -= new WindowManagerViewModel.WindowPosChangedEventHandler(WindowManager_WindowPosChanged);
		}

		void WindowManager_WindowPosChanged(object sender, WindowPosChangedEventArgs e)
		{
			SetWindowPos(e.ScreenRect, e.IsTaskBarVisible);
		}
		
		private void SetWindowPos(WpfScreen screen, bool isTaskBarVisible)
		{
			// A visible taskbar sizes the window to WorkingArea and otherwise to DeviceBounds,
			// copying all four of Left, Top, Width and Height.
			if (isTaskBarVisible == true)
			{
				this.Left = screen.WorkingArea.Left;
				this.Top = screen.WorkingArea.Top;
				this.Width = screen.WorkingArea.Width;
				this.Height = screen.WorkingArea.Height;
			}
			else
			{
				this.Left = screen.DeviceBounds.Left;
				this.Top = screen.DeviceBounds.Top;
				this.Width = screen.DeviceBounds.Width;
				this.Height = screen.DeviceBounds.Height;
			}
		}
	}
}
