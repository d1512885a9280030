/// <summary>
/// Tells a to-native converter how to treat a null proxy, and names the argument it came from.
/// </summary>
internal class ManagedProxyToNativeParameter
{
    internal ManagedProxyToNativeParameter(ManagedProxyToNativeOption option, string argName)
    {
        Option = option;
        ArgName = argName;
    }

    internal ManagedProxyToNativeOption Option { get; }

    internal string ArgName { get; }

    /// <summary>
    /// The message of the exception that a null argument raises.
    /// </summary>
    public override string ToString()
    {
        return "The argument \"" + ArgName + "\" cannot be null.";
    }
}
