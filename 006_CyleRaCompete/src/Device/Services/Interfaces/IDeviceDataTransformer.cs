namespace CyleRa.Compete.Device.Services.Interfaces
{
    /// <summary>
    /// A step applied to each sensor reading before it is passed on; it returns the reading to pass
    /// on, which may be the same instance.
    /// </summary>
    public interface IDeviceDataTransformer<T>
    {
        T TransformData(T data);
    }
}
