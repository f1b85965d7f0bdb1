namespace Talmevik.Common
{
    /// <summary>
    /// Base of a mediator for messages of type T (CoreMediator).
    /// </summary>
    public class MediatorBase<T>
    {
    }
}
