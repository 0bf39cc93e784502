using System;

namespace CyleRa.Compete.Services.DataContainer.Interfaces
{
    /// <summary>
    /// The app's data container, which hands data between screens under string keys.
    /// </summary>
    public interface IDataContainer : IDataContainer<string>, IDisposable
    {
    }
}
