using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Text;
using GALRARIX.BOWS.SharedDevice;

namespace TTLVProtocol
{
    /// <summary>
    /// Typed tag-type-length-value record whose identifier type U is an enum-like value written on
    /// the wire as a 16-bit short.
    /// </summary>
    public class TTlvMessage<U> where U : struct, IConvertible, IComparable
    {
        #region Public Properties

        public U Identifier { get; set; }
        public MDSD_VALUE_TYPE_ENUM TypeValue { get; set; }
        public byte[] Content { get; protected set; }

        /// <summary>
        /// This methode set the TVL Type to STRUCTURE and the content.
        /// </summary>
        /// <param name="p_arrayContent">The m_buffer content.</param>
        public void SetContent(byte[] p_arrayContent)
        {
            SetContent(p_arrayContent, false);
        }

        [SuppressMessage("Microsoft.Design", "CA1062:Vérifier les paramètres d'argument de référence valides", Justification = "Reviewed. Suppression is OK here.")]
        public void SetContent(byte[] p_arrayContent, bool p_bCustom)
        {
            // A custom payload is tagged BINARY so LogRecursive prints only its header instead of
            // parsing it as nested messages.
            if (p_bCustom)
                TypeValue = MDSD_VALUE_TYPE_ENUM.MDSD_VALUE_TYPE_BINARY;
            else
                TypeValue = MDSD_VALUE_TYPE_ENUM.MDSD_VALUE_TYPE_STRUCTURE;
            Content = p_arrayContent;
        }

        /// <summary>
        /// This methode set the TVL Type to BYTE and the content.
        /// </summary>
        /// <param name="p_cContent">The m_buffer content.</param>
        public void SetContent(Byte p_cContent)
        {
            TypeValue = MDSD_VALUE_TYPE_ENUM.MDSD_VALUE_TYPE_BYTE;
            // The byte is widened to short, so Content is 2 bytes, low byte first on little-endian
            // hosts; LogRecursive reads Content[0] back as the value.
            Content = BitConverter.GetBytes((short)p_cContent);
        }

        /// <summary>
        /// This methode set the TVL Type to STRING and the content.
        /// </summary>
        /// <param name="p_sContent">The m_buffer content.</param>
        public void SetContent(string p_sContent)
        {
            TypeValue = MDSD_VALUE_TYPE_ENUM.MDSD_VALUE_TYPE_STRING;
            // Non-ASCII characters become '?', so such text does not round-trip.
            Content = Encoding.ASCII.GetBytes(p_sContent);
        }

        /// <summary>
        /// This methode set the TVL Type to SHORT and the content.
        /// </summary>
        /// <param name="p_iContent">The m_buffer content.</param>
        public void SetContent(Int16 p_iContent)
        {
            TypeValue = MDSD_VALUE_TYPE_ENUM.MDSD_VALUE_TYPE_SHORT;
            Content = BitConverter.GetBytes(p_iContent);
        }


        /// <summary>
        /// This methode set the TVL Type to LONG and the content.
        /// </summary>
        /// <param name="p_lContent">The m_buffer content.</param>
        public void SetContent(Int64 p_lContent)
        {
            TypeValue = MDSD_VALUE_TYPE_ENUM.MDSD_VALUE_TYPE_LONG;
            Content = BitConverter.GetBytes(p_lContent);
        }

        /// <summary>
        /// This methode set the TVL Type to BOOLEAN and the content.
        /// </summary>
        /// <param name="p_bContent">The m_buffer content.</param>
        public void SetContent(Boolean p_bContent)
        {
            TypeValue = MDSD_VALUE_TYPE_ENUM.MDSD_VALUE_TYPE_BOOL;
            Content = BitConverter.GetBytes(p_bContent);
        }

        /// <summary>
        /// This methode implement IConvertible to type T
        /// </summary>
        /// <param name="p_content">The m_buffer content.</param>
        public void SetContent<T>(T p_content) where T : struct, IConvertible, IComparable
        {
            TypeValue = MDSD_VALUE_TYPE_ENUM.MDSD_VALUE_TYPE_ENUMERATOR;
            // The value is stored as a 4-byte Int32; an argument that cannot convert to Int32
            // throws here.
            Content = BitConverter.GetBytes(Convert.ToInt32(p_content));
        }


        #endregion

        #region Public Methods



