// Part of the SQL Server stand-in (see Program.cs): one client connection, spoken in TDS.
using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;

namespace SqlServerStub
{
    /// <summary>
    /// Serves one client: reads its TDS messages and answers PRELOGIN, LOGIN7, and the databases
    /// query sent as a SQL batch or through sp_executesql.
    /// </summary>
    class TdsSession
    {
        #region Constants

        private const byte PACKET_SQL_BATCH = 0x01;
        private const byte PACKET_RPC = 0x03;
        private const byte PACKET_REPLY = 0x04;
        private const byte PACKET_LOGIN7 = 0x10;
        private const byte PACKET_PRELOGIN = 0x12;

        private const byte TOKEN_COLMETADATA = 0x81;
        private const byte TOKEN_ROW = 0xD1;
        private const byte TOKEN_ERROR = 0xAA;
        private const byte TOKEN_LOGINACK = 0xAD;
        private const byte TOKEN_ENVCHANGE = 0xE3;
        private const byte TOKEN_RETURNSTATUS = 0x79;
        private const byte TOKEN_DONE = 0xFD;
        private const byte TOKEN_DONEPROC = 0xFE;
        private const byte TOKEN_DONEINPROC = 0xFF;

        private const byte TYPE_INTN = 0x26;
        private const byte TYPE_DATETIMN = 0x6F;
        private const byte TYPE_NVARCHAR = 0xE7;
        private const byte TYPE_NCHAR = 0xEF;

        private const ushort DONE_ERROR = 0x0002;
        private const ushort DONE_COUNT = 0x0010;
        private const ushort SP_EXECUTESQL = 10;

        /// <summary>
        /// Latin1_General, case-insensitive: the collation sent with the login and every column.
        /// </summary>
        private static readonly byte[] COLLATION = new byte[] { 0x09, 0x04, 0xD0, 0x00, 0x34 };

        #endregion

        private TcpClient m_objClient;
        private NetworkStream m_objStream;
        private string m_strLogin;
        private string m_strPassword;
        private string[] m_arrDatabases;
        private bool m_blnLoggedIn;
        private int m_intPacketSize = 4096;
        private byte m_bytPacketId;
        private DateTime m_dtmStarted = DateTime.Now;

        #region Constructor

        public TdsSession(TcpClient objClient, string strLogin, string strPassword, string[] arrDatabases)
        {
            m_objClient = objClient;
            m_objStream = objClient.GetStream();
            m_strLogin = strLogin;
            m_strPassword = strPassword;
            m_arrDatabases = arrDatabases;
        }

        #endregion

        /// <summary>
        /// Answers the client's messages until it closes the connection.
        /// </summary>
        public void Run()
        {
            byte bytType;
            byte[] arrMessage;

            try
            {
                while ((arrMessage = ReadMessage(out bytType)) != null)
                {
                    if (bytType == PACKET_PRELOGIN && !m_blnLoggedIn)
                        SendPreLogin();
                    else if (bytType == PACKET_LOGIN7 && !m_blnLoggedIn)
                        Login(arrMessage);
                    else if (bytType == PACKET_SQL_BATCH && m_blnLoggedIn)
                        Query(ReadBatchText(arrMessage), false);
                    else if (bytType == PACKET_RPC && m_blnLoggedIn)
                        Query(ReadExecuteSqlText(arrMessage), true);
                    else
                        SendError(40000, 16, "The SQL Server stand-in does not answer this request.");
                }
            }
            catch (IOException)
            {
                // The client went away.
            }
            finally
            {
                m_objClient.Close();
            }
        }

        #region Requests

        /// <summary>
        /// Answers PRELOGIN with the server version and ENCRYPT_NOT_SUP, so nothing is encrypted.
        /// </summary>
        private void SendPreLogin()
        {
            // Option table: token, offset and length (big-endian), ended by 0xFF; then the data.
            byte[] arrOptions = new byte[] {
                0x00, 0x00, 0x10, 0x00, 0x06,   // VERSION at 16, 6 bytes
                0x01, 0x00, 0x16, 0x00, 0x01,   // ENCRYPTION at 22, 1 byte
                0x02, 0x00, 0x17, 0x00, 0x01,   // INSTOPT at 23, 1 byte
                0xFF,
                10, 50, 0x06, 0x40, 0x00, 0x00, // 10.50.1600
                0x02,                           // ENCRYPT_NOT_SUP
                0x00 };

            SendMessage(arrOptions);
        }

