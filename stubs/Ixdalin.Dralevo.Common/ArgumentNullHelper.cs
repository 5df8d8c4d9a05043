// Stand-in for the maker's Ixdalin.Dralevo.Common library, which no registry serves.
namespace Ixdalin.Dralevo.Common.Exceptions;

using System;

/// <summary>
/// Guards for arguments that may not be null.
/// </summary>
public static class ArgumentNullHelper
{
    /// <summary>
    /// Throws <see cref="ArgumentNullException"/> when the value is null.
    /// </summary>
    public static void ThrowIfNull(object value, string name)
    {
        if (value == null)
        {
            throw new ArgumentNullException(name);
        }
    }
}
