using System.Windows.Ink;
using System.Windows.Media;

namespace SelroFen.EdupenPRO.UndoRedoCommands
{
    /// <summary>
    /// Selected strokes moved, turned or scaled by a matrix. Items of one gesture (the same group
    /// number and strokes) merge into one step whose matrix is their product.
    /// </summary>
    public class StrokeSelectionMovedOrResizedCI : CommandItem
    {
        private int _group;
        private StrokeCollection _strokes;
        private Matrix _matrix;

        public StrokeSelectionMovedOrResizedCI(int group, StrokeCollection strokes, Matrix matrix)
        {
            _group = group;
            _strokes = strokes;
            _matrix = matrix;
        }

        public override void Undo()
        {
            Matrix inverse = _matrix;
            inverse.Invert();
            _strokes.Transform(inverse, false);
        }

        public override void Redo()
        {
            _strokes.Transform(_matrix, false);
        }

        public override bool Merge(CommandItem newitem)
        {
            StrokeSelectionMovedOrResizedCI item = newitem as StrokeSelectionMovedOrResizedCI;
            if (item == null || item._group != _group || item._strokes != _strokes)
                return false;

            // The new matrix was applied after this one.
            _matrix = _matrix * item._matrix;
            return true;
        }
    }
}