        /// <summary>
        /// Reads LOGIN7 and accepts it when the SQL Server login name and password are its own;
        /// a Windows (SSPI) login or any other login is refused with the login-failed error.
        /// </summary>
        private void Login(byte[] arrLogin)
        {
            MemoryStream objTokens = new MemoryStream();
            BinaryWriter objWriter = new BinaryWriter(objTokens, Encoding.Unicode);
            bool blnIntegratedSecurity = (arrLogin[25] & 0x80) != 0;
            string strUser = ReadLoginString(arrLogin, 40, false);
            string strPassword = ReadLoginString(arrLogin, 44, true);
            int intPacketSize = BitConverter.ToInt32(arrLogin, 8);

            if (blnIntegratedSecurity || strUser != m_strLogin || strPassword != m_strPassword)
            {
                SendError(18456, 14, "Login failed for user '" + strUser + "'.");
                return;
            }

            if (intPacketSize >= 512 && intPacketSize <= 32767)
                m_intPacketSize = intPacketSize;

            // The database named in LOGIN7 is never read, so the session always reports master as
            // its current database. SQL Server instead switches to the requested database and
            // refuses the login if it can't open it.
            WriteEnvChange(objWriter, 1, "master", "");
            WriteEnvChange(objWriter, 4, m_intPacketSize.ToString(), "4096");

            objWriter.Write(TOKEN_ENVCHANGE);
            objWriter.Write((ushort)(3 + COLLATION.Length));
            objWriter.Write((byte)7);
            objWriter.Write((byte)COLLATION.Length);
            objWriter.Write(COLLATION);
            objWriter.Write((byte)0);

            string strProgram = "SQL Server stand-in";
            objWriter.Write(TOKEN_LOGINACK);
            objWriter.Write((ushort)(1 + 4 + 1 + strProgram.Length * 2 + 4));
            objWriter.Write((byte)1);
            // The TDS version in LOGINACK is fixed at 7.3B, whatever version the client asked for.
            // SQL Server answers with a version agreed from the client's request.
            objWriter.Write(new byte[] { 0x73, 0x0B, 0x00, 0x03 });   // TDS 7.3B
            WriteBVarChar(objWriter, strProgram);
            objWriter.Write(new byte[] { 10, 50, 0x06, 0x40 });

            WriteDone(objWriter, TOKEN_DONE, 0, 0);

            m_blnLoggedIn = true;
            SendMessage(objTokens.ToArray());
        }

        /// <summary>
        /// Answers a "select ... from master..sysdatabases" with one row for each database of the
        /// command line. The columns are those of the select list: name, dbid and crdate, each
        /// under its alias; the where clause is not evaluated.
        /// </summary>
        private void Query(string strText, bool blnProcedure)
        {
            MemoryStream objTokens = new MemoryStream();
            BinaryWriter objWriter = new BinaryWriter(objTokens, Encoding.Unicode);
            Match objMatch;
            string[] arrColumns;
            string[] arrNames;
            byte[] arrTypes;

            objMatch = strText == null ? Match.Empty : Regex.Match(strText,
                @"select\s+(.+?)\s+from\s+(?:master\.\.)?sysdatabases\b", RegexOptions.IgnoreCase | RegexOptions.Singleline);

            if (!objMatch.Success)
            {
                SendError(40000, 16, "The SQL Server stand-in answers only the list of databases.");
                return;
            }

            arrColumns = objMatch.Groups[1].Value.Split(',');
            arrNames = new string[arrColumns.Length];
            arrTypes = new byte[arrColumns.Length];

            for (int intColumn = 0; intColumn < arrColumns.Length; intColumn++)
            {
                Match objColumn = Regex.Match(arrColumns[intColumn].Trim(), @"^(\w+)(?:\s+as\s+(\w+))?$", RegexOptions.IgnoreCase);
                string strSource = objColumn.Groups[1].Value.ToLowerInvariant();

                if (!objColumn.Success || (strSource != "name" && strSource != "dbid" && strSource != "crdate"))
                {
                    SendError(207, 16, "Invalid column name '" + arrColumns[intColumn].Trim() + "'.");
                    return;
                }

                arrNames[intColumn] = objColumn.Groups[2].Success ? objColumn.Groups[2].Value : objColumn.Groups[1].Value;
                arrTypes[intColumn] = strSource == "name" ? TYPE_NVARCHAR : strSource == "dbid" ? TYPE_INTN : TYPE_DATETIMN;
            }

            objWriter.Write(TOKEN_COLMETADATA);
            objWriter.Write((ushort)arrColumns.Length);
            for (int intColumn = 0; intColumn < arrColumns.Length; intColumn++)
            {
                objWriter.Write((uint)0);           // user type
                objWriter.Write((ushort)0x0001);    // nullable
                objWriter.Write(arrTypes[intColumn]);
                if (arrTypes[intColumn] == TYPE_NVARCHAR)
                {
                    objWriter.Write((ushort)256);
                    objWriter.Write(COLLATION);
                }
                else
                {
                    objWriter.Write((byte)(arrTypes[intColumn] == TYPE_INTN ? 4 : 8));
                }
                WriteBVarChar(objWriter, arrNames[intColumn]);
            }

            for (int intRow = 0; intRow < m_arrDatabases.Length; intRow++)
            {
                objWriter.Write(TOKEN_ROW);
                for (int intColumn = 0; intColumn < arrColumns.Length; intColumn++)
                {
                    if (arrTypes[intColumn] == TYPE_NVARCHAR)
                    {
                        objWriter.Write((ushort)(m_arrDatabases[intRow].Length * 2));
                        objWriter.Write(Encoding.Unicode.GetBytes(m_arrDatabases[intRow]));
                    }
                    else if (arrTypes[intColumn] == TYPE_INTN)
                    {
                        objWriter.Write((byte)4);
                        // dbid is the database's place among the command-line databases, counting
                        // from 1. It is not an id given by SQL Server, so the first database named
                        // gets 1 just as master does on a real server.
                        objWriter.Write(intRow + 1);
                    }
                    else
                    {
                        // Days since 1900-01-01, then three-hundredths of a second since midnight.
                        objWriter.Write((byte)8);
                        // Every row gets the same crdate, the day and time this session object was
                        // created. SQL Server gives each database its own creation date.
                        objWriter.Write((int)(m_dtmStarted.Date - new DateTime(1900, 1, 1)).TotalDays);
                        objWriter.Write((uint)(m_dtmStarted.TimeOfDay.TotalMilliseconds * 3 / 10));
                    }
                }
            }

            if (blnProcedure)
            {
                WriteDone(objWriter, TOKEN_DONEINPROC, DONE_COUNT, m_arrDatabases.Length);
                objWriter.Write(TOKEN_RETURNSTATUS);
                objWriter.Write(0);
                WriteDone(objWriter, TOKEN_DONEPROC, 0, 0);
            }
            else
            {
                WriteDone(objWriter, TOKEN_DONE, DONE_COUNT, m_arrDatabases.Length);
            }

            SendMessage(objTokens.ToArray());
        }

