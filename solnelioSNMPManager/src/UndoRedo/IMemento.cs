namespace UndoRedo
{
    /// <summary>
    /// A saved state of a subject of type T.
    /// </summary>
    public interface IMemento<T>
    {
        /// <summary>
        /// Puts the saved state back into target and returns the memento of the state it replaced,
        /// so the step can be taken back the other way.
        /// </summary>
        IMemento<T> Restore(T target);
    }
}
