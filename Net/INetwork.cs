/*
 * Defines the base of a packet transport and a file upload built on it. Subclasses set the buffer
 * limits and supply connect, close, packet send and receive, and NET_DATA creation. SendFile opens
 * a transfer with a header packet, sends the file block by block with retries, resends from
 * whatever block index the peer reports, and ends with a closing packet. Each step waits for a
 * reply carrying the same command code. NetSendEventArgs carries progress to OnSendPacket
 * subscribers.
 */
using System;
using System.IO;
using System.Text;

namespace MPlayer.Net
{
    using Common;
    public class NetSendEventArgs : EventArgs
    {
        public NetSendEventArgs() { }

        public int SendBytes { get; internal set; }
        public int TotalBytes { get; internal set; }
        public int Percent { get; internal set; }
    }
    public abstract class INetwork
    {
        protected byte[] m_socketBuffer;
        protected byte[] m_fileInfo;
        protected byte[]m_fileBuffer;
        public System.EventHandler<NetSendEventArgs> OnSendPacket;
        /// <summary>
        /// One args object is reused for every progress event, so handlers must copy any values
        /// they keep.
        /// </summary>
        protected NetSendEventArgs m_eSendPacketArgs = new NetSendEventArgs();
        public abstract int MAX_DATA_LENGTH { get; }
        public abstract int MAX_BUFFER_LENGTH { get;}
		/// <summary>
		/// The abstract sizes are read here, before the subclass constructor body runs, so the
		/// overrides must not depend on fields that body sets.
		/// </summary>
		public INetwork() 
        {
            m_socketBuffer = new byte[MAX_BUFFER_LENGTH];
            // The buffer holds the 8-byte size and count header plus a file name of up to 256
            // UTF-8 bytes. A longer name makes Array.Copy throw, and SendFile then reports
            // failure.
            m_fileInfo = new byte[256 + 8];
            m_fileBuffer = new byte[MAX_DATA_LENGTH];
		}
        public virtual int TotalBytes { get; set; }
        public virtual int SendBytes { get; internal set; }

        public abstract void Connect(int timeout);
        public abstract void Close();
        public bool SendPacket(Command cmd) { return SendPacket(cmd, 0, null); }
        /// <summary>
        /// Sends the whole array, or no data when it is null. Any exception from the transport is
        /// logged and returned as false.
        /// </summary>
        public bool SendPacket(Command cmd, int idx, byte[] data)
        {
            try
            {
                return SendPacket(cmd, idx, data, (data != null) ? data.Length : 0);
            }
            catch (Exception ex)
            {
                Exceptions.ExceptionInfo(ex);
                return false;
            }
        }
        public abstract bool SendPacket(Command cmd, int idx, byte[] data, int length);
        public abstract bool RecvPacket(ref NET_DATA netData);
        public abstract NET_DATA CreateNetData();
        public unsafe bool SendFile(string filepath, string targetName = "")
        {
            bool result = true;    
            FileStream fs = null;
            try
            {
                NET_DATA data = CreateNetData();
            
                fs = File.Open(filepath, FileMode.Open, FileAccess.Read, FileShare.Read);
                string name = string.IsNullOrEmpty(targetName) ? Path.GetFileName(filepath) : targetName;
                byte[] nameBytes = Encoding.UTF8.GetBytes(name);

                // The length is cast to int, so the file must stay below 2 GB. The block count is
                // rounded up: 10000 bytes with a MAX_DATA_LENGTH of 4096 gives 3 blocks.
                int size = (int)fs.Length;
                int nblocks = (size + MAX_DATA_LENGTH - 1) / MAX_DATA_LENGTH;
                int idx = 0;
                // The raw bytes of size, then nblocks, fill the first 8 header bytes in machine
                // byte order, ahead of the name.
                byte* ptr = (byte*)&size;
                m_fileInfo[idx++] = *ptr++;
                m_fileInfo[idx++] = *ptr++;
                m_fileInfo[idx++] = *ptr++;
                m_fileInfo[idx++] = *ptr++;
                ptr = (byte*)&nblocks;
                m_fileInfo[idx++] = *ptr++;
                m_fileInfo[idx++] = *ptr++;
                m_fileInfo[idx++] = *ptr++;
                m_fileInfo[idx++] = *ptr++;
                Array.Copy(nameBytes, 0, m_fileInfo, idx, nameBytes.Length);
                idx += nameBytes.Length;
                // The header carries the size, block count and name. Its length is idx, so unused
                // buffer bytes are not sent.
                SendPacket((Command)0xB1, 0, m_fileInfo, idx);
                RecvPacket(ref data);
                if (data.cmd != 0xB1) throw new Exception("Received File Send Message Fail");
                // i advances only when the reply acknowledges block i. Otherwise i jumps to the
                // index the peer names, which lets the peer ask for any block to be resent or
                // skipped.
                for (int i = 0; i < nblocks;)
                {
                    // The stream seeks every time because i can move backwards. The last block
                    // reads fewer bytes, and nread holds the actual count.
                    fs.Seek(i * m_fileBuffer.Length, SeekOrigin.Begin);
                    int nread = fs.Read(m_fileBuffer, 0, m_fileBuffer.Length);
                    int try_count;
                    // The pre-decrement gives four attempts, not five: values 4, 3, 2 and 1 run,
                    // and 0 stops. try_count ends at 0 only when no attempt got a 0xB2 reply.
                    for (try_count = 5; --try_count > 0;)
                    {
                        SendPacket((Command)0xB2, i, m_fileBuffer, nread);
                        RecvPacket(ref data);
                        if (data.cmd == 0xB2) break;
                    }
                    // After all attempts fail the loop stops, yet the closing 0xBF is still sent
                    // below; the send reports failure.
                    if (try_count <= 0) { result = false; break; }
                    if (data.idx == i)
                    {
                        // SendBytes accumulates across calls and is not reset here. TotalBytes is
                        // whatever the caller set, and Percent is always reported as 0.
                        SendBytes += nread;
                        i++;
                        
                        if (OnSendPacket != null)
                        { 
                            m_eSendPacketArgs.SendBytes = SendBytes;
                            m_eSendPacketArgs.TotalBytes = TotalBytes;
                            m_eSendPacketArgs.Percent = 0;
                            OnSendPacket(this, m_eSendPacketArgs);
                        }
                    }
                    else i = data.idx;
                }
                SendPacket((Command)0xBF, 0, m_fileInfo, idx);
                RecvPacket(ref data);
                // A mismatched reply throws into the catch, which logs it and returns false; the
                // finally block still closes the file.
                if (data.cmd != 0xBF) throw new Exception("Received File Send Message Fail");
            }
            catch (Exception ex)
            {
                Exceptions.ExceptionInfo(ex);
                result = false;
            }
            finally
            {
                if (fs != null) fs.Close();
            }
            return result;
        }
    }
    
}