        #endregion

        #region Reading

        /// <summary>
        /// Reads one message, joining its packets up to the one marked end-of-message; null when
        /// the client has closed the connection.
        /// </summary>
        private byte[] ReadMessage(out byte bytType)
        {
            MemoryStream objMessage = new MemoryStream();
            byte[] arrHeader = new byte[8];

            bytType = 0;
            do
            {
                if (!ReadFully(arrHeader))
                    return null;

                byte[] arrData = new byte[((arrHeader[2] << 8) | arrHeader[3]) - 8];
                if (!ReadFully(arrData))
                    return null;

                bytType = arrHeader[0];
                objMessage.Write(arrData, 0, arrData.Length);
            }
            while ((arrHeader[1] & 0x01) == 0);

            return objMessage.ToArray();
        }

        private bool ReadFully(byte[] arrBuffer)
        {
            int intRead = 0;
            int intCount;

            while (intRead < arrBuffer.Length)
            {
                intCount = m_objStream.Read(arrBuffer, intRead, arrBuffer.Length - intRead);
                if (intCount == 0)
                    return false;
                intRead += intCount;
            }

            return true;
        }

        /// <summary>
        /// Reads a LOGIN7 string from its offset and length pair at intField; a password is
        /// decoded the way TDS hides it: each byte XORed with 0xA5 and its two halves swapped.
        /// </summary>
        private static string ReadLoginString(byte[] arrLogin, int intField, bool blnPassword)
        {
            int intOffset = BitConverter.ToUInt16(arrLogin, intField);
            byte[] arrText = new byte[BitConverter.ToUInt16(arrLogin, intField + 2) * 2];

            Array.Copy(arrLogin, intOffset, arrText, 0, arrText.Length);

            if (blnPassword)
            {
                for (int intByte = 0; intByte < arrText.Length; intByte++)
                {
                    int intValue = arrText[intByte] ^ 0xA5;
                    arrText[intByte] = (byte)(((intValue & 0x0F) << 4) | (intValue >> 4));
                }
            }

            return Encoding.Unicode.GetString(arrText);
        }

        /// <summary>
        /// The text of a SQL batch follows its ALL_HEADERS block.
        /// </summary>
        private static string ReadBatchText(byte[] arrMessage)
        {
            int intHeaders = BitConverter.ToInt32(arrMessage, 0);

            return Encoding.Unicode.GetString(arrMessage, intHeaders, arrMessage.Length - intHeaders);
        }

