using System;
using System.IO.Ports;

namespace NORLANIA
{
    /// <summary>
    /// Modbus RTU master for one slave (the temperature controller) on a shared serial port
    /// </summary>
    class Modbus
    {
        /// <summary>
        /// Function codes of the requests this class sends. Any other function in a reply fails
        /// IsGoodReply.
        /// </summary>
        private const byte READ_REGISTERS = 3;
        private const byte WRITE_REGISTERS = 16;

        private SerialPort Port;
        private byte Address;
        private CommMutex SerialMutex;

        public Modbus(SerialPort port, int address, CommMutex mutex)
        {
            Port = port;
            Address = (byte)address;
            SerialMutex = mutex;
        }

        /// <summary>
        /// Function 3: reads count registers from start into bytes (big-endian, 2 bytes a register)
        /// </summary>
        public bool ReadRegisters(int start, int count, byte[] bytes)
        {
            // Expected reply is address, function, byte count, 2 bytes a register and a 2-byte
            // CRC. For example, count 2 gives 5 + 4 = 9 bytes.
            byte[] reply = SendRec(BuildRequest(READ_REGISTERS, start, count, null), 5 + 2 * count);
            // reply[2] is the slave's byte count. It must match what was asked before any data is
            // copied out.
            if (reply == null || reply[2] != 2 * count)
                return false;
            Array.Copy(reply, 3, bytes, 0, 2 * count);
            return true;
        }

        /// <summary>
        /// Function 16: writes count registers from bytes (big-endian, 2 bytes a register) at start
        /// </summary>
        public bool WriteRegisters(int start, int count, byte[] bytes)
        {
            // A good write reply is 8 bytes: it echoes address, function, start and count, then
            // the CRC.
            return SendRec(BuildRequest(WRITE_REGISTERS, start, count, bytes), 8) != null;
        }

        internal byte[] BuildRequest(byte function, int start, int count, byte[] bytes)
        {
            // Only writes carry a byte count plus data. With address, function, start, count and
            // CRC the frame is 8 bytes; writing 2 registers makes it 8 + 5 = 13.
            int dataLength = function == WRITE_REGISTERS ? 1 + 2 * count : 0;
            byte[] frame = new byte[8 + dataLength];
            frame[0] = Address;
            frame[1] = function;
            // Start and count go high byte first.
            frame[2] = (byte)(start >> 8);
            frame[3] = (byte)start;
            frame[4] = (byte)(count >> 8);
            frame[5] = (byte)count;
            if (dataLength > 0)
            {
                frame[6] = (byte)(2 * count);
                Array.Copy(bytes, 0, frame, 7, 2 * count);
            }
            AppendCrc(frame);
            return frame;
        }

        /// <summary>
        /// A reply is good when it comes from this slave, answers the request's function and its CRC is right
        /// </summary>
        internal bool IsGoodReply(byte[] request, byte[] reply)
        {
            // Five bytes is the shortest reply, an exception reply. That reply has bit 7 of the
            // function set, so it fails the function test here and the caller gets null.
            if (reply.Length < 5 || reply[0] != Address || reply[1] != request[1])
                return false;
            // The CRC covers every byte before the last two and arrives low byte first.
            ushort crc = Crc16(reply, reply.Length - 2);
            return reply[reply.Length - 2] == (byte)crc && reply[reply.Length - 1] == (byte)(crc >> 8);
        }

        internal static ushort Crc16(byte[] data, int length)
        {
            // CRC-16 as Modbus RTU uses it: start 0xFFFF, reflected polynomial 0xA001.
            ushort crc = 0xFFFF;
            for (int i = 0; i < length; i++)
            {
                crc ^= data[i];
                for (int bit = 0; bit < 8; bit++)
                {
                    if ((crc & 1) != 0)
                        crc = (ushort)((crc >> 1) ^ 0xA001);
                    else
                        crc >>= 1;
                }
            }
            return crc;
        }

        private static void AppendCrc(byte[] frame)
        {
            ushort crc = Crc16(frame, frame.Length - 2);
            // The CRC goes low byte first, unlike the register data.
            frame[frame.Length - 2] = (byte)crc;
            frame[frame.Length - 1] = (byte)(crc >> 8);
        }

        /// <summary>
        /// Sends a request and reads its reply; null on a closed port, a timeout, a bad CRC or an exception reply
        /// </summary>
        private byte[] SendRec(byte[] request, int replyLength)
        {
            // The port is shared, so each request and its reply happen under the mutex. It is
            // released in finally so a timeout or exception cannot leave it held.
            SerialMutex.WaitOne();
            try
            {
                // Drops stale bytes, such as a late reply to an earlier request, so they are not
                // read as this reply.
                Port.DiscardInBuffer();
                Port.Write(request, 0, request.Length);
                byte[] reply = new byte[replyLength];
                // The function byte decides the length: an exception reply is only 5 bytes.
                Read(reply, 0, 2);
                if ((reply[1] & 0x80) != 0)
                    Array.Resize(ref reply, 5);     // exception reply: code and CRC follow
                Read(reply, 2, reply.Length - 2);
                return IsGoodReply(request, reply) ? reply : null;
            }
            catch
            {
                // Any exception, such as a read timeout or a closed port, gives null the same as a
                // bad reply.
                return null;
            }
            finally
            {
                SerialMutex.ReleaseMutex();
            }
        }

        private void Read(byte[] buffer, int offset, int count)
        {
            // Port.Read may return fewer bytes than asked. The loop only ends when the buffer is
            // full or a read throws.
            while (count > 0)
            {
                int read = Port.Read(buffer, offset, count);
                offset += read;
                count -= read;
            }
        }
    }
}
