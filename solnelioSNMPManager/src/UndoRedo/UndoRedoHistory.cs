using System.Collections.Generic;

namespace UndoRedo
{
    /// <summary>
    /// Undo and redo stacks of mementos of one subject.
    /// </summary>
    public class UndoRedoHistory<T>
    {
        private T subject;
        private Stack<IMemento<T>> undoStack = new Stack<IMemento<T>>();
        private Stack<IMemento<T>> redoStack = new Stack<IMemento<T>>();

        public UndoRedoHistory(T subject)
        {
            this.subject = subject;
        }

        public bool CanUndo
        {
            get { return undoStack.Count != 0; }
        }

        public bool CanRedo
        {
            get { return redoStack.Count != 0; }
        }

        public int UndoCount
        {
            get { return undoStack.Count; }
        }

        /// <summary>
        /// Records a new step. A new step makes the steps undone before it unreachable, so the redo
        /// stack is emptied.
        /// </summary>
        public void Do(IMemento<T> memento)
        {
            undoStack.Push(memento);
            redoStack.Clear();
        }

        public void Undo()
        {
            redoStack.Push(undoStack.Pop().Restore(subject));
        }

        public void Redo()
        {
            undoStack.Push(redoStack.Pop().Restore(subject));
        }

        public void Clear()
        {
            undoStack.Clear();
            redoStack.Clear();
        }
    }
}