        /// <summary>
        /// The statement of an sp_executesql call, its first parameter, as nvarchar or
        /// nvarchar(max); null for any other procedure or parameter type.
        /// </summary>
        private static string ReadExecuteSqlText(byte[] arrMessage)
        {
            BinaryReader objReader = new BinaryReader(new MemoryStream(arrMessage));
            MemoryStream objText = new MemoryStream();
            ushort intNameLength;
            byte bytType;
            int intChunk;

            objReader.ReadBytes(objReader.ReadInt32() - 4);
            intNameLength = objReader.ReadUInt16();

            if (intNameLength == 0xFFFF)
            {
                if (objReader.ReadUInt16() != SP_EXECUTESQL)
                    return null;
            }
            else if (!string.Equals(Encoding.Unicode.GetString(objReader.ReadBytes(intNameLength * 2)), "sp_executesql", StringComparison.OrdinalIgnoreCase))
            {
                return null;
            }

            objReader.ReadUInt16();                           // option flags
            objReader.ReadBytes(objReader.ReadByte() * 2);    // parameter name
            objReader.ReadByte();                             // status flags
            bytType = objReader.ReadByte();

            if (bytType != TYPE_NVARCHAR && bytType != TYPE_NCHAR)
                return null;

            if (objReader.ReadUInt16() == 0xFFFF)
            {
                objReader.ReadBytes(5 + 8);                   // collation, total length
                while ((intChunk = objReader.ReadInt32()) != 0)
                    objText.Write(objReader.ReadBytes(intChunk), 0, intChunk);
            }
            else
            {
                objReader.ReadBytes(5);                       // collation
                intChunk = objReader.ReadUInt16();
                objText.Write(objReader.ReadBytes(intChunk), 0, intChunk);
            }

            return Encoding.Unicode.GetString(objText.ToArray());
        }

        #endregion

        #region Writing

        private void SendError(int intNumber, byte bytClass, string strMessage)
        {
            MemoryStream objTokens = new MemoryStream();
            BinaryWriter objWriter = new BinaryWriter(objTokens, Encoding.Unicode);
            string strServer = "127.0.0.1";

            objWriter.Write(TOKEN_ERROR);
            objWriter.Write((ushort)(4 + 1 + 1 + 2 + strMessage.Length * 2 + 1 + strServer.Length * 2 + 1 + 4));
            objWriter.Write(intNumber);
            objWriter.Write((byte)1);
            objWriter.Write(bytClass);
            objWriter.Write((ushort)strMessage.Length);
            objWriter.Write(Encoding.Unicode.GetBytes(strMessage));
            WriteBVarChar(objWriter, strServer);
            WriteBVarChar(objWriter, "");
            // The line number is always 1, whereas SQL Server reports the line of the statement
            // that raised the error.
            objWriter.Write(1);

            WriteDone(objWriter, TOKEN_DONE, DONE_ERROR, 0);
            SendMessage(objTokens.ToArray());
        }

        private static void WriteEnvChange(BinaryWriter objWriter, byte bytType, string strNew, string strOld)
        {
            objWriter.Write(TOKEN_ENVCHANGE);
            objWriter.Write((ushort)(1 + 1 + strNew.Length * 2 + 1 + strOld.Length * 2));
            objWriter.Write(bytType);
            WriteBVarChar(objWriter, strNew);
            WriteBVarChar(objWriter, strOld);
        }

        private static void WriteBVarChar(BinaryWriter objWriter, string strValue)
        {
            objWriter.Write((byte)strValue.Length);
            objWriter.Write(Encoding.Unicode.GetBytes(strValue));
        }

        private static void WriteDone(BinaryWriter objWriter, byte bytToken, ushort intStatus, long lngRows)
        {
            objWriter.Write(bytToken);
            objWriter.Write(intStatus);
            objWriter.Write((ushort)0);
            objWriter.Write(lngRows);
        }

        /// <summary>
        /// Sends a reply message in packets of the negotiated size, the last one marked
        /// end-of-message.
        /// </summary>
        private void SendMessage(byte[] arrData)
        {
            int intOffset = 0;

            do
            {
                int intLength = Math.Min(m_intPacketSize - 8, arrData.Length - intOffset);
                bool blnLast = intOffset + intLength == arrData.Length;
                byte[] arrPacket = new byte[intLength + 8];

                arrPacket[0] = PACKET_REPLY;
                arrPacket[1] = (byte)(blnLast ? 0x01 : 0x00);
                arrPacket[2] = (byte)(arrPacket.Length >> 8);
                arrPacket[3] = (byte)arrPacket.Length;
                // Every packet of every connection carries the same session id in header bytes 4
                // and 5, where SQL Server gives each connection its own.
                arrPacket[5] = 51;
                arrPacket[6] = ++m_bytPacketId;
                Array.Copy(arrData, intOffset, arrPacket, 8, intLength);
                m_objStream.Write(arrPacket, 0, arrPacket.Length);

                intOffset += intLength;
            }
            while (intOffset < arrData.Length);
        }

        #endregion
    }
}
