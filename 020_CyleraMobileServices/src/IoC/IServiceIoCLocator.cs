namespace Cylera.Mobile.Services.IoC
{
    /// <summary>
    /// The container <see cref="ServiceLocator"/> resolves services from.
    /// </summary>
    public interface IServiceIoCLocator
    {
        TFrom Resolve<TFrom>() where TFrom : class;
    }
}
