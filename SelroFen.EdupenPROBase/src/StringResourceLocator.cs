/*
 * Exposes a fixed set of localized text entries as read-only instance properties, each forwarding
 * straight to the same-named static member of StringResources from the imported namespace. The
 * class holds no fields or state, so every read goes back to StringResources and returns whatever
 * that member yields at that moment. Nothing is cached here. Because the properties are instance
 * members, a caller needs an object of this class rather than the static type to reach the text.
 * No change notification is raised, so a consumer that already read a value sees a new one only
 * when it reads again.
 */
using SelroFen.EdupenPRO.Localization;

namespace SelroFen.EdupenPRO
{
	/// <summary>
	/// Has only the implicit parameterless constructor, so any number of instances can be created
	/// and all of them read the same static source; creating one allocates the object and nothing
	/// else.
	/// </summary>
	public class StringResourceLocator
	{
        /// <summary>
        /// Each getter here and below adds no logic of its own, so a null or empty result from
        /// StringResources passes through to the caller unchanged and no fallback text is
        /// substituted.
        /// </summary>
        public string Background
        {
            get { return StringResources.Background; }
        }
        public string Document
        {
            get { return StringResources.Document; }
        }
        public string DocumentDescription
        {
            get { return StringResources.DocumentDescription; }
        }
        public string Help
        {
            get { return StringResources.Help; }
        }
        public string MediaContents
        {
            get { return StringResources.MediaContents; }
        }
        /// <summary>
        /// Property names match the StringResources member names one to one, so adding an entry
        /// means adding the member on StringResources first; otherwise this file will not compile.
        /// </summary>
        public string NewDocument
        {
            get { return StringResources.NewDocument; }
        }
        public string OpenDocument
        {
            get { return StringResources.OpenDocument; }
        }
        public string PageList
        {
            get { return StringResources.PageList; }
        }
        public string SaveAsDocument
        {
            get { return StringResources.SaveAsDocument; }
        }
        public string SaveDocument
        {
            get { return StringResources.SaveDocument; }
        }
        /// <summary>
        /// The members from here on use tab indentation while earlier ones use spaces; the mix has
        /// no effect on behaviour.
        /// </summary>
        public string Ok
		{
			get { return StringResources.Ok; }
		}
		public string Cancel
		{
			get { return StringResources.Cancel; }
		}
		public string Thickness
		{
			get { return StringResources.Thickness; }
		}
		/// <summary>
		/// CaptureScreenMsg1 and CaptureScreenMsg2 are separate entries; a caller that needs both
		/// must read each and combine them, since nothing here joins them.
		/// </summary>
		public string CaptureScreenMsg1
		{
			get { return StringResources.CaptureScreenMsg1; }
		}
		public string CaptureScreenMsg2
		{
			get { return StringResources.CaptureScreenMsg2; }
		}
		public string DeleteCurrentAndCreateNewDoc
		{
			get { return StringResources.DeleteCurrentAndCreateNewDoc; }
		}
		public string BrushMode
		{
			get { return StringResources.BrushMode; }
		}
		public string EraserMode
		{
			get { return StringResources.EraserMode; }
		}
		public string FitToCurve
		{
			get { return StringResources.FitToCurve; }
		}
		/// <summary>
		/// HPenMode is kept exactly as named and forwards to the member of the same name like every
		/// other property.
		/// </summary>
		public string HPenMode
		{
			get { return StringResources.HPenMode; }
		}
		public string MoveNext
		{
			get { return StringResources.MoveNext; }
		}
		public string MovePrevious
		{
			get { return StringResources.MovePrevious; }
		}
		public string MoveUpMenu
		{
			get { return StringResources.MoveUpMenu; }
		}
		public string NewPage
		{
			get { return StringResources.NewPage; }
		}
		public string PageConfig
		{
			get { return StringResources.PageConfig; }
		}
		public string PenMode
		{
			get { return StringResources.PenMode; }
		}
		public string Quit
		{
			get { return StringResources.Quit; }
		}
		public string SelectionMode
		{
			get { return StringResources.SelectionMode; }
		}
		/// <summary>
		/// ShowLanguageMenu, ShowMenuControl and ShowRecordMenu each read their own member, so
		/// changing the text of one leaves the others as they were.
		/// </summary>
		public string ShowLanguageMenu
		{
			get { return StringResources.ShowLanguageMenu; }
		}
		public string ShowMenuControl
		{
			get { return StringResources.ShowMenuControl; }
		}
		public string ShowRecordMenu
		{
			get { return StringResources.ShowRecordMenu; }
		}
		public string Systems
		{
			get { return StringResources.Systems; }
		}
		public string ToggleAssistboard
		{
			get { return StringResources.ToggleAssistboard; }
		}
		public string ToggleSideBar
		{
			get { return StringResources.ToggleSideBar; }
		}
		public string ToggleTaskbar
		{
			get { return StringResources.ToggleTaskbar; }
		}
		public string ToggleWindow
		{
			get { return StringResources.ToggleWindow; }
		}
		public string Tools
		{
			get { return StringResources.Tools; }
		}
        public string TogglePageList
		{
            get { return StringResources.TogglePageList; }
		}
        public string CurrentColor
		{
			get { return StringResources.CurrentColor; }
		}
		/// <summary>
		/// Color1 to Color4 and Thickness1 to Thickness4 are four numbered entries each; nothing
		/// enumerates them, so a fifth needs both a new StringResources member and a new property
		/// here.
		/// </summary>
		public string Color1
		{
			get { return StringResources.Color1; }
		}
		public string Color2
		{
			get { return StringResources.Color2; }
		}
		public string Color3
		{
			get { return StringResources.Color3; }
		}
		public string Color4
		{
			get { return StringResources.Color4; }
		}
		public string Thickness1
		{
			get { return StringResources.Thickness1; }
		}
		public string Thickness2
		{
			get { return StringResources.Thickness2; }
		}
		public string Thickness3
		{
			get { return StringResources.Thickness3; }
		}
		public string Thickness4
		{
			get { return StringResources.Thickness4; }
		}
		public string Reset
		{
			get { return StringResources.Reset; }
		}
        public string MenubarTop
        {
            get { return StringResources.MenubarTop; }
        }
        public string MenubarBottom
        {
            get { return StringResources.MenubarBottom; }
        }
        public string ButtonSizeUp
        {
            get { return StringResources.ButtonSizeUp; }
        }
        public string ButtonSizeDown
        {
            get { return StringResources.ButtonSizeDown; }
        }
        public string EraserPoint
        {
            get { return StringResources.EraserPoint; }
        }
		public string EraserStroke
		{
			get { return StringResources.EraserStroke; }
		}
		public string EraseAll
		{
			get { return StringResources.EraseAll; }
		}
		public string Undo
		{
			get { return StringResources.Undo; }
		}
		public string Redo
		{
			get { return StringResources.Redo; }
		}
		/// <summary>
		/// EraserSize1 through EraserSize3 follow the same numbered pattern with three entries,
		/// again with no collection or index behind them.
		/// </summary>
		public string EraserSize1
		{
			get { return StringResources.EraserSize1; }
		}
		public string EraserSize2
		{
			get { return StringResources.EraserSize2; }
		}
        public string EraserSize3
		{
			get { return StringResources.EraserSize3; }
		}
		public string ClearSelection
		{
			get { return StringResources.ClearSelection; }
		}
        /// <summary>
        /// LanguageEng and LanguageKor are different properties from EnglishLang and KoreanLang
        /// further down; each pair reads different StringResources members, so editing one text
        /// does not change the other.
        /// </summary>
        public string LanguageEng
        {
            get { return StringResources.LanguageEng; }
        }
        public string LanguageKor
		{
            get { return StringResources.LanguageKor; }
        }
        /// <summary>
        /// The page-creation entries are plain text lookups; any page colour they describe is
        /// chosen by the caller, as nothing here carries a colour value.
        /// </summary>
        public string CreateCustomColorPage
        {
            get { return StringResources.CreateCustomColorPage; }
        }
        public string CreateWhitePage
        {
            get { return StringResources.CreateWhitePage; }
        }
        public string CreateBlackPage
        {
            get { return StringResources.CreateBlackPage; }
        }
        public string CreateBluePage
        {
            get { return StringResources.CreateBluePage; }
        }
        public string CreateGreenPage
        {
            get { return StringResources.CreateGreenPage; }
        }
		public string DeleteCurrentPage
		{
			get { return StringResources.DeleteCurrentPage; }
        }
		public string TogglePageMoving
		{
			get { return StringResources.TogglePageMoving; }
		}
		public string GlassCanvas
		{
            get { return StringResources.GlassCanvas; }
		}
		public string MultiCanvas
		{
            get { return StringResources.MultiCanvas; }
		}
		public string MagicPen
		{
            get { return StringResources.MagicPen; }
		}
		public string ScreenCapture
		{
            get { return StringResources.ScreenCapture; }
		}
        public string StartRecord
        {
            get { return StringResources.StartRecord; }
        }
		public string StopRecord
		{
			get { return StringResources.StopRecord; }
		}
		public string PauseRecord
		{
			get { return StringResources.PauseRecord; }
		}
		public string ResumeRecord
		{
			get { return StringResources.ResumeRecord; }
		}
		public string OpenXPSDocument
		{
			get { return StringResources.OpenXPSDocument; }
		}
		/// <summary>
		/// Save and SaveAs read different members from SaveDocument and SaveAsDocument above, so
		/// the two pairs can carry different wording.
		/// </summary>
		public string Save
		{
			get { return StringResources.Save; }
		}
		public string SaveAs
		{
			get { return StringResources.SaveAs; }
		}
		public string SaveAsXPS
		{
			get { return StringResources.SaveAsXPS; }
		}
		public string ChangeColor
		{
			get { return StringResources.ChangeColor; }
		}
		public string MagicBoard
		{
			get { return StringResources.MagicBoard; }
		}
		public string AddAssistBoard
		{
			get { return StringResources.AddAssistBoard; }
		}
		public string ToWindowMode
		{
			get { return StringResources.ToWindowMode; }
		}
		public string ToDrawingMode
		{
			get { return StringResources.ToDrawingMode; }
		}
		public string ShowHelpDoc
		{
			get { return StringResources.ShowHelpDoc; }
		}
        public string EraserRect
        {
            get { return StringResources.EraserRect; }
        }
        /// <summary>
        /// Names such as FileDoesntExist and CantPlayfile keep their exact spelling; renaming a
        /// property breaks callers that use it, and any reference by string name would not be
        /// caught by the compiler.
        /// </summary>
        public string FileDoesntExist
        {
            get { return StringResources.FileDoesntExist; }
        }
        public string CantOpenFile
        {
            get { return StringResources.CantOpenFile; }
        }
        public string ImportImage
        {
            get { return StringResources.ImportImage; }
        }
        public string ImportMSOffice
        {
            get { return StringResources.ImportMSOffice; }
        }
        public string ImportMovie
        {
            get { return StringResources.ImportMovie; }
        }
        public string ImportXPS
        {
            get { return StringResources.ImportXPS; }
        }
        public string AddTextClip
        {
            get { return StringResources.AddTextClip; }
        }
        public string InstallRecorderLib
        {
            get { return StringResources.InstallRecorderLib; }
        }
        public string PlayVideoFile
        {
            get { return StringResources.PlayVideoFile; }
        }
        public string CantPlayfile
        {
            get { return StringResources.CantPlayfile; }
        }
        public string AddCamClip
        {
            get { return StringResources.AddCamClip; }
        }
        public string CantFindCamDevice
        {
            get { return StringResources.CantFindCamDevice; }
        }
        public string MenuFloat
        {
            get { return StringResources.MenuFloat; }
        }
        /// <summary>
        /// WarningWMV64Bit only returns text; any check on when to show it lies with the caller, as
        /// no platform test happens here.
        /// </summary>
        public string WarningWMV64Bit
        {
            get { return StringResources.WarningWMV64Bit; }
        }
        public string AboutEdupenPRO
        {
            get { return StringResources.AboutEdupenPRO; }
        }
        public string MsgSaveDocument
        {
            get { return StringResources.MsgSaveDocument; }
        }
        /// <summary>
        /// The language-name entries end the class; supporting another language name means adding a
        /// StringResources member and a matching property here, following the same forwarding
        /// pattern.
        /// </summary>
        public string EnglishLang
        {
            get { return StringResources.EnglishLang; }
        }
        public string KoreanLang
        {
            get { return StringResources.KoreanLang; }
        }
        public string JapaneseLang
        {
            get { return StringResources.JapaneseLang; }
        }
        public string ChineseLang
        {
            get { return StringResources.ChineseLang; }
        }
        public string ArabLang
        {
            get { return StringResources.ArabLang; }
        }
        public string KazakhstanLang
        {
            get { return StringResources.KazakhstanLang; }
        }
        public string RussianLang
        {
            get { return StringResources.RussianLang; }
        }
	}
}
