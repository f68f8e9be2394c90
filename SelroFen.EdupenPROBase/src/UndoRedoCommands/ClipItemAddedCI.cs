/*
 * Undo entry for adding a clip item: Undo removes the item through the shared page editor, and
 * Redo adds the same instance back.
 */
using SelroFen.EdupenPRO.ViewModels;

namespace SelroFen.EdupenPRO.UndoRedoCommands
{
    class ClipItemAddedCI : CommandItem
    {
        private PageViewModel _page;
        private ClipItemViewModel _item;
        public ClipItemAddedCI(PageViewModel page, ClipItemViewModel item)
        {
            _page = page;
            _item = item;
        }

        public override void Undo()
        {
            //client end, remove the clip item
            PageEditorViewModel.Instance.RemoveClipItem(_item);
        }

        public override void Redo()
        {
            //client  end, redo, add the clip item back
            PageEditorViewModel.Instance.AddClipItem(_item);
        }

        /// <summary>
        /// Returning false keeps each addition as its own undo step.
        /// </summary>
        public override bool Merge(CommandItem newitem)
        {
            return false;
        }
    }
}
