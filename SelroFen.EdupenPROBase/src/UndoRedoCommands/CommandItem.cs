namespace SelroFen.EdupenPRO.UndoRedoCommands
{
    /// <summary>
    /// One step on a page's undo/redo stack. The change it records has already been made when it
    /// is queued.
    /// </summary>
    public abstract class CommandItem
    {
        public abstract void Undo();

        public abstract void Redo();

        /// <summary>
        /// Takes newitem into this step when both belong to the same one, and says whether it did.
        /// </summary>
        public abstract bool Merge(CommandItem newitem);
    }
}
