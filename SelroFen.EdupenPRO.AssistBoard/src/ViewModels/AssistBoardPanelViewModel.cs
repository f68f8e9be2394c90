/*
 * Backs a side panel that holds up to eight assist boards, shared through one lazily created
 * instance. Adding or removing a board re-runs every board's SetLayout with its current index, and
 * the panel shows itself when a board is added and hides once the last board closes. Moving all
 * boards to the left or right edge records the side in IsRight, which reset uses to move them all
 * back to that side.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;

namespace SelroFen.EdupenPRO.AssistBoard.ViewModels
{
    public class AssistBoardPanelViewModel : ViewModelBase
    {
        #region Singleton
        /// <summary>
        /// Singleton
        /// </summary>
        private static AssistBoardPanelViewModel _instance;
        /// <summary>
        /// The instance is created on first read. That first read also creates one board through
        /// the constructor.
        /// </summary>
        public static AssistBoardPanelViewModel Instance
        {
            get 
            {
                if (_instance == null)
                {
                    _instance = new AssistBoardPanelViewModel();
                }

                return _instance;
            }
        }

        private AssistBoardPanelViewModel()
        {
            // Runs the add command, so a new panel starts with one board and PanelVisibility set
            // to Visible instead of its Collapsed default.
            CmdAddBoard.Execute(null);
        }
        #endregion

        #region Properties
        private ObservableCollection<AssistBoardViewModel> _boards;
        public ObservableCollection<AssistBoardViewModel> Boards
        {
            get
            {
                // The collection and its change handler are created together on first read, so
                // boards added through this getter are laid out.
                if (_boards == null)
                {
                    _boards = new ObservableCollection<AssistBoardViewModel>();
                    _boards.CollectionChanged += BoardsCollectionChanged;
                }

                return _boards;
            }
            set
            {
                _boards = value;
                OnPropertyChanged("Boards");
            }
        }

        /// <summary>
        /// Defaults to the right side, so a reset before any move sends boards right.
        /// </summary>
        private bool _isRight = true;
        public bool IsRight
        {
            get { return _isRight; }
            set 
            { 
                _isRight = value;
                OnPropertyChanged("IsRight");
            }
        }

        private System.Windows.Visibility _panelVisibility = System.Windows.Visibility.Collapsed;
        public System.Windows.Visibility PanelVisibility
        {
            get { return _panelVisibility; }
            set
            {
                _panelVisibility = value;
                OnPropertyChanged("PanelVisibility");
            }
        }

        #endregion

        #region Events
        /// <summary>
        /// Any add, remove or move renumbers all boards by position. For example, if the first of
        /// three boards closes, the remaining two get SetLayout(0) and SetLayout(1).
        /// </summary>
        private void BoardsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            for (int i = 0; i < Boards.Count; i++)
            {
                Boards[i].SetLayout(i);
            }
        }
        #endregion

        #region Commands
        private RelayCommand _cmdAddBoard;
        public RelayCommand CmdAddBoard
        {
            get
            {
                if (_cmdAddBoard == null)
                {
                    _cmdAddBoard = new RelayCommand(AddBoardExecute, AddBoardCanExecute);
                }

                return _cmdAddBoard;
            }
        }

        private bool AddBoardCanExecute()
        {
            // Caps the panel at eight boards. RelayCommand uses this to disable the add command
            // once the cap is reached.
            if (Boards.Count >= 8) { return false; }

            return true;
        }

        private void AddBoardExecute()
        {
            // Repeats the cap check because Execute can be called directly, as the constructor
            // does, without going through CanExecute.
            if (AddBoardCanExecute() == false) { return; }

            if (PanelVisibility == System.Windows.Visibility.Collapsed)
            {
                PanelVisibility = System.Windows.Visibility.Visible;
            }

            AssistBoardViewModel board = new AssistBoardViewModel();
            // Adding to the collection raises CollectionChanged, which gives the new board its
            // layout index.
            Boards.Add(board);
        }

        private RelayCommand<AssistBoardViewModel> _cmdCloseAssistBoard;
        public RelayCommand<AssistBoardViewModel> CmdCloseAssistBoard
        {
            get
            {
                if (_cmdCloseAssistBoard == null)
                {
                    _cmdCloseAssistBoard = new RelayCommand<AssistBoardViewModel>(CloseAssistBoardExecute);
                }

                return _cmdCloseAssistBoard;
            }
        }

        private void CloseAssistBoardExecute(AssistBoardViewModel param)
        {
            // A board that is not in the list, or null, is ignored. The emptiness check below
            // still runs.
            if (Boards.Contains(param))
            {
                Boards.Remove(param);
            }

            // Hides the panel when no boards remain. The next add makes it visible again.
            if (Boards.Count == 0)
            {
                PanelVisibility = System.Windows.Visibility.Collapsed;
            }
        }

        private RelayCommand _cmdMoveLeftAll;
        public RelayCommand CmdMoveLeftAll
        {
            get
            {
                if (_cmdMoveLeftAll == null)
                {
                    _cmdMoveLeftAll = new RelayCommand(MoveLeftAllExecute);
                }

                return _cmdMoveLeftAll;
            }
        }

        private void MoveLeftAllExecute()
        {
            foreach (AssistBoardViewModel item in Boards)
            {
                item.CmdMoveLeft.Execute(null);
            }

            // IsRight is set after every board has moved, so a later reset repeats this side.
            IsRight = false;
        }

        private RelayCommand _cmdMoveRightAll;
        public RelayCommand CmdMoveRightAll
        {
            get
            {
                if (_cmdMoveRightAll == null)
                {
                    _cmdMoveRightAll = new RelayCommand(MoveRightAllExecute);
                }

                return _cmdMoveRightAll;
            }
        }

        private void MoveRightAllExecute()
        {
            foreach (AssistBoardViewModel item in Boards)
            {
                item.CmdMoveRight.Execute(null);
            }

            IsRight = true;
        }

        private RelayCommand _cmdResetPos;
        public RelayCommand CmdResetPos
        {
            get
            {
                if (_cmdResetPos == null)
                {
                    _cmdResetPos = new RelayCommand(ResetPosExecute);
                }

                return _cmdResetPos;
            }
        }

        private void ResetPosExecute()
        {
            if (IsRight)
            {
                // Re-applies the side recorded by the last move-all command to every current
                // board, including boards added since that move.
                CmdMoveRightAll.Execute(null);
            }
            else
            {
                CmdMoveLeftAll.Execute(null);
            }
        }
        #endregion
    }
}
