namespace VelraTro.Getui.Client
{
    /// <summary>
    /// Marker type that ServiceCollectionExtensions reads this library's assembly from.
    /// </summary>
    internal static class ThisAssembly
    {
    }
}
