/*
 * A memory stream whose parameterless Close does nothing, so only Close(true) or Dispose actually
 * close the buffer.
 */
using System;
using System.IO;

namespace Dorneno.Integrations.WebServices
{
    internal class ExtMemoryStream : MemoryStream
    {
        [Obsolete("This method does not close the Stream.")]
        public override void Close()
        {
        }

        public void Close(bool close)
        {
            if (close)
                base.Close();
        }

        public void Dispose()
        {
            base.Close();
            base.Dispose();
        }
    }
}
