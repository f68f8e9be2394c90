/*
 * Keeps the eraser settings (a thickness preset, an erase mode and three preset sizes) and applies
 * them to the page editor in Activate. Activate turns the chosen preset into a square stylus shape
 * for PageEditor.InkScreen and maps the erase mode onto PageEditor.ScreenInput. Changing the
 * preset or the mode calls Activate at once, while changing a preset size only takes effect at the
 * next Activate. The backing fields are static, so the values last as long as the program.
 */
using System.Windows.Controls;
using System.Windows.Ink;
using SelroFen.EdupenPRO.Properties;

namespace SelroFen.EdupenPRO.ViewModels
{
    /// <summary>
    /// 지우개 하위 메뉴의 뷰 모델입니다.
    /// </summary>
    public class SubMenuEraserViewModel : SubMenuViewModelBase
    {
        /// <summary>
        /// 클래스의 인스턴스를 반환합니다.
        /// </summary>
        public static SubMenuEraserViewModel Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new SubMenuEraserViewModel();
                }
                return _instance;
            }
        }
        private static SubMenuEraserViewModel _instance;

        /// <summary>
        /// 클래스의 인스턴스를 초기화합니다.
        /// </summary>
        SubMenuEraserViewModel()
        {
        }

        /// <summary>
        /// 하위 메뉴 뷰모델을 활성화 합니다.
        /// </summary>
        public override void Activate()
        {
            // 선택된 지우개 타입을 얻습니다.
            StylusShape currentEraserShape = null;
            // Each preset gives a square whose side is that preset's size, for example a
            // Thickness2 of 20 gives a 20 by 20 rectangle; any value not listed here leaves the
            // shape null, and null is what gets assigned below.
            switch (CurrentThicknessSet)
            {
                case ThicknessSet.Thickness1:
                    currentEraserShape = new RectangleStylusShape(Thickness1, Thickness1);
                    break;
                case ThicknessSet.Thickness2:
                    currentEraserShape = new RectangleStylusShape(Thickness2, Thickness2);
                    break;
                case ThicknessSet.Thickness3:
                    currentEraserShape = new RectangleStylusShape(Thickness3, Thickness3);
                    break;
            }

            // 지우개에 설정하고
            PageEditor.InkScreen.EraserShape = currentEraserShape;

            // The input follows the eraser mode. For a mode missing from this switch, the input
            // stays as it was. InkCanvasEditingMode.None maps to rectangle erasing, not to erasing
            // being off.
            switch (CurrentEraserMode)
            {
                case InkCanvasEditingMode.EraseByPoint:
                    PageEditor.ScreenInput = PageEditorViewModel.ScreenInputMode.EraseByPoint;
                    break;
                case InkCanvasEditingMode.EraseByStroke:
                    PageEditor.ScreenInput = PageEditorViewModel.ScreenInputMode.EraseByStroke;
                    break;
                case InkCanvasEditingMode.None:
                    PageEditor.ScreenInput = PageEditorViewModel.ScreenInputMode.EraseByRect;
                    break;
            }
        }

        /// <summary>
        /// 지우개 크기입니다.
        /// </summary>
        private static ThicknessSet _currentThicknessSet = ThicknessSet.Thickness1;
        public ThicknessSet CurrentThicknessSet
        {
            get { return _currentThicknessSet; }
            set
            {
                _currentThicknessSet = value;
                OnPropertyChanged("CurrentThicknessSet");

                // Activate runs on every assignment, even of the same value, and it also sets
                // ScreenInput, so picking a size switches the page editor to an erase input for
                // the listed modes.
                Activate();
            }
        }

        /// <summary>
        /// 지우개 타입을 얻거나 설정합니다.
        /// </summary>
        private static InkCanvasEditingMode _currentEraserMode = InkCanvasEditingMode.EraseByPoint;
        public InkCanvasEditingMode CurrentEraserMode
        {
            get { return _currentEraserMode; }
            set
            {
                _currentEraserMode = value;
                OnPropertyChanged("CurrentEraserMode");

                // Other code sets this to switch into erasing, for example
                // WhiteboardKeyMsg2011ViewModel sets EraseByPoint; this Activate call is what
                // carries the change into the page editor.
                Activate();
            }
        }

        /// <summary>
        /// 지우개 굵기 1을 얻거나 설정합니다.
        /// </summary>
        private static double _thickness1;
        public double Thickness1
        {
            get
            {
                // Zero marks the size as not yet read: the first read loads it from
                // EdupenPROSettings.Default, and assigning 0 makes the next read load the setting
                // again. The setter does not write back to the settings.
                if (_thickness1 == 0)
                {
                    _thickness1 = EdupenPROSettings.Default.EraserThickness1;
                }

                return _thickness1;
            }
            set
            {
                // Does not call Activate, so the current eraser shape keeps its old size until the
                // preset or the mode is set again.
                _thickness1 = value;
                OnPropertyChanged("Thickness1");
            }
        }

        /// <summary>
        /// 지우개 굵기 2을 얻거나 설정합니다.
        /// </summary>
        private static double _thickness2;
        public double Thickness2
        {
            get
            {
                if (_thickness2 == 0)
                {
                    _thickness2 = EdupenPROSettings.Default.EraserThickness2;
                }

                return _thickness2;
            }
            set
            {
                _thickness2 = value;
                OnPropertyChanged("Thickness2");
            }
        }

        /// <summary>
        /// 지우개 굵기 3을 얻거나 설정합니다.
        /// </summary>
        private static double _thickness3;
        public double Thickness3
        {
            get
            {
                if (_thickness3 == 0)
                {
                    _thickness3 = EdupenPROSettings.Default.EraserThickness3;
                }

                return _thickness3;
            }
            set
            {
                _thickness3 = value;
                OnPropertyChanged("Thickness3");
            }
        }
    }
}
