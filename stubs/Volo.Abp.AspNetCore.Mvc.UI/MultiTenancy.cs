// ABP Framework stand-in: the current tenant.
namespace Volo.Abp.MultiTenancy;

/// <summary>
/// The tenant id is a plain per-scope property, not async-local as in ABP.
/// </summary>
public interface IMultiTenant;

public interface ICurrentTenant
{
    Guid? Id { get; }
    IDisposable Change(Guid? id);
}

public class CurrentTenant : ICurrentTenant
{
    public Guid? Id { get; private set; }

    public IDisposable Change(Guid? id)
    {
        var before = Id;
        Id = id;
        return new DisposeAction(() => Id = before);
    }
}

public class DisposeAction(Action action) : IDisposable
{
    public void Dispose() => action();
}
