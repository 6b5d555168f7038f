/*
 * Defines a contract for types that produce an independent copy.
 */
namespace solnelio.Recording
{
    public interface IDeepClonable<T>
    {
        T CreateClone();
    }
}
