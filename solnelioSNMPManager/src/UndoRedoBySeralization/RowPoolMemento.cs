using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using solnelio.SNMPManager;
using UndoRedo;

namespace UndoRedoBySeralization
{
    /// <summary>
    /// Each memento holds a full serialized copy of a RowPool, so every undo step costs memory in
    /// proportion to the whole pool.
    /// </summary>
    class RowPoolMemento : IMemento<IRowPoolOwner>
    {
        MemoryStream stream;

        /// <summary>
        /// In the constructor we serializse the RowPool object so it can be restored any time.
        /// </summary>
        public RowPoolMemento(RowPool pool)
        {
            var st = new MemoryStream();
            var bf = new BinaryFormatter();
            bf.Serialize(st, pool);
            // Rewinding lets Restore deserialize from the start; the stream is read once, so each
            // memento restores only once.
            st.Seek(0, SeekOrigin.Begin);
            stream = st;
        }

        /// <summary>
        /// To save the current state we give it to the constructor.
        /// We restore the object with its Deserialize method and return the saved state in case the user decides to redo the change.
        /// </summary>
        public IMemento<IRowPoolOwner> Restore(IRowPoolOwner target)
        {
            // The current pool is captured before it is replaced, so the returned memento can redo
            // this change.
            IMemento<IRowPoolOwner> redo = new RowPoolMemento(target.RowPool);
            var bf = new BinaryFormatter();
            RowPool rp = bf.Deserialize(stream) as RowPool;
                target.RowPool = rp;
            return redo;
        }
    }
}
