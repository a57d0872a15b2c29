/*
 * Holds an outgoing serial buffer together with the number of bytes in it that are valid.
 */
namespace MultiPointMonitor {
    class SerialSend {
        private byte[] send;
        private byte length;        //数据有效长度

        public byte Len {
            get => length;
            set {
                // Clamps to the buffer size: with the default 100-byte buffer, setting 150 stores
                // 100.
                if(value > send.Length) {
                    value = (byte)send.Length;
                }
                length = value;
            }
        }
        public byte[] Send {
            get => send;
            set {
                // A null assignment is ignored, so the current buffer stays in place.
                if(value == null) {
                    return;
                }
                send = value;
            }
        }
        public SerialSend() {
            this.send = new byte[100];
            this.length = 0;
        }
    }
}
