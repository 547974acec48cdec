/*
 * Provides an object whose Dispose method has no effect.
 */
using System;

namespace Dorneno.Diagnostics.AspNetCore
{
    class Disposable : IDisposable
    {
        public void Dispose()
        {
        }
    }
}
