/*
 * Gives the menu window the same screen fitting as the main window, driven by the same
 * MainWindowPosChanged event of the window manager singleton. Closing it unsubscribes and then
 * runs the app manager's exit command.
 */
using SelroFen.EdupenPRO.ViewModels;
using System;
using System.Windows;
using System.Windows.Controls;

namespace SelroFen.EdupenPRO.Views
{
	/// <summary>
	/// MenuWindowView.xaml에 대한 상호 작용 논리
	/// </summary>
	public partial class MenuWindowView : Window
	{
		public MenuWindowView()
		{
			// This runs before InitializeComponent, so any Left, Top, Width or Height that the
			// XAML sets overrides these values.
			SetWindowPos(WindowManagerViewModel.Instance.CurrentScreen, WindowManagerViewModel.Instance.IsTaskBarVisible);

			InitializeComponent();

			this.Loaded += new RoutedEventHandler(MenuWindowView_Loaded);
			WindowManagerViewModel.Instance.MainWindowPosChanged += new WindowManagerViewModel.WindowPosChangedEventHandler(WindowManager_WindowPosChanged);
			this.Closed += new EventHandler(MenuWindowView_Closed);
		}

		void MenuWindowView_Loaded(object sender, RoutedEventArgs e)
		{
			// Key bindings are attached from Loaded, not from the constructor, so they target the
			// fully built window.
			EdupenPROKeyBinding.Instance.InitBinding(this);
		}

		void MenuWindowView_Closed(object sender, EventArgs e)
		{
			WindowManagerViewModel.Instance.MainWindowPosChanged -= new WindowManagerViewModel.WindowPosChangedEventHandler(WindowManager_WindowPosChanged);
			// After the handler is removed, closing this window invokes AppManagerViewModel's
			// CmdExit with a null parameter.
			AppManagerViewModel.Instance.CmdExit.Execute(null);
		}

		void WindowManager_WindowPosChanged(object sender, WindowPosChangedEventArgs e)
		{
			SetWindowPos(e.ScreenRect, e.IsTaskBarVisible);
		}

		/// <summary>
		/// When the taskbar is visible the window gets WorkingArea, otherwise DeviceBounds, taking
		/// all four edges from the same rectangle.
		/// </summary>
		private void SetWindowPos(WpfScreen screen, bool isTaskBarVisible)
		{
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
