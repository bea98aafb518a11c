/*
 * Frames outgoing text into binary packets and parses incoming bytes back into readable lines for
 * a reader link. Printable characters collect in SendString until a carriage return. DoSendByte
 * then wraps them as 01, 03, two-byte length, ReaderID, payload, two-byte CRC, 00, 04, and queues
 * the bytes for DoGetSent to drain. Incoming bytes are queued by DoReceiveByte and consumed by
 * DoGetReceived, a byte-at-a-time state machine whose position lives in instance fields, so a
 * frame split across calls resumes on the next call. Only frames with a matching CRC and correct
 * trailer yield strings.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace TagTracker
{
    public class tBPAClass
    {
        public byte ReaderID; // 0 thru 254 are valid; 255 broadcast.

        byte BPA_MessageRID;
        byte BPA_MessageType;
        ushort BPA_MessageCRC;
        /// <summary>
        /// Position of the next expected byte within the incoming frame; 0 means hunting for the 01
        /// start byte. Kept between DoGetReceived calls.
        /// </summary>
        int BPA_MessageIndex;
        /// <summary>
        /// Payload length of the frame being parsed; capped at 1000 so the payload always fits
        /// BPA_MessageBuffer.
        /// </summary>
        int BPA_MessageLength;
        readonly byte[] BPA_MessageBuffer = new byte[1000];

        /// <summary>
        /// Printable characters awaiting a carriage return; shared by DoSendBuffer and DoSendByte.
        /// </summary>
        readonly StringBuilder SendString;
        readonly BlockingCollection<byte> RecCollection;
        readonly BlockingCollection<byte> SendCollection;

        public tBPAClass()
        {
            ReaderID = 255; // broadcast
            SendString = new StringBuilder();
            RecCollection = new BlockingCollection<byte>();
            SendCollection = new BlockingCollection<byte>();
        }

        public void DoSendBuffer(byte[] ABuffer)
        {
            byte b;

            if (ABuffer.Length != 0)
            {
                for (int i = 0; i < ABuffer.Length; i++)
                {
                    b = ABuffer[i];
                    // A carriage return closes the pending text into a frame; other control bytes
                    // and bytes of 127 and above are dropped.
                    if (b == 13)
                    {
                        DoSendByte(b);
                    }
                    else if (b >= 32 && b < 127)
                    {
                        SendString.Append((char)b);
                    }
                }
            }
        }

        public void DoSendByte(byte AByte)
        {
            ushort AMessageLength;
            ushort ACRC;
            byte b;

            if (AByte == 13)
            {
                // Example: "AB" then 13 queues 01 03 00 02 RID 41 42 crcHi crcLo 00 04, eleven
                // bytes, which is the payload plus nine; the length field counts only payload
                // bytes.
                SendCollection.Add(01);
                SendCollection.Add(03);
                AMessageLength = (ushort)SendString.Length;
                SendCollection.Add((byte)(AMessageLength >> 8));
                SendCollection.Add((byte)(AMessageLength & 255));
                SendCollection.Add(ReaderID);

                // The CRC starts at 0 and covers the payload only, matching the check in
                // DoGetReceived.
                ACRC = 0;
                for (int i = 0; i < AMessageLength; i++)
                {
                    b = (byte)SendString[i];
                    ACRC = tCRC16.CalcByte(ACRC, b);
                    SendCollection.Add(b);
                }
                SendCollection.Add((byte)(ACRC >> 8));
                SendCollection.Add((byte)(ACRC & 255));
                SendCollection.Add(0);
                SendCollection.Add(04);
                // Clearing makes the next frame start empty; a carriage return with nothing
                // pending still queues a nine-byte frame of length 0.
                SendString.Clear();
            }
            else if (AByte >= 32 && AByte < 127)
            {
                SendString.Append((char)AByte);
            }
        }

        public byte[] DoGetSent()
        {
            byte b;
            List<byte> rv = new List<byte>();

            // TryTake does not block here, so this returns only what is queued now, possibly an
            // empty array.
            while (SendCollection.TryTake(out b))
            {
                rv.Add(b);
            }
            return rv.ToArray();
        }

        public bool DoReceiveByte(byte AByte)
        {
            return RecCollection.TryAdd(AByte);
        }

        public List<string> DoGetReceived()
        {
            byte b;
            List<string> rv = new List<string>();
            string s;

            while (RecCollection.TryTake(out b))
            {
                if (BPA_MessageIndex == 0)
                {
                    if (b == 01)
                    {
                        BPA_MessageIndex = 01;
                    }
                }
                else if (BPA_MessageIndex == 01)
                {
                    BPA_MessageType = b;
                    // Type 3 carries a two-byte length; types 1 and 2 have no length bytes and a
                    // fixed six-byte payload, so the index jumps straight to 4 to read the reader
                    // id next.
                    if (b == 03)
                    {
                        BPA_MessageIndex++;
                    }
                    else if ((b == 1) || (b == 2))
                    {
                        BPA_MessageLength = 6;
                        BPA_MessageIndex += 3;
                    }
                    else
                    {
                        BPA_MessageIndex = 0;
                    }
                }
                else if (BPA_MessageIndex == 2)
                {
                    BPA_MessageLength = b;
                    BPA_MessageLength <<= 8;
                    BPA_MessageIndex++;
                }
                else if (BPA_MessageIndex == 3)
                {
                    BPA_MessageLength += b;
                    // Lengths over 1000 would overrun BPA_MessageBuffer, so the frame is
                    // abandoned.
                    if (BPA_MessageLength <= 1000)
                    {
                        BPA_MessageIndex++;
                    }
                    else
                    {
                        BPA_MessageIndex = 0;
                    }
                }
                else if (BPA_MessageIndex == 4)
                {
                    BPA_MessageRID = b;
                    BPA_MessageIndex++;
                }
                else if (BPA_MessageIndex < (BPA_MessageLength + 5))
                {
                    // The payload occupies indexes 5 to length+4; with length 0 this branch is
                    // skipped and the next byte is read as the CRC high byte.
                    BPA_MessageBuffer[BPA_MessageIndex - 5] = b;
                    BPA_MessageIndex++;
                }
                else if (BPA_MessageIndex == (BPA_MessageLength + 5))
                {
                    BPA_MessageCRC = b;
                    BPA_MessageCRC <<= 8;
                    BPA_MessageIndex++;
                }
                else if (BPA_MessageIndex == (BPA_MessageLength + 6))
                {
                    BPA_MessageCRC += b;
                    BPA_MessageIndex++;
                }
                else if (BPA_MessageIndex == (BPA_MessageLength + 7))
                {
                    // The byte at length+7 must be 00 and the one at length+8 must be 04; anything
                    // else drops the frame.
                    if (b == 0)
                    {
                        BPA_MessageIndex++;
                    }
                    else
                    {
                        BPA_MessageIndex = 0;
                    }
                }
                else if (BPA_MessageIndex == (BPA_MessageLength + 8))
                {
                    if (b == 04)
                    {
                        // The CRC is recomputed over the buffered payload and compared with the
                        // received big-endian value; a mismatch discards the frame without output.
                        ushort ACRC = 0;
                        if (BPA_MessageLength > 0)
                        {
                            for (int i = 0; i < BPA_MessageLength; i++)
                            {
                                ACRC = tCRC16.CalcByte(ACRC, BPA_MessageBuffer[i]);
                            }
                        }
                        if (ACRC == BPA_MessageCRC)
                        {
                            s = string.Empty;
                            if ((BPA_MessageType == 1) || (BPA_MessageType == 2))
                            {
                                ushort ACountryCode;
                                ushort AIDHighBits;

                                // The country code is the 8 bits of byte 0 followed by the top 2
                                // bits of byte 1; the other 6 bits of byte 1 and bytes 2 to 5 form
                                // the id. Example: payload 3E 81 00 00 00 01 gives 0x3E<<2 + 2 =
                                // 0xFA, printed "0FA", then "01" and "00000001", so
                                // "0FA.0100000001".
                                ACountryCode = BPA_MessageBuffer[0];
                                ACountryCode <<= 2;
                                ACountryCode += (ushort)(((BPA_MessageBuffer[1]) >> 6) & 3);
                                s = ACountryCode.ToString("X3");
                                s += '.';
                                AIDHighBits = (ushort)(BPA_MessageBuffer[1] & 63);
                                s += AIDHighBits.ToString("X2");
                                s += BPA_MessageBuffer[2].ToString("X2");
                                s += BPA_MessageBuffer[3].ToString("X2");
                                s += BPA_MessageBuffer[4].ToString("X2");
                                s += BPA_MessageBuffer[5].ToString("X2");
                            }
                            switch (BPA_MessageType)
                            {
                                case 1:
                                    // Type 1 prints the reader id and tag; type 2 is the same with
                                    // a star before the tag.
                                    rv.Add(BPA_MessageRID.ToString("X2") + " " + s);
                                    break;
                                case 2:
                                    rv.Add(BPA_MessageRID.ToString("X2") + " *" + s);
                                    break;
                                case 3:
                                    // Type 3 text keeps only printable bytes, so a payload of
                                    // control bytes yields an empty string that is still added.
                                    s = string.Empty;
                                    if (BPA_MessageLength > 0)
                                    {
                                        for (int i = 0; i < BPA_MessageLength; i++)
                                        {
                                            if (BPA_MessageBuffer[i] >= 32 && BPA_MessageBuffer[i] < 127)
                                            {
                                                s += ((char)BPA_MessageBuffer[i]).ToString();
                                            }
                                        }
                                    }
                                    rv.Add(s);
                                    break;
                            }
                        }
                    }
                    // Reset after the end byte whether or not the frame was accepted.
                    BPA_MessageIndex = 0;
                }
                else
                {
                    BPA_MessageIndex = 0;
                }
                // A byte that broke a frame may itself be a start byte, so it begins a new frame
                // instead of being lost; for example a 01 arriving where the 00 trailer was
                // expected.
                if ((BPA_MessageIndex == 0) && (b == 01))
                {
                    BPA_MessageIndex = 01;
                }
            }
            return rv;
        }
    } // end class
} // end namespace
