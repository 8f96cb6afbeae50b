/*
 * Host-link wire definitions: byte command codes and packed, fixed-layout structures for the
 * packet header and the received file description.
 */
using System;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Runtime.Remoting.Messaging;
using System.Windows.Forms;

namespace MPlayer.Net
{
    public enum Command : byte
    {
        //	HOST_link
        //----------------------------------
        Ping = 0x70,
        BeginTransfer = 0xA1,
        EndTransfer = 0xA2,
        BeginFileSend = 0xB1,
        FileData = 0xB2,
        EndFileSend = 0xBF,
        CMD_REQ_NAME = 0x71,

        /// <summary>
        /// Aliases with the same byte values as BeginTransfer and EndTransfer.
        /// </summary>
        TransferBegin = BeginTransfer,
        TransferEnd = EndTransfer,
    }

    //----------------------------------------------------------
    //	Interface Header
    //----------------------------------------------------------
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct NET_DATA
    {
        /// <summary>
        /// Pack = 1 removes padding, so four bytes and two Int32 fields make a 12-byte header, plus
        /// one inline data byte, for 13 bytes when marshalled.
        /// </summary>
        public byte crc;
        public byte cmd;
        public byte rsv0;
        public byte rsv1;
        public Int32 idx;
        public Int32 len;
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 1)]
        public byte[] data;
    };

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RECV_FILE
    {
        /// <summary>
        /// fname is a fixed 264-byte inline array, so with the two Int32 fields the marshalled size
        /// is 272 bytes.
        /// </summary>
        public const int MAX_LENGTH = 264;

        public Int32 file_length;              // 파일 길이
        public Int32 packet_count;             // 패킷 총 개수 : 32KB /1024Byte packet
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = MAX_LENGTH)]
        public Byte[] fname;                  // 파일 이름        
    };
}
