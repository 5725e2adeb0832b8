/*
 * Checks that UBX_Msg parses a frame of class, id, length, payload and checksum, and that it
 * reports a damaged or truncated frame as failing its checksum. Each test builds a good frame with
 * Frame, may spoil one byte, and then parses it.
 */
using Valralio.SDM_V2;
using Xunit;

namespace IxriTro.Tests.SDM_V2
{
    public class UbxMsgTests
    {
        static byte[] Frame(byte cls, byte id, params byte[] payload)
        {
            // The frame is the payload plus six bytes: class, id, two length bytes and two
            // checksum bytes. A 2-byte payload gives an 8-byte array.
            var raw = new byte[payload.Length + 6];
            // The length goes low byte first, so a length of 0x0102 gives raw[2]=0x02 and
            // raw[3]=0x01.
            raw[0] = cls; raw[1] = id; raw[2] = (byte)payload.Length; raw[3] = (byte)(payload.Length >> 8);
            payload.CopyTo(raw, 4);
            // UBX_Msg computes the checksum itself, so these tests check that parsing agrees with
            // it, not against fixed values.
            UBX_Msg.Calculate_Checksum(cls, id, (ushort)payload.Length, payload, out raw[raw.Length - 2], out raw[raw.Length - 1]);
            return raw;
        }

        [Fact]
        public void Acknowledge_frame_is_parsed_and_its_checksum_checked()
        {
            var msg = new UBX_Msg(Frame(0x05, 0x01, 0x06, 0x00));

            Assert.True(msg.valid_checksum);
            Assert.Equal(new byte[] { 0x06, 0x00 }, msg.payload);
            Assert.Equal("CLass: ACK, ID: ACK_ACK,06,00", msg.Msg_Info());
        }

        [Fact]
        public void Corrupted_payload_fails_the_checksum()
        {
            var raw = Frame(0x0A, 0x04, 1, 2, 3);
            // The payload starts at index 4, so this flips every bit of the second payload byte: 2
            // becomes 0xFD.
            raw[5] ^= 0xFF;

            var msg = new UBX_Msg(raw);

            Assert.False(msg.valid_checksum);
            Assert.StartsWith(" --> Invalid Checksum... 0A,04, Payload Length: 3", msg.Msg_Info());
        }

        [Fact]
        public void Frame_shorter_than_its_declared_length_has_no_payload()
        {
            var raw = Frame(0x06, 0x00, 1, 2, 3, 4);
            // The declared length becomes 40 while only 4 payload bytes follow.
            raw[2] = 40;

            var msg = new UBX_Msg(raw);

            Assert.Empty(msg.payload);
            Assert.False(msg.valid_checksum);
        }
    }
}
