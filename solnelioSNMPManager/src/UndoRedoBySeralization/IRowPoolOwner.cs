namespace UndoRedoBySeralization
{
    /// <summary>
    /// The owner of the row pool whose states RowPoolMemento saves and restores.
    /// </summary>
    public interface IRowPoolOwner
    {
        RowPool RowPool { get; set; }
    }
}