        /// <summary>
        /// This methode fill the parameter message list with the <see cref="TTlvMessage"/> constructed from the serialized request received.
        /// </summary>
        /// <param name="p_request">The m_buffer to be converted in a list of <see cref="TTlvMessage"/> .</param>
        /// <returns>A list of <see cref="TTlvMessage"/> generated from the serialized request.</returns>
        public static List<T> BuildFromSerializedRequest<T, T1>(Byte[] p_request) where T : TTlvMessage<T1>, new() where T1 : struct, IConvertible, IComparable
        {
            List<T> listMessages = new List<T>();
            Int32 iIndex = 0;
            int iLen = sizeof(UInt16);
            int iLength = sizeof(UInt32);
            // Each record is a 2-byte id, a 2-byte type and a 4-byte length, then the content, so
            // one empty record takes 8 bytes. An empty array gives an empty list. A header cut
            // short makes BitConverter throw outside the try block, so that error is not wrapped
            // in TTlvException.
            while (iIndex < p_request.Length)
            {
                // Version 2 message format is T L V with L on 4 bytes
                var identifier = (T1)(object)(int)BitConverter.ToInt16(p_request, iIndex);
                iIndex += iLen;
                var type = (MDSD_VALUE_TYPE_ENUM)BitConverter.ToInt16(p_request, iIndex);
                iIndex += iLen;
                int iLengthContent = BitConverter.ToInt32(p_request, iIndex);
                iIndex += iLength;
                try
                {
                    T msg = new T();
                    msg.Identifier = identifier;
                    msg.TypeValue = type;
                    // Guards against a negative or oversized length before allocating, so a bad
                    // length cannot cause a huge allocation or a read past the end.
                    if (iLengthContent < 0 || iLengthContent > p_request.Length - iIndex)
                        throw new TTlvException("Could not buid message from request: content length " + iLengthContent + " exceeds the remaining " + (p_request.Length - iIndex) + " bytes.");
                    msg.Content = new Byte[iLengthContent];
                    Buffer.BlockCopy(p_request, iIndex, msg.Content, 0, iLengthContent);
                    listMessages.Add(msg);
                }
                catch (TTlvException)
                {
                    // Rethrown unchanged so the length message is not wrapped a second time by the
                    // general handler below.
                    throw;
                }
                catch (Exception e)
                {
                    throw new TTlvException("Could not buid message from request: " + e.Message);
                }
                // Advances past the content to the next record header; a zero length is valid and
                // yields empty content.
                iIndex += iLengthContent;
            }
            return listMessages;
        }

        public Byte[] ToByteArray()
        {
            int iLen = sizeof(UInt16);
            int iLength = sizeof(UInt32);
            // Header is 8 bytes; for example, a 5-byte string makes a 13-byte message.
            Byte[] msg = new Byte[iLen + iLen + iLength + Content.Length];
            // Convert.ToInt16 throws OverflowException if the identifier is outside the short
            // range.
            var fieldId = Convert.ToInt16(Identifier);
            // the code is a short on 2 bytes
            Buffer.BlockCopy(BitConverter.GetBytes(fieldId), 0, msg, 0, iLen);
            // the type is a short on 2 bytes
            var valueType = Convert.ToInt16(TypeValue);
            Buffer.BlockCopy(BitConverter.GetBytes(valueType), 0, msg, iLen, iLen);
            // The length of the content is inetger
            Buffer.BlockCopy(BitConverter.GetBytes(Content.Length), 0, msg, iLen + iLen, iLength);
            // Copy the content
            Buffer.BlockCopy(Content, 0, msg, iLen + iLen + iLength, Content.Length);
            return msg;
        }

        public void LogRecursive(TextWriter p_writer)
        {
            LogRecursive(p_writer, 0);
        }

        public void LogRecursive(TextWriter p_writer, Int32 p_iLevel)
        {
            for (int i = 0; i < p_iLevel; i++)
            {
                p_writer.Write("  ");
            }
            var value = TypeValue;
            // Content must not be null here or in ToByteArray; it stays null until a SetContent
            // overload runs.
            p_writer.Write("TTLVMessage T:{0} T:{1} L:{2}", Identifier, value, Content.Length);
            switch (value)
            {
                case MDSD_VALUE_TYPE_ENUM.MDSD_VALUE_TYPE_STRUCTURE:
                    p_writer.WriteLine();
                    // Indentation is two spaces per nesting level, so a child of a top-level
                    // structure starts with 2 spaces.
                    p_iLevel = p_iLevel + 1;
                    // Structure content is parsed again as a message list with the same identifier
                    // type, so nested records log depth-first.
                    var listMessages = BuildFromSerializedRequest<TTlvMessage<U>, U>(Content);
                    foreach (TTlvMessage<U> message in listMessages)
                    {
                        message.LogRecursive(p_writer, p_iLevel);
                    }
                    break;
                case MDSD_VALUE_TYPE_ENUM.MDSD_VALUE_TYPE_BOOL:
                    // BOOL, BYTE, SHORT and LONG cases read from offset 0, so empty content of
                    // those types throws.
                    Boolean bValue = BitConverter.ToBoolean(Content, 0);
                    p_writer.WriteLine(" V:{0}", bValue);
                    break;
                case MDSD_VALUE_TYPE_ENUM.MDSD_VALUE_TYPE_BYTE:
                    p_writer.WriteLine(" V:{0}", Content[0]);
                    break;
                case MDSD_VALUE_TYPE_ENUM.MDSD_VALUE_TYPE_LONG:
                    // Only the first 4 of the 8 bytes written by SetContent(Int64) are read here.
                    Int64 lValue = BitConverter.ToInt32(Content, 0);
                    p_writer.WriteLine(" V:{0}", lValue);
                    break;
                case MDSD_VALUE_TYPE_ENUM.MDSD_VALUE_TYPE_SHORT:
                    Int16 shValue = BitConverter.ToInt16(Content, 0);
                    p_writer.WriteLine(" V:{0}", shValue);
                    break;
                case MDSD_VALUE_TYPE_ENUM.MDSD_VALUE_TYPE_STRING:
                    string sValue = Encoding.ASCII.GetString(Content);
                    p_writer.WriteLine(" V:{0}", sValue);
                    // Types without a case, such as BINARY and ENUMERATOR, write no value or
                    // newline, so the next entry continues on the same line.
                    break;
            }
        }

        #endregion

    }
}
