/*
 * Holds a coordinator's PANID, channel and network-formed flag as nullable values, each null until
 * assigned.
 */
namespace MultiPointMonitor {
    public class DeviceCoordInfo {
        private ushort? panid;      //PANID
        private byte? channel;      //通道/信道
        //网路组建状态时true,反之为false
        private bool? networkFlag;   //网路组建状态

        public ushort? Panid { get => panid; set => panid = value; }
        public byte? Channel { get => channel; set => channel = value; }
        public bool? NetworkFlag { get => networkFlag; set => networkFlag = value; }

        public DeviceCoordInfo() {
            panid = null;
            channel = null;
            networkFlag = null;
        }
    }
}
