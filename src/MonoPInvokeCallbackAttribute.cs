using System;
using System.Linq;

/// Attribute to specify that the incoming calls from unmanaged code.
/// This can be used to stop IL2CPP backend from creating thunks that are
/// never used in iOS.
public sealed class MonoPInvokeCallbackAttribute : Attribute
{
    /// Constructor.
    public MonoPInvokeCallbackAttribute(Type type)
    {
    }
}
