// Stands in for Java.Interop.IJavaPeerable: a managed object that is the peer of a Java object.
namespace Java.Interop
{
    public interface IJavaPeerable
    {
        /// <summary>The peer's own (global) reference to its Java object.</summary>
        JniObjectReference PeerReference { get; }
    }
}
