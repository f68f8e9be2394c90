/*
 * Undo entry for a change to a clip item's translation, rotation and scale. The constructor takes
 * the values to restore on undo. Undo first caches the item's current values and then applies the
 * stored ones. Redo puts the cached values back, so it depends on an earlier Undo to have filled
 * them.
 */
using SelroFen.EdupenPRO.ViewModels;

namespace SelroFen.EdupenPRO.UndoRedoCommands
{
    class ClipItemTransfromCI : CommandItem
    {
        private double _transX;
        private double _transY;
        private double _angle;
        private double _scaleX;
        private double _scaleY;
        private double _oldTransX;
        private double _oldTransY;
        private double _oldAngle;
        private double _oldScaleX;
        private double _oldScaleY;
        private ClipItemViewModel _clipItem;
        public ClipItemTransfromCI(ClipItemViewModel clipItem, double transX, double transY,
                        double angle, double scaleX, double scaleY)
        {
            _clipItem = clipItem;
            _transX = transX;
            _transY = transY;
            _angle = angle;
            _scaleX = scaleX;
            _scaleY = scaleY;
        }
        /// <summary>
        /// Reading must come before writing: if the two blocks were swapped, the cache would hold
        /// the restored values and Redo would change nothing.
        /// </summary>
        public override void Undo()
        {
            //cache previous state for redo
            _oldTransX = _clipItem.TransT.X;
            _oldTransY = _clipItem.TransT.Y;
            _oldAngle = _clipItem.RotateT.Angle;
            _oldScaleX = _clipItem.ScaleT.ScaleX;
            _oldScaleY = _clipItem.ScaleT.ScaleY;
            //change to saved state(for undo)
            _clipItem.TransT.X = _transX;
            _clipItem.TransT.Y = _transY;
            _clipItem.RotateT.Angle = _angle;
            _clipItem.ScaleT.ScaleX = _scaleX;
            _clipItem.ScaleT.ScaleY = _scaleY;

        }
        public override void Redo()
        {
            _clipItem.TransT.X = _oldTransX;
            _clipItem.TransT.Y = _oldTransY;
            _clipItem.RotateT.Angle = _oldAngle;
            _clipItem.ScaleT.ScaleX = _oldScaleX;
            _clipItem.ScaleT.ScaleY = _oldScaleY;
        }

        /// <summary>
        /// Returning false keeps every transform as its own undo step.
        /// </summary>
        public override bool Merge(CommandItem newitem)
        {
            return false;
        }
    }
}
