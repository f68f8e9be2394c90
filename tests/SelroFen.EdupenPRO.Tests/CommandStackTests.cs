using System.Collections.Generic;
using SelroFen.EdupenPRO.UndoRedoCommands;
using Xunit;

namespace SelroFen.EdupenPRO.Tests
{
    /// <summary>
    /// A page's undo/redo stack (F20 and the page's undo run CmdStack.CmdUndo).
    /// </summary>
    public class CommandStackTests
    {
        /// <summary>
        /// A step that logs what is done to it and merges items of its own group, as the stroke
        /// selection steps do.
        /// </summary>
        private class LoggedItem : CommandItem
        {
            private readonly List<string> _log;
            private readonly int _group;
            private readonly string _name;

            public LoggedItem(List<string> log, int group, string name)
            {
                _log = log;
                _group = group;
                _name = name;
            }

            public override void Undo() { _log.Add("undo " + _name); }
            public override void Redo() { _log.Add("redo " + _name); }

            public override bool Merge(CommandItem newitem)
            {
                LoggedItem item = newitem as LoggedItem;
                return item != null && item._group == _group;
            }
        }

        [Fact]
        public void UndoAndRedoWalkTheStepsAndMergedItemsAreOneStep()
        {
            var log = new List<string>();
            var stack = new CommandStack();
            Assert.False(stack.CmdUndo.CanExecute(null));

            stack.Enqueue(new LoggedItem(log, 1, "a"));
            stack.Enqueue(new LoggedItem(log, 1, "a2"));
            stack.Enqueue(new LoggedItem(log, 2, "b"));

            stack.CmdUndo.Execute(null);
            stack.CmdUndo.Execute(null);
            Assert.False(stack.CmdUndo.CanExecute(null));
            stack.CmdUndo.Execute(null);

            stack.CmdRedo.Execute(null);
            Assert.Equal(new[] { "undo b", "undo a", "redo a" }, log);

            // A new change ends what could be redone.
            Assert.True(stack.CmdRedo.CanExecute(null));
            stack.Enqueue(new LoggedItem(log, 3, "c"));
            Assert.False(stack.CmdRedo.CanExecute(null));
        }
    }
}
