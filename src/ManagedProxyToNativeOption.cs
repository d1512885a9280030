/// <summary>
/// What a to-native converter does with a null proxy when a conversion parameter is given.
/// </summary>
internal enum ManagedProxyToNativeOption
{
    /// <summary>
    /// A null proxy throws ArgumentNullExceptionProxy naming the argument.
    /// </summary>
    ThrowOnNull,

    /// <summary>
    /// A null proxy writes zero into the native slot.
    /// </summary>
    AllowNull
}
