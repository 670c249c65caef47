/*
 * Builds one nested request by hand and checks that both the non-generic TTlvMessage and the
 * generic TTlvMessage<int> parse it, reach its inner records, and write it back byte for byte. The
 * request is a structure record whose content holds a string and a short record, followed by a
 * bool record. Each parse returns only one level, so the structure's content is parsed again as a
 * request of its own. Truncated buffers are checked to fail with different exception types
 * depending on where the cut falls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GALRARIX.BOWS.SharedDevice;
using TTLVProtocol;
using Xunit;

namespace TORNEREL.Tests
{
    public class TTlvMessageTests
    {
        // One record: 2-byte identifier, 2-byte type, 4-byte length, then the content.
        static byte[] Record(short id, MDSD_VALUE_TYPE_ENUM type, byte[] content)
        {
            // Fields are in the machine's byte order; the 8-byte header plus content gives, for
            // example, 10 bytes for a short record.
            return BitConverter.GetBytes(id)
                .Concat(BitConverter.GetBytes((short)type))
                .Concat(BitConverter.GetBytes(content.Length))
                .Concat(content).ToArray();
        }

        // A structure (id 7) holding a string (id 1) and a short (id 2), followed by a bool (id 3).
        static byte[] Request()
        {
            byte[] inner = Record(1, MDSD_VALUE_TYPE_ENUM.MDSD_VALUE_TYPE_STRING, new byte[] { (byte)'B', (byte)'U', (byte)'R', (byte)'G' })
                .Concat(Record(2, MDSD_VALUE_TYPE_ENUM.MDSD_VALUE_TYPE_SHORT, BitConverter.GetBytes((short)3))).ToArray();
            // Sizes traced: inner is 12 + 10 = 22 bytes, the structure record 30, the bool record
            // 9 (one content byte), so the request is 39 bytes.
            return Record(7, MDSD_VALUE_TYPE_ENUM.MDSD_VALUE_TYPE_STRUCTURE, inner)
                .Concat(Record(3, MDSD_VALUE_TYPE_ENUM.MDSD_VALUE_TYPE_BOOL, BitConverter.GetBytes(true))).ToArray();
        }

        [Fact]
        public void NonGenericParsesNestedRequestAndWritesItBack()
        {
            byte[] request = Request();
            List<TTlvMessage> top = TTlvMessage.BuildFromSerializedRequest(request);

            Assert.Equal(new short[] { 7, 3 }, top.Select(m => m.Identifier).ToArray());
            Assert.Equal((short)MDSD_VALUE_TYPE_ENUM.MDSD_VALUE_TYPE_STRUCTURE, top[0].TypeValue);
            List<TTlvMessage> inner = TTlvMessage.BuildFromSerializedRequest(top[0].Content);
            Assert.Equal("BURG", System.Text.Encoding.ASCII.GetString(inner.FindFirstByIdentifier(1).Content));
            Assert.Equal((short)3, BitConverter.ToInt16(inner.ToDictionary()[2], 0));
            // Writing the two top-level records back must reproduce all 39 bytes, nested content
            // included.
            Assert.Equal(request, top.ToByteArray(false));
        }

        [Fact]
        public void GenericParsesNestedRequestAndWritesItBack()
        {
            byte[] request = Request();
            List<TTlvMessage<int>> top = TTlvMessage<int>.BuildFromSerializedRequest<TTlvMessage<int>, int>(request);

            Assert.Equal(new[] { 7, 3 }, top.Select(m => m.Identifier).ToArray());
            List<TTlvMessage<int>> inner = TTlvMessage<int>.BuildFromSerializedRequest<TTlvMessage<int>, int>(top[0].Content);
            Assert.Equal(MDSD_VALUE_TYPE_ENUM.MDSD_VALUE_TYPE_STRING, inner[0].TypeValue);
            Assert.Equal("BURG", System.Text.Encoding.ASCII.GetString(inner[0].Content));
            Assert.Equal(request, top.SelectMany(m => m.ToByteArray()).ToArray());

            var log = new System.IO.StringWriter();
            // The logged text of the structure record must include both nested values, the string
            // and the short.
            top[0].LogRecursive(log);
            Assert.Contains("V:BURG", log.ToString());
            Assert.Contains("V:3", log.ToString());
        }

        [Fact]
        public void TruncatedBuffersFailAsTheParserSays()
        {
            byte[] request = Request();
            // Content cut short: the length check throws TTlvException.
            byte[] shortContent = request.Take(request.Length - 1).ToArray();
            // Dropping the last byte leaves the bool record's header claiming one content byte
            // with none left.
            Assert.Throws<TTlvException>(() => TTlvMessage.BuildFromSerializedRequest(shortContent));
            Assert.Throws<TTlvException>(() => TTlvMessage<int>.BuildFromSerializedRequest<TTlvMessage<int>, int>(shortContent));
            // Header cut short: BitConverter throws outside the try, unwrapped.
            byte[] shortHeader = request.Take(3).ToArray();
            // Three bytes hold the 2-byte identifier, but reading the 2-byte type at offset 2
            // finds only one byte.
            Assert.Throws<ArgumentException>(() => TTlvMessage.BuildFromSerializedRequest(shortHeader));
            Assert.Throws<ArgumentException>(() => TTlvMessage<int>.BuildFromSerializedRequest<TTlvMessage<int>, int>(shortHeader));
        }
    }
}
