/*
 * Keeps one shared view model that tracks the selected UI language and exposes a
 * StringResourceLocator for binding localized strings. The constructor reads the thread's UI
 * culture name to pick the starting CultureType. Setting CurrentCultureType raises its change
 * notice, switches the current thread's UI culture, then raises a StringResource change so bound
 * strings re-read the locator.
 */
using System.Globalization;

namespace SelroFen.EdupenPRO
{
	/// <summary>
	/// LocalizedString을 보관할 클래스 뷰모델.
	/// </summary>
	public class LocalizedStringViewModel : ViewModelBase
	{

		/// <summary>
		/// Created on first access to Instance; the private constructor leaves no other way to get
		/// one.
		/// </summary>
		private static LocalizedStringViewModel _instance;
		public static LocalizedStringViewModel Instance
		{
			get
			{
				return _instance
				?? (_instance = new LocalizedStringViewModel());
			}
		}

		private StringResourceLocator _stringResource = new StringResourceLocator();		
		private LocalizedStringViewModel()
		{
			// Only "en-US" and "ko-KR" are matched; any other name, such as "ja-JP", leaves the
			// field at its default, enUS. The thread culture is not changed here.
			string currentLang = System.Threading.Thread.CurrentThread.CurrentUICulture.Name;
			switch (currentLang)
			{
				case "en-US":
					this._currentCultureType = CultureType.enUS;
					break;
				case "ko-KR":
					this._currentCultureType = CultureType.koKR;
					break;
			}
		}

		public enum CultureType
		{
			enUS, koKR, arSA, jaJP, ruRU, zhCN, kkKZ
		}

		CultureType _currentCultureType;
		public CultureType CurrentCultureType 
		{ 
			get 
			{
				return this._currentCultureType; 
			}
			set
			{
				this._currentCultureType = value;
				
				// Raised before the culture switch, so handlers of this notice still run under the
				// old UI culture.
				OnPropertyChanged("CurrentCultureType");

				SetUICulture(_currentCultureType);
			}
		}
		
		/// <summary>
		/// Only the calling thread's CurrentUICulture is replaced. zhCN maps to the "zh-CHS" name,
		/// and the default branch falls back to "en-US".
		/// </summary>
		private void SetUICulture(CultureType type)
		{
			switch (type)
			{
				case CultureType.enUS:
					System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-US");
					break;
				case CultureType.koKR:
					System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("ko-KR");
					break;
				case CultureType.zhCN:
					System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("zh-CHS");
					break;
				case CultureType.arSA:
					System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("ar-SA");
					break;
				case CultureType.kkKZ:
					System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("kk-KZ");
					break;
				case CultureType.ruRU:
					System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("ru-RU");
					break;
				case CultureType.jaJP:
					System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("ja-JP");
					break;
				default:
					System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-US");
					break;
			}

			//Local을 변경하면 물론 Main Language도 변경해줘야 한다.
			this.OnPropertyChanged("StringResource");
		}

		public StringResourceLocator StringResource
		{
			get 
			{
				return this._stringResource; 
			}
			set 
			{
				this._stringResource = value;
				OnPropertyChanged("StringResource");
			}
		}
	}
}
