using VelraTro.Model;

namespace VelraTro.Getui.Client.Interface
{
    /// <summary>
    /// List pushes; no operations yet.
    /// </summary>
    public interface IToListClient : IDependency
    {
    }
}
