// ABP Framework stand-in: data filters.
using Volo.Abp.MultiTenancy;

namespace Volo.Abp.Data;

/// <summary>
/// Filters count as enabled until disabled; ABP's also offers Enable.
/// </summary>
public interface IDataFilter
{
    IDisposable Disable<TFilter>();
    bool IsEnabled<TFilter>();
}

public class DataFilter : IDataFilter
{
    private readonly HashSet<Type> _disabled = [];

    public IDisposable Disable<TFilter>()
    {
        var added = _disabled.Add(typeof(TFilter));
        return new DisposeAction(() => { if (added) _disabled.Remove(typeof(TFilter)); });
    }

    public bool IsEnabled<TFilter>() => !_disabled.Contains(typeof(TFilter));
}
