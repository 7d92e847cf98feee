/// <summary>
/// Base of the filter and label items. It holds nothing, so any two agree on it.
/// </summary>
internal abstract class FilterBase
{
    protected bool EqualsBase(FilterBase other)
    {
        return true;
    }

    public override int GetHashCode()
    {
        return 0;
    }
}
