/*
 * Records a deleted clip item so that Undo adds it back to the page editor singleton and Redo
 * removes it again, while Merge always returning false keeps every deletion a separate undo step.
 */
namespace SelroFen.EdupenPRO.UndoRedoCommands
{
  using SelroFen.EdupenPRO.ViewModels;

  /// <summary>
  /// 클립아이템 삭제 명령 입니다.
  /// </summary>
  internal class ClipItemDeletedCI : CommandItem
  {
    private PageViewModel _page;
    private ClipItemViewModel _item;

    public ClipItemDeletedCI(PageViewModel page, ClipItemViewModel item)
    {
      _page = page;
      _item = item;
    }

    public override void Undo()
    {
      PageEditorViewModel.Instance.AddClipItem(_item);
    }

    public override void Redo()
    {
      PageEditorViewModel.Instance.RemoveClipItem(_item);
    }

    public override bool Merge(CommandItem newitem)
    {
      return false;
    }
  }
}
