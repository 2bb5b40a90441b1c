using System;
using System.Collections.ObjectModel;
using System.Windows;

namespace PeltaRio.List_view_drag_drop
{
    /// <summary>
    /// Drag-and-drop manager for a list of T. MainWindow only declares two fields of it.
    /// </summary>
    public class Drag_Drop_Manager<T> where T : class
    {
    }

    /// <summary>
    /// A drop into a list: the item, where it came from (-1 when new to the list) and where it goes.
    /// </summary>
    public class ProcessDropEventArgs<T> : EventArgs where T : class
    {
        public ProcessDropEventArgs(ObservableCollection<T> itemsSource, T dataItem, int oldIndex, int newIndex)
        {
            ItemsSource = itemsSource;
            DataItem = dataItem;
            OldIndex = oldIndex;
            NewIndex = newIndex;
        }

        public ObservableCollection<T> ItemsSource { get; private set; }
        public T DataItem { get; private set; }
        public int OldIndex { get; private set; }
        public int NewIndex { get; private set; }
        public DragDropEffects Effects { get; set; }
    }
}
