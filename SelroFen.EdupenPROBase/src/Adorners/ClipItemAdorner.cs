/*
 * Shows a given UserControl over an adorned element by hosting it as the adorner's only visual
 * child and stretching it across the whole adorner area at arrange time.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;



namespace SelroFen.EdupenPRO.Adorners
{
    /// <summary>
    /// Resize 컨트롤을 표시할때 영역 가공 클래스 (클립보드 아이템 컨트롤 전용)
    /// </summary>
    public class ClipItemAdorner : Adorner
    {
        private UserControl _controler;
        private VisualCollection _visualChildren;

        public ClipItemAdorner(UIElement adornedElement, UserControl controler)
            : base(adornedElement)
        {
            _controler = controler;
            _visualChildren = new VisualCollection(this);

            // Top-left alignment pins the control to the adorner's origin instead of centering it
            // in the arranged rectangle.
            _controler.HorizontalAlignment = HorizontalAlignment.Left;
            _controler.VerticalAlignment = VerticalAlignment.Top;

            _visualChildren.Add(_controler);

        }

        protected override Size ArrangeOverride(Size finalSize)
        {

            // Rect(finalSize) starts at (0,0), so the control covers exactly the adorner's area.
            _controler.Arrange(new Rect(finalSize));

            return finalSize;
        }

        protected override int VisualChildrenCount
        {
            get { return _visualChildren.Count; }
        }

        protected override Visual GetVisualChild(int index)
        {
            return _visualChildren[index];
        }
    }
}
