/*
 * Adapts an HTTPServerSession to the write-only Stream interface, so code that writes to a Stream
 * sends its bytes straight to the session's Write. Reading, seeking and length queries throw, and
 * Flush does nothing because nothing is buffered here.
 */
using System;
using System.IO;

using System.Xml.XPath;

using System.Web;

using System.Xml.Serialization;

namespace ObreNix.Net.HTTP
{
    class HTTPOutputStream : Stream
    {
        public HTTPOutputStream(HTTPServerSession session)
        {
            _session = session;
        }

        public override bool CanRead { get { return false; } }
        public override bool CanSeek { get { return false; } }
        public override bool CanWrite { get { return true; } }
        /// <summary>
        /// Nothing to empty: each Write has already been handed to the session.
        /// </summary>
        public override void Flush() { }
        public override long Length { get { throw new Exception("The method or operation is not supported."); } }
        public override long Position { get { throw new Exception("The method or operation is not supported."); } set { throw new Exception("The method or operation is not supported."); } }
        public override int Read(byte[] buffer, int offset, int count) { throw new Exception("The method or operation is not supported."); }
        public override long Seek(long offset, SeekOrigin origin) { throw new Exception("The method or operation is not supported."); }
        public override void SetLength(long value) { throw new Exception("The method or operation is not implemented."); }
        /// <summary>
        /// Passes the caller's buffer, offset and count to the session unchanged, with no range
        /// check of its own.
        /// </summary>
        public override void Write(byte[] buffer, int offset, int count)
        {
            _session.Write(buffer, offset, count);
        }

        private HTTPServerSession _session;
    }


}
