/*
 * Holds a fixed 50-byte receive buffer and a count of its valid bytes, with both the count and
 * range fills held within the buffer's size.
 */
using System;

namespace MultiPointMonitor
{
    public class SerialRead
    {
        private UInt16 length;
        public UInt16 Len
        {
            get { return length; }
            set {
                // A length past the buffer is clamped, so with the default buffer setting 80
                // stores 50.
                if (value > read.Length)
                {
                    value =(UInt16) read.Length;
                }
                      length = value;
                  }
        }

        private byte[] read = new byte[50];
        public byte[] ReadBuff
        {
            get {  return read; }
            set {
                // A null assignment is ignored and the old buffer stays; a new buffer sets the
                // limit that later Len values are clamped to.
                if (value != null)
                {
                    read = value;
                }

                }
        }

        public SerialRead ()
        {
            for (UInt16 i = 0; i < read.Length; i++)
            {
                read[i] = 0;
            }
            length = 0;
        }

        public void setRangle(byte value, byte len)
        {
            // Fills the first len bytes with value; len 60 on the 50-byte buffer fills all 50.
            if (len > read.Length)
            {
                len =(byte)( read.Length);
            }
            for (byte i = 0; i < len; i++)
            {
                read[i] = value;
            }
        }
    }
}
