/*
 * Encodes and decodes a flat binary type-length-value format. Each message is a 2-byte identifier,
 * a 2-byte type code from MDSD_VALUE_TYPE_ENUM, a 4-byte content length and then the content
 * bytes, with all numbers in BitConverter's host byte order. A message is filled by one SetContent
 * overload, which sets both the type code and the bytes, and is then serialized with ToByteArray.
 * The extension methods join several messages and can prepend a 4-byte total length.
 * BuildFromSerializedRequest walks a byte array back into messages, and LogRecursive uses it to
 * print structure-typed contents as nested children.
 */
using GALRARIX.BOWS.SharedDevice;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace TTLVProtocol
{
    #region Extensions Method

    /// <summary>
    /// Helpers over message collections; the List overloads copy to an array and delegate to the
    /// array versions, so both behave the same.
    /// </summary>
    public static class TTlvMessageExtensionMethods
    {
        /// <summary>
        /// Serializes each message in array order and appends it to the running buffer, so the
        /// output is the messages back to back; an empty array gives zero bytes, or only the
        /// prefix.
        /// </summary>
        public static byte[] ToByteArray(this TTlvMessage[] p_messages, bool p_addLengthPrefix)
        {
            byte[] l_arrayTotal = new byte[0];

            foreach (var l_message in p_messages)
            {
                byte[] l_byteMessage = l_message.ToByteArray();
                byte[] l_arrayResult = new byte[l_byteMessage.Length + l_arrayTotal.Length];

                Buffer.BlockCopy(l_arrayTotal, 0, l_arrayResult, 0, l_arrayTotal.Length);
                Buffer.BlockCopy(l_byteMessage, 0, l_arrayResult, l_arrayTotal.Length, l_byteMessage.Length);
                l_arrayTotal = l_arrayResult;
            }

            // The prefix counts only the message bytes, not itself: messages of 10 and 12 bytes
            // give a prefix value of 22 and a 26-byte result. BuildFromSerializedRequest does not
            // read this prefix, so it must be removed before decoding.
            if (p_addLengthPrefix)
            {
                int lengthSize = sizeof(int);

                byte[] l_arrayResult = new byte[lengthSize + l_arrayTotal.Length];
                Buffer.BlockCopy(BitConverter.GetBytes(l_arrayTotal.Length), 0, l_arrayResult, 0, lengthSize);
                Buffer.BlockCopy(l_arrayTotal, 0, l_arrayResult, lengthSize, l_arrayTotal.Length);

                l_arrayTotal = l_arrayResult;
            }
            return l_arrayTotal;
        }

        public static byte[] ToByteArray(this List<TTlvMessage> p_messages, bool p_addLengthPrefix)
        {
            return p_messages.ToArray().ToByteArray(p_addLengthPrefix);
        }

        /// <summary>
        /// Maps identifier to content; the byte arrays are the messages' own Content references,
        /// not copies.
        /// </summary>
        public static Dictionary<short, byte[]> ToDictionary(this TTlvMessage[] p_messages)
        {
            Dictionary<short, byte[]> l_result = new Dictionary<short, byte[]>();

            foreach (var l_message in p_messages)
            {
                // A repeated identifier throws TTlvException instead of overwriting, so the whole
                // conversion fails at the first duplicate.
                if (l_result.ContainsKey(l_message.Identifier))
                    throw new TTlvException($"Message array already contains identifier \"{l_message.Identifier}\"");
                l_result.Add(l_message.Identifier, l_message.Content);
            }
            return l_result;
        }

        public static Dictionary<short, byte[]> ToDictionary(this List<TTlvMessage> p_messages)
        {
            return p_messages.ToArray().ToDictionary();
        }

        /// <summary>
        /// Linear scan that stops at the first matching message; returns null when no message has
        /// that identifier or the list is empty.
        /// </summary>
        public static TTlvMessage FindFirstByIdentifier(this List<TTlvMessage> p_messages, short p_identifier)
        {
            TTlvMessage l_message = null;

            int i = 0;
            while (l_message == null && i < p_messages.Count)
            {
                if (p_messages[i].Identifier == p_identifier)
                    l_message = p_messages[i];
                i++;
            }
            return l_message;
        }
    }
    #endregion
    /// <summary>
    /// TTLV Protocole
    /// Serialize message to byte array
    /// Deserialize Byte array to ttlvMessage
    /// </summary>
    public class TTlvMessage
    {
        #region Attributes

        /// <summary>
        /// Identifier can be set freely, while the type and content change only through SetContent
        /// or deserialization, which keeps the two consistent.
        /// </summary>
        private short m_identifier;
        private short m_typeValue;

        /// <summary>
        /// Null until a SetContent overload or BuildFromSerializedRequest assigns it; ToByteArray
        /// and LogRecursive read its Length, so one of those must run first.
        /// </summary>
        private byte[] m_content;
        #endregion
        #region Properties
        public short Identifier
        {
            get { return m_identifier; }
            set { m_identifier = value; }
        }

        public short TypeValue
        {
            get { return m_typeValue; }
            protected set { m_typeValue = value; }
        }

        public byte[] Content
        {
            get { return m_content; }
            protected set { m_content = value; }
        }

        #endregion

        #region Methods
       
        /// <summary>
        /// Raw bytes are tagged STRUCTURE by default, meaning they should be concatenated
        /// serialized messages that LogRecursive can parse as children; passing true tags them
        /// BINARY instead.
        /// </summary>
        public void SetContent(byte[] p_arrayContent, bool p_bCustom = false)
        {
            if (p_bCustom)
                TypeValue = (short)MDSD_VALUE_TYPE_ENUM.MDSD_VALUE_TYPE_BINARY;
            else TypeValue = (short)MDSD_VALUE_TYPE_ENUM.MDSD_VALUE_TYPE_STRUCTURE;
            Content = p_arrayContent;
        }
        public void SetContent(byte p_cContent)
        {
            TypeValue = (short)MDSD_VALUE_TYPE_ENUM.MDSD_VALUE_TYPE_BYTE;
            // The byte is widened to short, so Content is two bytes long, not one.
            Content = BitConverter.GetBytes((short)p_cContent);
        }
        public void SetContent(string p_sContent)
        {
            TypeValue = (short)MDSD_VALUE_TYPE_ENUM.MDSD_VALUE_TYPE_STRING;
            // ASCII encoding replaces characters outside ASCII with '?', and the length field
            // records the byte count.
            Content = Encoding.ASCII.GetBytes(p_sContent);
        }
        public void SetContent(short p_iContent)
        {
            TypeValue = (short)MDSD_VALUE_TYPE_ENUM.MDSD_VALUE_TYPE_SHORT;
            Content = BitConverter.GetBytes(p_iContent);
        }
        public void SetContent(long p_lContent)
        {
            TypeValue = (short)MDSD_VALUE_TYPE_ENUM.MDSD_VALUE_TYPE_LONG;
            Content = BitConverter.GetBytes(p_lContent);
        }
        public void SetContent(bool p_bContent)
        {
            TypeValue = (short)MDSD_VALUE_TYPE_ENUM.MDSD_VALUE_TYPE_BOOL;
            // BitConverter writes one byte for a bool: 1 for true, 0 for false.
            Content = BitConverter.GetBytes(p_bContent);
        }

        /// <summary>
        /// Deserialize request message to TTLV array
        /// </summary>
        public static List<TTlvMessage> BuildFromSerializedRequest(byte[] p_request)
        {
            // Each pass reads an 8-byte header at iIndex, checks the declared length against the
            // bytes left, copies the content and moves past it. Example: bytes for identifier 5,
            // type 5, length 2 and "AB" yield one string message and leave iIndex at 10.
            List<TTlvMessage> l_listMessage = new List<TTlvMessage>();
            int iIndex = 0;
            int iShortSize = sizeof(short);
            int iIntSize = 4;

            while (iIndex < p_request.Length)
            {
                short identifier = BitConverter.ToInt16(p_request, iIndex);
                iIndex += iShortSize;
                short typeValue = BitConverter.ToInt16(p_request, iIndex);
                iIndex += iShortSize;
                // The length is a signed 32-bit value, so a negative length can arrive here; the
                // check below rejects it.
                int length = BitConverter.ToInt32(p_request, iIndex);
                iIndex += iIntSize;
                TTlvMessage NewMessage;
                try
                {
                    NewMessage = new TTlvMessage();
                    NewMessage.Identifier = identifier;
                    NewMessage.TypeValue = typeValue;
                    // A length of zero is accepted and gives an empty Content; a length that runs
                    // past the end of the array is refused before any copying.
                    if (length < 0 || length > p_request.Length - iIndex)
                        throw new TTlvException("Could not buid message from request: invalid content length " + length);
                    NewMessage.Content = new byte[length];
                    Buffer.BlockCopy(p_request, iIndex, NewMessage.Content, 0, length);
                    l_listMessage.Add(NewMessage);
                }
                catch (TTlvException)
                {
                    // Validation errors are rethrown unchanged so they are not wrapped twice; any
                    // other failure is wrapped in a TTlvException that carries its message.
                    throw;
                }
                catch (Exception ex)
                {
                    throw new TTlvException("Could not buid message from request: " + ex.Message);
                }
                // Adding the content length puts iIndex on the next header; the loop ends once
                // iIndex reaches the array length.
                iIndex += length;
            }
            return l_listMessage;
        }
        /// <summary>
        /// Serialize TTLV Message
        /// </summary>
        public byte[] ToByteArray()
        {
            int l_iShortSize = sizeof(short);
            int l_iIntSize = 4;
            // The size is the 8-byte header plus the content, for example 10 bytes for two bytes
            // of content.
            byte[] l_data = new byte[l_iShortSize + l_iShortSize + l_iIntSize + Content.Length];

            //identifier
            short l_sIdentifier = Convert.ToInt16(Identifier);
            // Fields are written at offsets 0, 2, 4 and 8, the same order
            // BuildFromSerializedRequest reads them in.
            Buffer.BlockCopy(BitConverter.GetBytes(l_sIdentifier), 0, l_data, 0, l_iShortSize);

            //type
            short l_sTypeValue = Convert.ToInt16(TypeValue);
            Buffer.BlockCopy(BitConverter.GetBytes(l_sTypeValue), 0, l_data, l_iShortSize, l_iShortSize);

            //length
            Buffer.BlockCopy(BitConverter.GetBytes(Content.Length), 0, l_data, l_iShortSize + l_iShortSize, l_iIntSize);

            //content
            Buffer.BlockCopy(Content, 0, l_data, l_iShortSize + l_iShortSize + l_iIntSize, Content.Length);
            return l_data;
        }

        /// <summary>
        /// Output message value and children recursively
        /// </summary>
        /// <param name="p_writer">output writer</param>
        /// <param name="p_iLevel">indentation level</param>
        public void LogRecursive(TextWriter p_writer, int p_iLevel = 0)
        {

            // Indents two spaces per level; children of a structure are printed one level deeper.
            for (int i = 0; i < p_iLevel; i++)
                p_writer.Write("  ");

            // A type code outside the enum still casts and prints as its number.
            MDSD_VALUE_TYPE_ENUM e = (MDSD_VALUE_TYPE_ENUM)this.TypeValue;
            p_writer.Write("TTLVMessage T:{0} T:{1} L:{2}",
                this.Identifier, e, this.Content.Length);

            // Only the listed types print a value; a structure ends its own header line and then
            // prints each decoded child on its own lines.
            switch (e)
            {
                case MDSD_VALUE_TYPE_ENUM.MDSD_VALUE_TYPE_STRUCTURE:

                    p_writer.WriteLine();
                    p_iLevel++;

                    // Decoding can throw TTlvException if the structure content is not a valid
                    // message sequence, which stops the whole log.
                    List<TTlvMessage> child = TTlvMessage.BuildFromSerializedRequest(this.Content);
                    foreach (TTlvMessage data in child)
                    {
                        data.LogRecursive(p_writer, p_iLevel);
                    }

                    break;

                case MDSD_VALUE_TYPE_ENUM.MDSD_VALUE_TYPE_BOOL:

                    bool bbuf = System.BitConverter.ToBoolean(this.Content, 0);
                    p_writer.WriteLine(" V:{0}", bbuf);
                    break;

                case MDSD_VALUE_TYPE_ENUM.MDSD_VALUE_TYPE_BYTE:

                    // Prints only the first content byte.
                    p_writer.WriteLine(" V:{0}", this.Content[0]);
                    break;

                case MDSD_VALUE_TYPE_ENUM.MDSD_VALUE_TYPE_LONG:

                    // Decodes the first four bytes as an Int32 and widens the result to long.
                    long ibuf = System.BitConverter.ToInt32(this.Content, 0);
                    p_writer.WriteLine(" V:{0}", ibuf);
                    break;

                case MDSD_VALUE_TYPE_ENUM.MDSD_VALUE_TYPE_SHORT:

                    Int16 buf = System.BitConverter.ToInt16(this.Content, 0);
                    p_writer.WriteLine(" V:{0}", buf);
                    break;

                case MDSD_VALUE_TYPE_ENUM.MDSD_VALUE_TYPE_STRING:

                    // Decoded as ASCII, the reverse of SetContent(string).
                    System.String str = System.Text.Encoding.ASCII.GetString(this.Content);
                    p_writer.WriteLine(" V:{0}", str);
                    break;

            }

        }
        #endregion
    }

}
