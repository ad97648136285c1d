using System;

namespace Metadata.Resolution
{
    // The obfuscator's hidden type reference: the token is resolved in this assembly's own module.
    internal static class TokenResolver
    {
        internal static RuntimeTypeHandle GetTypeHandle(int token) => typeof(TokenResolver).Module.ResolveType(token).TypeHandle;
    }
}
