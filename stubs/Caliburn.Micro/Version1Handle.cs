// Stand-in for Caliburn.Micro (not served): the 1.x handler interface IHandle<T> with Handle(T), which the Silverlight
// viewer PrivoVio (023) implements. The 4.x IHandle<T> (HandleAsync) of the WPF viewer holds the name in
// Caliburn.Micro, so the 1.x one is given in the viewer's root namespace PrivoVio, where its files find it first.
namespace PrivoVio
{
    public interface IHandle<TMessage> : Caliburn.Micro.IHandle
    {
        void Handle(TMessage message);
    }
}
