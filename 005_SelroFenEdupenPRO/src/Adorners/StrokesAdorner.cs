using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media;

namespace SelroFen.EdupenPRO.Adorners
{
    /// <summary>
    /// Shows the move, rotate and size thumbs of a stroke selection over the ink canvas.
    /// </summary>
    public class StrokesAdorner : Adorner
    {
        private StrokesAdornerControl _controler;
        private VisualCollection _visualChildren;

        public StrokesAdorner(InkCanvas adornedElement, StrokeCollection strokes)
            : base(adornedElement)
        {
            _controler = new StrokesAdornerControl(strokes);
            _visualChildren = new VisualCollection(this);

            // The control places itself over the strokes with its own render transform.
            _controler.HorizontalAlignment = HorizontalAlignment.Left;
            _controler.VerticalAlignment = VerticalAlignment.Top;

            _visualChildren.Add(_controler);
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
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
