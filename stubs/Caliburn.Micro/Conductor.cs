// Stand-in for Caliburn.Micro (not served): conductors (one active item; a collection with one active item).
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Caliburn.Micro
{
    public interface IParent
    {
        IEnumerable GetChildren();
    }

    public interface IHaveActiveItem
    {
        object ActiveItem { get; set; }
    }

    public interface IConductor : IParent
    {
        Task ActivateItemAsync(object item, CancellationToken cancellationToken = default(CancellationToken));
        Task DeactivateItemAsync(object item, bool close, CancellationToken cancellationToken = default(CancellationToken));
    }

    public static class ConductorExtensions
    {
        public static Task CloseItemAsync(this IConductor conductor, object item, CancellationToken cancellationToken = default(CancellationToken))
        {
            return conductor.DeactivateItemAsync(item, true, cancellationToken);
        }
    }

    public abstract partial class ConductorBase<T> : Screen, IConductor where T : class
    {
        public abstract IEnumerable<T> GetChildren();

        IEnumerable IParent.GetChildren()
        {
            return GetChildren();
        }

        public abstract Task ActivateItemAsync(T item, CancellationToken cancellationToken = default(CancellationToken));

        public abstract Task DeactivateItemAsync(T item, bool close, CancellationToken cancellationToken = default(CancellationToken));

        Task IConductor.ActivateItemAsync(object item, CancellationToken cancellationToken)
        {
            return ActivateItemAsync((T)item, cancellationToken);
        }

        Task IConductor.DeactivateItemAsync(object item, bool close, CancellationToken cancellationToken)
        {
            return DeactivateItemAsync((T)item, close, cancellationToken);
        }

        protected virtual T EnsureItem(T newItem)
        {
            var child = newItem as IChild;
            if (child != null && child.Parent != this)
                child.Parent = this;
            return newItem;
        }
    }

    public abstract partial class ConductorBaseWithActiveItem<T> : ConductorBase<T>, IHaveActiveItem where T : class
    {
        private T activeItem;

        public T ActiveItem
        {
            get { return activeItem; }
            set { ActivateItemAsync(value, CancellationToken.None).Wait(); }
        }

        object IHaveActiveItem.ActiveItem
        {
            get { return ActiveItem; }
            set { ActiveItem = (T)value; }
        }

        protected virtual async Task ChangeActiveItemAsync(T newItem, bool closePrevious, CancellationToken cancellationToken)
        {
            var deactivate = activeItem as IDeactivate;
            if (deactivate != null)
                await deactivate.DeactivateAsync(closePrevious, cancellationToken);
            newItem = EnsureItem(newItem);
            activeItem = newItem;
            NotifyOfPropertyChange("ActiveItem");
            var activate = newItem as IActivate;
            if (IsActive && activate != null)
                await activate.ActivateAsync(cancellationToken);
        }

        protected override async Task OnActivateAsync(CancellationToken cancellationToken)
        {
            var activate = ActiveItem as IActivate;
            if (activate != null)
                await activate.ActivateAsync(cancellationToken);
        }

        protected override async Task OnDeactivateAsync(bool close, CancellationToken cancellationToken)
        {
            var deactivate = ActiveItem as IDeactivate;
            if (deactivate != null)
                await deactivate.DeactivateAsync(close, cancellationToken);
        }
    }

    public partial class Conductor<T> : ConductorBaseWithActiveItem<T> where T : class
    {
        public override IEnumerable<T> GetChildren()
        {
            return ActiveItem == null ? new T[0] : new[] { ActiveItem };
        }

        public override async Task ActivateItemAsync(T item, CancellationToken cancellationToken = default(CancellationToken))
        {
            if (item != null && item.Equals(ActiveItem))
            {
                var activate = item as IActivate;
                if (IsActive && activate != null)
                    await activate.ActivateAsync(cancellationToken);
                return;
            }
            var guard = ActiveItem as IGuardClose;
            if (guard != null && !await guard.CanCloseAsync(cancellationToken))
                return;
            await ChangeActiveItemAsync(item, true, cancellationToken);
        }

        public override async Task DeactivateItemAsync(T item, bool close, CancellationToken cancellationToken = default(CancellationToken))
        {
            if (item == null || !item.Equals(ActiveItem))
                return;
            var guard = item as IGuardClose;
            if (close && guard != null && !await guard.CanCloseAsync(cancellationToken))
                return;
            await ChangeActiveItemAsync(default(T), close, cancellationToken);
        }

        public override async Task<bool> CanCloseAsync(CancellationToken cancellationToken = default(CancellationToken))
        {
            var guard = ActiveItem as IGuardClose;
            return guard == null || await guard.CanCloseAsync(cancellationToken);
        }

        public partial class Collection
        {
            public partial class OneActive : ConductorBaseWithActiveItem<T>
            {
                private readonly BindableCollection<T> items = new BindableCollection<T>();

                public IObservableCollection<T> Items
                {
                    get { return items; }
                }

                public override IEnumerable<T> GetChildren()
                {
                    return items;
                }

                public override async Task ActivateItemAsync(T item, CancellationToken cancellationToken = default(CancellationToken))
                {
                    if (item != null && item.Equals(ActiveItem))
                    {
                        var activate = item as IActivate;
                        if (IsActive && activate != null)
                            await activate.ActivateAsync(cancellationToken);
                        return;
                    }
                    await ChangeActiveItemAsync(item, false, cancellationToken);
                }

                public override async Task DeactivateItemAsync(T item, bool close, CancellationToken cancellationToken = default(CancellationToken))
                {
                    if (item == null)
                        return;
                    if (!close)
                    {
                        var deactivate = item as IDeactivate;
                        if (deactivate != null)
                            await deactivate.DeactivateAsync(false, cancellationToken);
                        return;
                    }
                    var guard = item as IGuardClose;
                    if (guard != null && !await guard.CanCloseAsync(cancellationToken))
                        return;
                    if (item.Equals(ActiveItem))
                    {
                        var index = items.IndexOf(item);
                        var next = items.Where(i => !i.Equals(item)).ElementAtOrDefault(index > 0 ? index - 1 : 0);
                        await ChangeActiveItemAsync(next, true, cancellationToken);
                    }
                    else
                    {
                        var deactivate = item as IDeactivate;
                        if (deactivate != null)
                            await deactivate.DeactivateAsync(true, cancellationToken);
                    }
                    items.Remove(item);
                }

                public override async Task<bool> CanCloseAsync(CancellationToken cancellationToken = default(CancellationToken))
                {
                    foreach (var guard in items.OfType<IGuardClose>())
                        if (!await guard.CanCloseAsync(cancellationToken))
                            return false;
                    return true;
                }

                protected override T EnsureItem(T newItem)
                {
                    if (newItem != null && !items.Contains(newItem))
                        items.Add(newItem);
                    return base.EnsureItem(newItem);
                }

                protected override async Task OnDeactivateAsync(bool close, CancellationToken cancellationToken)
                {
                    if (!close)
                    {
                        await base.OnDeactivateAsync(false, cancellationToken);
                        return;
                    }
                    foreach (var deactivate in items.OfType<IDeactivate>().ToList())
                        await deactivate.DeactivateAsync(true, cancellationToken);
                    items.Clear();
                }
            }
        }
    }
}
