using System.Collections.Generic;

namespace SelroFen.EdupenPRO.UndoRedoCommands
{
    /// <summary>
    /// A page's undo and redo stacks.
    /// </summary>
    public class CommandStack
    {
        private readonly Stack<CommandItem> _undoItems = new Stack<CommandItem>();
        private readonly Stack<CommandItem> _redoItems = new Stack<CommandItem>();

        /// <summary>
        /// Records a change just made. It merges into the last step when that step takes it, and
        /// it ends what could be redone.
        /// </summary>
        public void Enqueue(CommandItem item)
        {
            // A new change ends the redo history, even when it merges into the last step.
            _redoItems.Clear();

            if (_undoItems.Count > 0 && _undoItems.Peek().Merge(item))
                return;

            _undoItems.Push(item);
        }

        private RelayCommand _cmdUndo;
        public RelayCommand CmdUndo
        {
            get
            {
                if (_cmdUndo == null)
                {
                    _cmdUndo = new RelayCommand(UndoExecute, UndoCanExecute);
                }
                return _cmdUndo;
            }
        }

        private bool UndoCanExecute()
        {
            return _undoItems.Count > 0;
        }

        private void UndoExecute()
        {
            // The check is repeated because RelayCommand.Execute does not ask CanExecute.
            if (UndoCanExecute())
            {
                CommandItem item = _undoItems.Pop();
                // The item is already popped, so if Undo throws it is in neither stack.
                item.Undo();
                _redoItems.Push(item);
            }
        }

        private RelayCommand _cmdRedo;
        public RelayCommand CmdRedo
        {
            get
            {
                if (_cmdRedo == null)
                {
                    _cmdRedo = new RelayCommand(RedoExecute, RedoCanExecute);
                }
                return _cmdRedo;
            }
        }

        private bool RedoCanExecute()
        {
            return _redoItems.Count > 0;
        }

        private void RedoExecute()
        {
            if (RedoCanExecute())
            {
                CommandItem item = _redoItems.Pop();
                // If Redo throws, the item is in neither stack.
                item.Redo();
                _undoItems.Push(item);
            }
        }
    }
}
