/*
 * Talks to the MCM server over HTTP. It builds binary request records, wraps each one in a Trame
 * and prefixes a decimal length header. LoadFileConf and RetrieveData also Base64-encode the
 * result before it is PUT to MCMManagement.MCMUrl. Replies are Base64-decoded when
 * MCMManagement.Base64DecodeSupport is set, then parsed as a semicolon-delimited header (a first
 * field, a decimal size, a type byte, one skipped byte, a filename) followed by the payload.
 * SendRequest returns the reply directly, while SendAsynRequest starts a WebclientMonitor thread
 * and lets UploadDataCallback pass the reply to updateTask, which stores it under
 * MCMDirectory.TMPDir and reports a status. The static endtask flag and threadWebClientSupervision
 * are shared between the callback and the monitor thread, and outcomes are also published through
 * MCMManagement flags such as FileNotAvailable and NoConnectionAvailable.
 */
using System;
using System.IO;
using System.Text;
using System.Threading;
using System.Net;
using System.Runtime.InteropServices;
using TALLEDOR.WRTL;
using MCMV2;

namespace MCMV2
{
    /// <summary>
    /// Holds no per-instance state: the tables, flags and monitor thread reference are all static
    /// and shared by every instance.
    /// </summary>
    public class RequestManager : IDisposable
    {
        // set when the current asynchronous task has ended
        public static bool endtask = false;

        /// <summary>
        /// An instance is only needed for LoadFileConf, WebclientMonitor, SendAsynRequest and
        /// Dispose; every other member is static.
        /// </summary>
        public RequestManager()
        {
        }


        /// <summary>
        /// Base64 alphabet: the value of each 6-bit group, 0 to 63, indexes this table to give the
        /// output character, and build_decoding_table inverts it for base64_decode.
        /// </summary>
        static byte[] encoding_table = new byte[] {(byte)'A', (byte)'B', (byte)'C', (byte)'D', (byte)'E', (byte)'F',
        (byte)'G', (byte)'H', (byte)'I', (byte)'J', (byte)'K', (byte)'L',
        (byte)'M', (byte)'N', (byte)'O', (byte)'P', (byte)'Q', (byte)'R',
        (byte)'S', (byte)'T', (byte)'U', (byte)'V', (byte)'W', (byte)'X',
        (byte)'Y', (byte)'Z', (byte)'a', (byte)'b', (byte)'c', (byte)'d',
        (byte)'e', (byte)'f', (byte)'g', (byte)'h', (byte)'i', (byte)'j',
        (byte)'k', (byte)'l', (byte)'m', (byte)'n', (byte)'o', (byte)'p',
        (byte)'q', (byte)'r', (byte)'s', (byte)'t', (byte)'u', (byte)'v',
        (byte)'w', (byte)'x', (byte)'y', (byte)'z', (byte)'0', (byte)'1', (byte)'2', (byte)'3',
        (byte)'4', (byte)'5', (byte)'6', (byte)'7', (byte)'8', (byte)'9', (byte)'+', (byte)'/'};
        /// <summary>
        /// Number of '=' characters to write, indexed by input length modulo 3: a remainder of 1
        /// leaves two pad characters and a remainder of 2 leaves one.
        /// </summary>
        static int[] mod_table = new int[] { 0, 2, 1 };
        /// <summary>
        /// Built lazily by build_decoding_table on the first base64_decode call and reused
        /// afterwards.
        /// </summary>
        static byte[] decoding_table = null;

        // Retrurn the FileType and Offset to data if valid filetype
        public static int GetMcmFileTypeAndOffset(byte[] i_dataBuffer, ref int o_mcmDataLg, ref bool o_error)
        {
            // Skips everything up to the first ';' and reads decimal digits up to the next ';'
            // into o_mcmDataLg. It then requires the next byte to equal Trame.FILE_TRAME_WS, skips
            // that byte and one more, and copies the filename up to ';'. It returns the index of
            // the first payload byte. It returns -1 when the buffer is null, the type byte
            // differs, or any read runs past the end (the exception is caught). o_error becomes
            // true only when the filename contains MCMManagement.ErrorFileName.
            int l_nAscii;

            if (i_dataBuffer == null)
            {
                o_error = false;
                o_mcmDataLg = 0;
                return -1;
            }

            l_nAscii = 0;
            try
            {
                
                // ASCII ?
                while (i_dataBuffer[l_nAscii] != ';')
                    ++l_nAscii;
                ++l_nAscii;

                o_mcmDataLg = 0;
                // get the file size ...
                while (i_dataBuffer[l_nAscii] != ';')
                {
                    // Accumulates the decimal size: digits '1','2' give 0*10+1 = 1, then 1*10+2 =
                    // 12. Bytes that are not digits are not rejected and simply add their offset
                    // from '0'.
                    o_mcmDataLg = o_mcmDataLg * 10 + (i_dataBuffer[l_nAscii] - '0');
                    ++l_nAscii;
                }
                ++l_nAscii;

                // Any other type byte means the buffer is not a file reply, and the size already
                // parsed is discarded by zeroing o_mcmDataLg.
                if (i_dataBuffer[l_nAscii] != Trame.FILE_TRAME_WS)
                {
                    o_error = false;
                    o_mcmDataLg = 0;
                    return -1;
                }
                // Steps over the type byte; the following increment skips one more byte, so the
                // filename starts two bytes after the size's closing ';'.
                ++l_nAscii;
                //skip #\n
                ++l_nAscii;


                // Is there an error in the file name
                byte[] FileName = new byte[1024];
                // FileName holds at most 1024 bytes; a longer name throws on the array write, and
                // the catch turns that into a -1 result.
                int i = 0;
                while (i_dataBuffer[l_nAscii] != ';')
                {
                    FileName[i] = i_dataBuffer[l_nAscii];
                    ++l_nAscii;
                    ++i;
                }
                // Only the i bytes actually copied are decoded, so the check never sees trailing
                // zero bytes.
                string name = Encoding.UTF8.GetString(FileName, 0, i );
                // An error reply is still well-formed: the offset is returned normally and only
                // o_error reports the error.
                if (name.Contains(MCMManagement.ErrorFileName))
                {
                    o_error = true;
                }

                
                // Skips the ';' that ends the filename, so the returned index points at the first
                // payload byte.
                ++l_nAscii;

                return l_nAscii;
            }
            catch (Exception e)
            {
                // Both outputs are reset here, so a malformed buffer looks the same to callers as
                // a null one.
                WTrace.ERROR("MCMManager::GetMcmFileTypeAndOffset", e.Message);
                o_mcmDataLg = 0;
                o_error = false;
                return -1;

            }
        }

        /// <summary>
        /// Parses the same header as GetMcmFileTypeAndOffset, starting at offset 0, and returns a
        /// copy of the size payload bytes after the filename. Error is set true for a null or empty
        /// buffer and when the filename contains MCMManagement.ErrorFileName. It is never cleared
        /// here, so callers must initialise it. A type byte other than Trame.FILE_TRAME_WS, or any
        /// out-of-range read or copy, yields null, and caught exceptions are logged with a message
        /// about the Base64Support parameter.
        /// </summary>
        public static byte[] GetMcmData(byte[] i_dataBuffer, ref bool Error)
        {
            int i = 0;
            bool l_bReturn = false;
            byte[] l_Result = null;

            
            if ((i_dataBuffer == null) || (i_dataBuffer.Length == 0))
            {
                Error = true;
                return null;
            }

            try
            {

                // At most one record is parsed: l_bReturn is set after the first copy, and every
                // other branch breaks or throws.
                while (!l_bReturn)
                {
                    if (i >= i_dataBuffer.Length)
                    {
                        break;
                    }

                    int pos = 0;
                    // ASCII ?
                    while (i_dataBuffer[pos] != ';')
                        ++pos;
                    ++pos;

                    int size = 0;
                    // get the offset ...
                    while (i_dataBuffer[pos] != ';')
                    {
                        size = size * 10 + (i_dataBuffer[pos] - '0');
                        ++pos;
                    }
                    ++pos;

                    if (i_dataBuffer[pos] == Trame.FILE_TRAME_WS)
                    {
                        ++pos;

                        //skip #\n
                        ++pos;
                        // FileName
                        byte[] filename = new byte[256];
                        // The filename buffer is 256 bytes; a longer name throws, and the method
                        // returns null through the catch.
                        int j = 0;
                        while (i_dataBuffer[pos] != ';')
                        {
                            filename[j] = i_dataBuffer[pos];
                            ++pos;
                            ++j;
                        }

                        // Decodes the whole 256-byte buffer; unused zero bytes become NUL
                        // characters, which do not affect the Contains check.
                        string name = System.Text.ASCIIEncoding.ASCII.GetString(filename);
                        if (name.Contains(MCMManagement.ErrorFileName))
                        {
                            Error = true;
                        }

                        ++pos;
                        
                        // Array.Copy throws when fewer than size bytes remain after pos, so a
                        // truncated payload gives null rather than a short array.
                        l_Result = new byte[size];
                        System.Array.Copy(i_dataBuffer, pos, l_Result, 0, size);
                        l_bReturn = true;
                    }
                    else
                    {
                        break;
                    }
                }
            }
            catch (Exception)
            {
                // The exception is swallowed, and l_Result stays null for the caller.
                WTrace.ERROR("MCMManager::GetMcmData", "The \"Base64Support\" parameter is'nt ok. It must be the same as that of the server. MCM automatically retries with the other value");
            }
            return l_Result;

        }



        // Return the user configuration 
        public byte[] LoadFileConf()
        {
            // Requests "conf.xml" with proc "CONFIG" and file size MCMManagement.CHUNKSIZE. The
            // request is wrapped as a Trame.REQUEST object, prefixed with the length header,
            // Base64-encoded and sent synchronously. The eight-argument call binds to the
            // BuildRequestForm overload without an error-code field, because C# prefers a
            // candidate that needs no default arguments. A null from that overload makes this
            // method return null without sending.
            WTrace.LOG("RequestManager::LoadFileConf", "");

            Trame l_tSendTrame = new Trame();
            byte[] l_LocalBuffer = new byte[4096];
            int i_nCurrentSize = 0;

            // send a request on each base
            byte[] l_currentRequest = BuildRequestForm("CONFIG", false, "conf.xml", "", 0, 0, 0, MCMManagement.CHUNKSIZE);
            if (l_currentRequest != null)
            {
                l_tSendTrame.add_object_to_trame(Trame.REQUEST, 0, l_currentRequest, l_currentRequest.Length);

                // exports the trame
                i_nCurrentSize = l_tSendTrame.export_trame(l_LocalBuffer);
                // building the header to the request
                l_LocalBuffer = build_header(l_LocalBuffer, i_nCurrentSize);

                // Sends the current requests
                return SendRequest(base64_encode(l_LocalBuffer));
            }
            return null;
        }

        // Builds a status request (ERROR or ALLDATA_OK) carrying the given code
        public static byte[] BuildStatusRequest(string type, int code)
        {
            // Builds but does not send a framed request. For "ERROR" or "ALLDATA_OK", both proc
            // and pathname are the type and code goes into the error-code field (tag 12); any
            // other type adds no object, so an empty Trame is exported. The result is header plus
            // Trame bytes without Base64 encoding, unlike LoadFileConf and RetrieveData.
            Trame l_tSendTrame = new Trame();
            byte[] l_LocalBuffer = new byte[4096];
            int i_nCurrentSize;

            // sends a request on each base
            if (type == "ERROR")
            {
                // Nine arguments select the overload that writes the error-code field; that
                // overload has no catch, so an exception while building reaches the caller.
                byte[] l_currentRequest = BuildRequestForm("ERROR", false, "", "ERROR", 0, 0, 0, 0, code);
                l_tSendTrame.add_object_to_trame(Trame.REQUEST, 0, l_currentRequest, l_currentRequest.Length);
            }
            else if (type == "ALLDATA_OK")
            {
                byte[] l_currentRequest = BuildRequestForm("ALLDATA_OK", false, "", "ALLDATA_OK", 0, 0, 0, 0, code);
                l_tSendTrame.add_object_to_trame(Trame.REQUEST, 0, l_currentRequest, l_currentRequest.Length);
            }
            // export trame
            i_nCurrentSize = l_tSendTrame.export_trame(l_LocalBuffer);
            // building the header to the request
            l_LocalBuffer = build_header(l_LocalBuffer, i_nCurrentSize);

            return l_LocalBuffer;
        }



        // Request layout :
        // [proc length] 4, [proc] unicode
        // [uuid] unicode, 80 bytes
        // four reserved integers set to 0
        // then each field : [kind] 4, [tag] 4, [length] 4, [value], aligned on 4 bytes
        // kind 0 = unicode string, kind 1 = integer
        // tags : 0 = filename, 1 = pathname, 2 = base index, 4 = file index, 3 = chunk index,
        //        10 = file size, 11 = zipped, 12 = error code, 20 = hardware, 21 = login user

        public static byte[] BuildRequestForm(string proc, bool zip, string filename, string pathname, int baseindex, int fileindex, int chunkindex, int sizefile, int errorID = 0)
        {
            // Serialises the request into a 4096-byte scratch buffer following the layout above
            // and returns a trimmed copy. Multi-byte values come from BitConverter and so use the
            // machine's byte order. Exceptions, for example from a request that outgrows 4096
            // bytes, are not caught here. Worked start: proc "ERROR" writes the count 5 (4 bytes)
            // and 10 UTF-16 bytes, ending at 14; the UUID slot brings the cursor to 94 and the
            // four reserved integers to 110.
            int l_int, l_typedata, l_tagdata, l_szdata;
            byte[] l_request = new byte[4096];

            // size of the tag ... 4 bytes for the size of the tag
            Array.Copy(BitConverter.GetBytes(proc.Length), 0, l_request, 0, 4); //TAG

            // l_currentpop is the write cursor; every field advances it by exactly the bytes it
            // occupies, padding included.
            int l_currentpop = 4;
            // write proc
            byte[] l_unicodeproc = Encoding.Unicode.GetBytes(proc);
            Array.Copy(l_unicodeproc, 0, l_request, l_currentpop, l_unicodeproc.Length);
            l_currentpop += l_unicodeproc.Length;

            // The UUID is copied at its full UTF-16 length, but the cursor moves a fixed 80 bytes,
            // so a UUID of up to 40 characters fits and the rest of the slot stays zero.
            byte[] l_unicodeuuid = Encoding.Unicode.GetBytes(Users.MY_UUID); //UUID
            Array.Copy(l_unicodeuuid, 0, l_request, l_currentpop, l_unicodeuuid.Length);
            // the uuid field always takes 80 bytes
            l_currentpop += 80;

            {
                // Four zero integers fill the reserved slots.
                l_int = 0;
                Array.Copy(BitConverter.GetBytes(l_int), 0, l_request, l_currentpop, 4);
                l_currentpop += 4;

                Array.Copy(BitConverter.GetBytes(l_int), 0, l_request, l_currentpop, 4);
                l_currentpop += 4;

                Array.Copy(BitConverter.GetBytes(l_int), 0, l_request, l_currentpop, 4);
                l_currentpop += 4;

                Array.Copy(BitConverter.GetBytes(l_int), 0, l_request, l_currentpop, 4);
                l_currentpop += 4;
            }
            // PADDING To ensure that the fields are all aligned on 4 bytes
            l_currentpop += l_currentpop % 4 != 0 ? 4 - l_currentpop % 4 : 0;


            //filename
            l_typedata = 0;
            // Continuing the worked start: 110 is not a multiple of 4, so the padding above adds 2
            // and the filename field begins at 112. With an even-length proc such as "CONFIG" (4 +
            // 12 + 80 + 16 = 112), no padding is added.
            l_tagdata = 0;

            Array.Copy(BitConverter.GetBytes(l_typedata), 0, l_request, l_currentpop, 4);
            l_currentpop += 4;

            Array.Copy(BitConverter.GetBytes(l_tagdata), 0, l_request, l_currentpop, 4);
            l_currentpop += 4;

            // The length field stores the character count, not the byte count: "conf.xml" writes 8
            // here and then 16 UTF-16 bytes.
            Array.Copy(BitConverter.GetBytes(filename.Length), 0, l_request, l_currentpop, 4);
            l_currentpop += 4;

            l_unicodeproc = Encoding.Unicode.GetBytes(filename);
            Array.Copy(l_unicodeproc, 0, l_request, l_currentpop, l_unicodeproc.Length);
            // UTF-16 output always has an even number of bytes, so after a string the cursor is 0
            // or 2 modulo 4 and the padding adds 0 or 2. An odd-length value such as "ERROR" (10
            // bytes) gets 2 padding bytes.
            l_currentpop += l_unicodeproc.Length;

            // PADDING To ensure that the fields are all aligned on 4 bytes
            l_currentpop += l_currentpop % 4 != 0 ? 4 - l_currentpop % 4 : 0;


            //pathname
            l_typedata = 0;
            l_tagdata = 1;

            Array.Copy(BitConverter.GetBytes(l_typedata), 0, l_request, l_currentpop, 4);
            l_currentpop += 4;

            Array.Copy(BitConverter.GetBytes(l_tagdata), 0, l_request, l_currentpop, 4);
            l_currentpop += 4;

            // An empty pathname writes a length of 0 and no value bytes, but the field itself is
            // still present.
            Array.Copy(BitConverter.GetBytes(pathname.Length), 0, l_request, l_currentpop, 4);
            l_currentpop += 4;

            l_unicodeproc = Encoding.Unicode.GetBytes(pathname);
            Array.Copy(l_unicodeproc, 0, l_request, l_currentpop, l_unicodeproc.Length);
            l_currentpop += l_unicodeproc.Length;

            // PADDING To ensure that the fields are all aligned on 4 bytes
            l_currentpop += l_currentpop % 4 != 0 ? 4 - l_currentpop % 4 : 0;


            //base index
            l_typedata = 1;
            // Every integer field has the same shape (kind 1, tag, length 4, 4-byte value), so no
            // padding is needed between them.
            l_tagdata = 2;
            l_szdata = 4;

            Array.Copy(BitConverter.GetBytes(l_typedata), 0, l_request, l_currentpop, 4);
            l_currentpop += 4;

            Array.Copy(BitConverter.GetBytes(l_tagdata), 0, l_request, l_currentpop, 4);
            l_currentpop += 4;

            Array.Copy(BitConverter.GetBytes(l_szdata), 0, l_request, l_currentpop, 4);
            l_currentpop += 4;

            Array.Copy(BitConverter.GetBytes(baseindex), 0, l_request, l_currentpop, 4);
            l_currentpop += 4;

            //file index
            l_tagdata = 4;
            // l_typedata is still 1 from the base-index field, so the file-index and chunk-index
            // fields reuse kind 1. The file index (tag 4) is written before the chunk index (tag
            // 3), so tags do not follow numeric order.
            l_szdata = 4;

            Array.Copy(BitConverter.GetBytes(l_typedata), 0, l_request, l_currentpop, 4);
            l_currentpop += 4;

            Array.Copy(BitConverter.GetBytes(l_tagdata), 0, l_request, l_currentpop, 4);
            l_currentpop += 4;

            Array.Copy(BitConverter.GetBytes(l_szdata), 0, l_request, l_currentpop, 4);
            l_currentpop += 4;

            Array.Copy(BitConverter.GetBytes(fileindex), 0, l_request, l_currentpop, 4);
            l_currentpop += 4;

            //chunk index
            l_tagdata = 3;
            l_szdata = 4;

            Array.Copy(BitConverter.GetBytes(l_typedata), 0, l_request, l_currentpop, 4);
            l_currentpop += 4;

            Array.Copy(BitConverter.GetBytes(l_tagdata), 0, l_request, l_currentpop, 4);
            l_currentpop += 4;

            Array.Copy(BitConverter.GetBytes(l_szdata), 0, l_request, l_currentpop, 4);
            l_currentpop += 4;

            Array.Copy(BitConverter.GetBytes(chunkindex), 0, l_request, l_currentpop, 4);
            l_currentpop += 4;

            // file size
            l_typedata = 1;
            l_tagdata = 10;
            l_szdata = 4;

            Array.Copy(BitConverter.GetBytes(l_typedata), 0, l_request, l_currentpop, 4);
            l_currentpop += 4;

            Array.Copy(BitConverter.GetBytes(l_tagdata), 0, l_request, l_currentpop, 4);
            l_currentpop += 4;

            Array.Copy(BitConverter.GetBytes(l_szdata), 0, l_request, l_currentpop, 4);
            l_currentpop += 4;

            Array.Copy(BitConverter.GetBytes(sizefile), 0, l_request, l_currentpop, 4);
            l_currentpop += 4;

            // zippped
            l_typedata = 1;
            l_tagdata = 11;
            l_szdata = 4;

            Array.Copy(BitConverter.GetBytes(l_typedata), 0, l_request, l_currentpop, 4);
            l_currentpop += 4;

            Array.Copy(BitConverter.GetBytes(l_tagdata), 0, l_request, l_currentpop, 4);
            l_currentpop += 4;

            Array.Copy(BitConverter.GetBytes(l_szdata), 0, l_request, l_currentpop, 4);
            l_currentpop += 4;

            // The zipped flag is encoded as the integer 1 or 0.
            if (zip)
            {
                l_int = 1;
            }
            else l_int = 0;

            Array.Copy(BitConverter.GetBytes(l_int), 0, l_request, l_currentpop, 4);
            l_currentpop += 4;

            // Error Code
            l_typedata = 1;
            l_tagdata = 12;
            l_szdata = 4;

            Array.Copy(BitConverter.GetBytes(l_typedata), 0, l_request, l_currentpop, 4);
            l_currentpop += 4;

            Array.Copy(BitConverter.GetBytes(l_tagdata), 0, l_request, l_currentpop, 4);
            l_currentpop += 4;

            Array.Copy(BitConverter.GetBytes(l_szdata), 0, l_request, l_currentpop, 4);
            l_currentpop += 4;

            // errorID defaults to 0, but eight-argument calls bind to the other overload, so this
            // field only appears when a caller passes nine arguments.
            Array.Copy(BitConverter.GetBytes(errorID), 0, l_request, l_currentpop, 4);
            l_currentpop += 4;


            // Device informations
            {
                l_typedata = 0;
                l_tagdata = 20;
                // Hardware and LoginUser fields are written only when the string is non-empty, so
                // the request length varies with them.
                l_szdata = Users.Hardware.Length;

                if (l_szdata > 0)
                {
                    Array.Copy(BitConverter.GetBytes(l_typedata), 0, l_request, l_currentpop, 4);
                    l_currentpop += 4;

                    Array.Copy(BitConverter.GetBytes(l_tagdata), 0, l_request, l_currentpop, 4);
                    l_currentpop += 4;

                    // Length again counts characters; the value bytes that follow are twice that
                    // number.
                    Array.Copy(BitConverter.GetBytes(Users.Hardware.Length), 0, l_request, l_currentpop, 4);
                    l_currentpop += 4;

                    l_unicodeproc = Encoding.Unicode.GetBytes(Users.Hardware);
                    Array.Copy(l_unicodeproc, 0, l_request, l_currentpop, l_unicodeproc.Length);
                    l_currentpop += l_unicodeproc.Length;

                    // PADDING To ensure that the fields are all aligned on 4 bytes
                    l_currentpop += l_currentpop % 4 != 0 ? 4 - l_currentpop % 4 : 0;

                }

                l_typedata = 0;
                l_tagdata = 21;
                l_szdata = Users.LoginUser.Length;

                if (l_szdata > 0)
                {
                    Array.Copy(BitConverter.GetBytes(l_typedata), 0, l_request, l_currentpop, 4);
                    l_currentpop += 4;

                    Array.Copy(BitConverter.GetBytes(l_tagdata), 0, l_request, l_currentpop, 4);
                    l_currentpop += 4;

                    Array.Copy(BitConverter.GetBytes(Users.LoginUser.Length), 0, l_request, l_currentpop, 4);
                    l_currentpop += 4;

                    l_unicodeproc = Encoding.Unicode.GetBytes(Users.LoginUser);
                    Array.Copy(l_unicodeproc, 0, l_request, l_currentpop, l_unicodeproc.Length);
                    l_currentpop += l_unicodeproc.Length;

                    // PADDING To ensure that the fields are all aligned on 4 bytes
                    l_currentpop += l_currentpop % 4 != 0 ? 4 - l_currentpop % 4 : 0;

                }
            }


            // Trims the scratch buffer to the bytes actually written, including any trailing
            // padding.
            byte[] result = new byte[l_currentpop];

            Array.Copy(l_request, 0, result, 0, l_currentpop);

            return result;
        }

        // Same request without the error code field, returns null on failure
        public static byte[] BuildRequestForm(string proc, bool zip, string filename, string pathname, int baseindex, int fileindex, int chunkindex, int sizefile)
        {
            // Same layout as the nine-argument overload minus the error-code field, so its output
            // is 16 bytes shorter for the same inputs. Any exception during building, such as a
            // null string argument or a request larger than 4096 bytes, is caught and returned as
            // null. LoadFileConf relies on that null to skip sending.
            int l_int, l_typedata, l_tagdata, l_szdata;
            byte[] l_request = new byte[4096];

            try
            {
                // size of the tag ... 4 bytes for the size of the tag
                Array.Copy(BitConverter.GetBytes(proc.Length), 0, l_request, 0, 4); //TAG

                int l_currentpop = 4;
                // write proc
                byte[] l_unicodeproc = Encoding.Unicode.GetBytes(proc);
                Array.Copy(l_unicodeproc, 0, l_request, l_currentpop, l_unicodeproc.Length);
                l_currentpop += l_unicodeproc.Length;

                // As in the other overload, the cursor skips a fixed 80-byte UUID slot whatever
                // the UUID length.
                byte[] l_unicodeuuid = Encoding.Unicode.GetBytes(Users.MY_UUID); //UUID
                Array.Copy(l_unicodeuuid, 0, l_request, l_currentpop, l_unicodeuuid.Length);
                // the uuid field always takes 80 bytes
                l_currentpop += 80;

                {
                    l_int = 0;
                    Array.Copy(BitConverter.GetBytes(l_int), 0, l_request, l_currentpop, 4);
                    l_currentpop += 4;

                    Array.Copy(BitConverter.GetBytes(l_int), 0, l_request, l_currentpop, 4);
                    l_currentpop += 4;

                    Array.Copy(BitConverter.GetBytes(l_int), 0, l_request, l_currentpop, 4);
                    l_currentpop += 4;

                    Array.Copy(BitConverter.GetBytes(l_int), 0, l_request, l_currentpop, 4);
                    l_currentpop += 4;
                }
                // PADDING To ensure that the fields are all aligned on 4 bytes
                l_currentpop += l_currentpop % 4 != 0 ? 4 - l_currentpop % 4 : 0;


                //filename
                l_typedata = 0;
                // The cursor has already been rounded up to a multiple of 4 by the padding above,
                // so this field starts aligned.
                l_tagdata = 0;

                Array.Copy(BitConverter.GetBytes(l_typedata), 0, l_request, l_currentpop, 4);
                l_currentpop += 4;

                Array.Copy(BitConverter.GetBytes(l_tagdata), 0, l_request, l_currentpop, 4);
                l_currentpop += 4;

                Array.Copy(BitConverter.GetBytes(filename.Length), 0, l_request, l_currentpop, 4);
                l_currentpop += 4;

                l_unicodeproc = Encoding.Unicode.GetBytes(filename);
                Array.Copy(l_unicodeproc, 0, l_request, l_currentpop, l_unicodeproc.Length);
                l_currentpop += l_unicodeproc.Length;

                // PADDING To ensure that the fields are all aligned on 4 bytes
                l_currentpop += l_currentpop % 4 != 0 ? 4 - l_currentpop % 4 : 0;


                //pathname
                l_typedata = 0;
                l_tagdata = 1;

                Array.Copy(BitConverter.GetBytes(l_typedata), 0, l_request, l_currentpop, 4);
                l_currentpop += 4;

                Array.Copy(BitConverter.GetBytes(l_tagdata), 0, l_request, l_currentpop, 4);
                l_currentpop += 4;

                Array.Copy(BitConverter.GetBytes(pathname.Length), 0, l_request, l_currentpop, 4);
                l_currentpop += 4;

                l_unicodeproc = Encoding.Unicode.GetBytes(pathname);
                Array.Copy(l_unicodeproc, 0, l_request, l_currentpop, l_unicodeproc.Length);
                l_currentpop += l_unicodeproc.Length;

                // PADDING To ensure that the fields are all aligned on 4 bytes
                l_currentpop += l_currentpop % 4 != 0 ? 4 - l_currentpop % 4 : 0;


                //base index
                l_typedata = 1;
                l_tagdata = 2;
                l_szdata = 4;

                Array.Copy(BitConverter.GetBytes(l_typedata), 0, l_request, l_currentpop, 4);
                l_currentpop += 4;

                Array.Copy(BitConverter.GetBytes(l_tagdata), 0, l_request, l_currentpop, 4);
                l_currentpop += 4;

                Array.Copy(BitConverter.GetBytes(l_szdata), 0, l_request, l_currentpop, 4);
                l_currentpop += 4;

                Array.Copy(BitConverter.GetBytes(baseindex), 0, l_request, l_currentpop, 4);
                l_currentpop += 4;

                //file index
                l_tagdata = 4;
                l_szdata = 4;

                Array.Copy(BitConverter.GetBytes(l_typedata), 0, l_request, l_currentpop, 4);
                l_currentpop += 4;

                Array.Copy(BitConverter.GetBytes(l_tagdata), 0, l_request, l_currentpop, 4);
                l_currentpop += 4;

                Array.Copy(BitConverter.GetBytes(l_szdata), 0, l_request, l_currentpop, 4);
                l_currentpop += 4;

                Array.Copy(BitConverter.GetBytes(fileindex), 0, l_request, l_currentpop, 4);
                l_currentpop += 4;

                //chunk index
                l_tagdata = 3;
                l_szdata = 4;

                Array.Copy(BitConverter.GetBytes(l_typedata), 0, l_request, l_currentpop, 4);
                l_currentpop += 4;

                Array.Copy(BitConverter.GetBytes(l_tagdata), 0, l_request, l_currentpop, 4);
                l_currentpop += 4;

                Array.Copy(BitConverter.GetBytes(l_szdata), 0, l_request, l_currentpop, 4);
                l_currentpop += 4;

                Array.Copy(BitConverter.GetBytes(chunkindex), 0, l_request, l_currentpop, 4);
                l_currentpop += 4;

                // file size
                l_typedata = 1;
                l_tagdata = 10;
                l_szdata = 4;

                Array.Copy(BitConverter.GetBytes(l_typedata), 0, l_request, l_currentpop, 4);
                l_currentpop += 4;

                Array.Copy(BitConverter.GetBytes(l_tagdata), 0, l_request, l_currentpop, 4);
                l_currentpop += 4;

                Array.Copy(BitConverter.GetBytes(l_szdata), 0, l_request, l_currentpop, 4);
                l_currentpop += 4;

                Array.Copy(BitConverter.GetBytes(sizefile), 0, l_request, l_currentpop, 4);
                l_currentpop += 4;

                // zippped
                l_typedata = 1;
                l_tagdata = 11;
                l_szdata = 4;

                Array.Copy(BitConverter.GetBytes(l_typedata), 0, l_request, l_currentpop, 4);
                l_currentpop += 4;

                Array.Copy(BitConverter.GetBytes(l_tagdata), 0, l_request, l_currentpop, 4);
                l_currentpop += 4;

                Array.Copy(BitConverter.GetBytes(l_szdata), 0, l_request, l_currentpop, 4);
                l_currentpop += 4;

                // Unlike the other overload, the zipped flag is followed directly by the device
                // fields; no error-code field is written.
                if (zip)
                {
                    l_int = 1;
                }
                else l_int = 0;

                Array.Copy(BitConverter.GetBytes(l_int), 0, l_request, l_currentpop, 4);
                l_currentpop += 4;


                // Device informations
                {
                    l_typedata = 0;
                    l_tagdata = 20;
                    // The optional device fields follow the same non-empty rule as in the
                    // nine-argument overload.
                    l_szdata = Users.Hardware.Length;

                    if (l_szdata > 0)
                    {
                        Array.Copy(BitConverter.GetBytes(l_typedata), 0, l_request, l_currentpop, 4);
                        l_currentpop += 4;

                        Array.Copy(BitConverter.GetBytes(l_tagdata), 0, l_request, l_currentpop, 4);
                        l_currentpop += 4;

                        Array.Copy(BitConverter.GetBytes(Users.Hardware.Length), 0, l_request, l_currentpop, 4);
                        l_currentpop += 4;

                        l_unicodeproc = Encoding.Unicode.GetBytes(Users.Hardware);
                        Array.Copy(l_unicodeproc, 0, l_request, l_currentpop, l_unicodeproc.Length);
                        l_currentpop += l_unicodeproc.Length;

                        // PADDING To ensure that the fields are all aligned on 4 bytes
                        l_currentpop += l_currentpop % 4 != 0 ? 4 - l_currentpop % 4 : 0;

                    }

                    l_typedata = 0;
                    l_tagdata = 21;
                    l_szdata = Users.LoginUser.Length;

                    if (l_szdata > 0)
                    {
                        Array.Copy(BitConverter.GetBytes(l_typedata), 0, l_request, l_currentpop, 4);
                        l_currentpop += 4;

                        Array.Copy(BitConverter.GetBytes(l_tagdata), 0, l_request, l_currentpop, 4);
                        l_currentpop += 4;

                        Array.Copy(BitConverter.GetBytes(Users.LoginUser.Length), 0, l_request, l_currentpop, 4);
                        l_currentpop += 4;

                        l_unicodeproc = Encoding.Unicode.GetBytes(Users.LoginUser);
                        Array.Copy(l_unicodeproc, 0, l_request, l_currentpop, l_unicodeproc.Length);
                        l_currentpop += l_unicodeproc.Length;

                        // PADDING To ensure that the fields are all aligned on 4 bytes
                        l_currentpop += l_currentpop % 4 != 0 ? 4 - l_currentpop % 4 : 0;

                    }
                }


                // Only the l_currentpop bytes actually written are returned.
                byte[] result = new byte[l_currentpop];

                Array.Copy(l_request, 0, result, 0, l_currentpop);

                return result;
            }
            catch (Exception)
            {
                // Callers get null and never a partial request.
                return null;
            }
        }


        /// <summary>
        /// Generic synchronous send: wraps an already built request as a single Trame object of the
        /// given type, frames it with build_header, Base64-encodes it and PUTs it. It returns the
        /// reply from SendRequest, or null on any failure there. l_currentRequest must not be null,
        /// since its Length is read first.
        /// </summary>
        public static byte[] RetrieveData(byte typetrame, byte[] l_currentRequest)
        {
            WTrace.LOG("RequestManager::RetrieveData", "");

            Trame l_tSendTrame = new Trame();
            byte[] l_LocalBuffer = new byte[4096];
            int i_nCurrentSize = 0;

            l_tSendTrame.add_object_to_trame(typetrame, 0, l_currentRequest, l_currentRequest.Length);

            // exports the trame
            i_nCurrentSize = l_tSendTrame.export_trame(l_LocalBuffer);
            // building the header to the request
            l_LocalBuffer = build_header(l_LocalBuffer, i_nCurrentSize);

            // Sends the current requests
            return SendRequest(base64_encode(l_LocalBuffer));
        }


        /// <summary>
        /// Stores a server reply for the named task under MCMDirectory.TMPDir and reports the
        /// outcome through MCM_DownloadTask.UpdateStatus and MCMManagement flags. It returns 1 for
        /// an empty reply or an error reply, 0 for a header that GetMcmFileTypeAndOffset rejects or
        /// a failed write, and 2 for success. UploadDataCallback maps each value to a log message.
        /// </summary>
        public static int updateTask(string taskdescription, byte[] data)
        {

            bool Error = false;
            string FullPath = Path.Combine(MCMDirectory.TMPDir, taskdescription);

            // A null or empty reply, for example when base64_decode rejected the input, sets
            // FileNotAvailable and returns 1 without touching the file or the task status.
            if ((data == null) || (data.Length == 0))
            {
                MCMManagement.FileNotAvailable = true;
                return 1;
            }

            // Deleting first means no earlier copy remains at FullPath when the header check below
            // fails.
            if (File.Exists(FullPath))
            {
                System.IO.File.Delete(FullPath);
            }

            // Receives the payload size parsed from the header; that value becomes the third
            // UpdateStatus argument on success.
            int nerrorcode = 0;
            if (GetMcmFileTypeAndOffset(data, ref nerrorcode, ref Error) == -1)
            {
                // The reply is not written in this case, and the task status is updated before the
                // flag is set.
                MCM_DownloadTask.UpdateStatus(taskdescription, 302, 0);
                MCMManagement.FileNotAvailable = true;
                return 0;
            }

            try
            {
                // The whole reply is written, header included, not just the payload.
                File.WriteAllBytes(FullPath, data);
            }
            catch (Exception ex)
            {
                // Any write failure is reported as NoSpaceAvailable, whatever the exception.
                MCM_DownloadTask.UpdateStatus(taskdescription, 500, 0);
                WTrace.ERROR("updateTask", "Error code " + ex.Message);
                MCMManagement.NoSpaceAvailable = true;
                return 0;
            }

            // an error filename carries the error code, 005 : File not found, then exit here
            if (Error)
            {
                // The first payload byte is read as a single decimal digit, so a payload starting
                // with '5' gives 5; GetMcmData parses the header again to find it.
                int errorcode = GetMcmData(data, ref Error)[0] - '0';
                if (errorcode == 5)
                {
                    MCMManagement.FileNotAvailable = true;
                }
                else if (errorcode == 2)
                {
                    MCMManagement.UserDeleted = true;
                } else
                {
                    // generic error
                    WTrace.ERROR("updateTask", "Error code " + errorcode.ToString() + " " + taskdescription);
                }
                // The error reply is kept twice: at FullPath, written above, and at FullPath with
                // "_err" appended.
                File.WriteAllBytes(FullPath + "_err", data);
                MCM_DownloadTask.UpdateStatus(taskdescription, 200, 1);
                return 1;
            }

            MCM_DownloadTask.UpdateStatus(taskdescription, 200, nerrorcode);
            // 2 tells UploadDataCallback the reply was stored normally.
            return 2;
        }

        /// <summary>
        /// Variant of GetMcmData that does not check the type byte: it skips that byte and the next
        /// one and returns the size payload bytes after the filename. A null or empty buffer gives
        /// null without touching Error, unlike GetMcmData. A malformed header, a filename over 256
        /// bytes or a payload shorter than size also gives null, logged as "Bad format". Error is
        /// only ever set to true here.
        /// </summary>
        public static byte[] GetMcmDataNew(byte[] i_dataBuffer, ref bool Error)
        {

            if ((i_dataBuffer == null) || (i_dataBuffer.Length == 0))
            {
                return null;
            }

            try
            {
                int i = 0;
                // ASCII ?
                while (i_dataBuffer[i] != ';')
                {
                    ++i;
                }
                ++i;
                int size = 0;
                // get the offset ...
                while (i_dataBuffer[i] != ';')
                {
                    // Same decimal accumulation as the other parsers: "12" yields 12.
                    size = size * 10 + (i_dataBuffer[i] - '0');
                    ++i;
                }
                ++i;
                // skip the type and #\n
                ++i;
                ++i;
                // FileName
                byte[] filename = new byte[256];
                int j = 0;
                while (i_dataBuffer[i] != ';')
                {
                    filename[j] = i_dataBuffer[i];
                    ++i;
                    ++j;
                }
                // Si present error in the string
                string name = System.Text.ASCIIEncoding.ASCII.GetString(filename);

                // The 256-byte buffer is decoded in full; trailing zero bytes become NUL
                // characters and do not change the Contains result.
                if (name.Contains(MCMManagement.ErrorFileName))
                {
                    Error = true;
                }

                ++i;
                byte[] result = new byte[size];
                // Copies exactly size bytes starting just after the filename's ';'.
                System.Array.Copy(i_dataBuffer, i, result, 0, size);
                return result;
            }
            catch (Exception e)
            {
                WTrace.ERROR("MCMManager::GetMcmData", "Bad format" + e.Message);
                return null;
            }
        }

        // Sends the current request to the WR server

        public static byte[] SendRequest(byte[] i_request)
        {
            // Blocking PUT of the already framed request to MCMManagement.MCMUrl with User-Agent
            // and UDIDClient headers. It returns the reply, Base64-decoded when
            // MCMManagement.Base64DecodeSupport is set. It returns null for an empty request, a
            // status other than 200, or any exception. A WebException also blocks the calling
            // thread for 30 seconds before null is returned.
            if ((i_request == null) || (i_request.Length == 0))
            {
                WTrace.ERROR("RequestManager::SendRequest", "Null Request");
                return null;
            }
            using (MCMWebClient clientsend = new MCMWebClient())
            {
                try
                {
                    clientsend.Headers.Add("User-Agent", Users.TerminalType);
                    clientsend.Headers.Add("UDIDClient", Users.MY_UUID);

                    // UploadData waits for the whole response; the status is read from the client
                    // afterwards.
                    byte[] bytesReceived = clientsend.UploadData(MCMManagement.MCMUrl, "PUT", i_request);

                    string descr;
                    int statuscode = (int)clientsend.StatusCode(out descr);
                    if (statuscode != 200)
                    {
                        // exit in case of an error.
                        WTrace.WARNING("RequestManager::SendRequest", "Error - StatusCode : " + statuscode );
                        return null;
                    }
                    // base64_decode returns null for a reply whose length is not a multiple of 4,
                    // so a reply that does not match this setting can surface as null here.
                    if (MCMManagement.Base64DecodeSupport)
                    {
                        return base64_decode(bytesReceived);
                    }
                    else
                    {
                        return bytesReceived;
                    }

                }
                catch (System.Net.WebException exception)
                {
                    try
                    {
                        // exception.Response is null when no HTTP response was received, such as
                        // on a connection failure, which is why 0 is logged as the status then.
                        var response = (HttpWebResponse)exception.Response;
                        WTrace.ERROR("RequestManager::SendRequest", "HTTP Error \n"
                                + "  StatusCode  : " + ((response != null) ? (int)response.StatusCode : 0) + "\n"
                               + "  HTTP Error  : " + exception.Message + "\n"
                               + "  HTTP Status : " + exception.Status + "\n");

                        // The 30-second pause runs on the caller's thread before null is returned.
                        Thread.Sleep(30000);
                    }
                    catch (Exception e)
                    {
                        WTrace.ERROR("RequestManager::SendRequest", "Exception on HTTP Error \n"
                               + "  HTTP Error : " + exception.Message + "\n"
                               + "  Exception : " + e.Message + "\n"
                               );
                    }

                }
                catch (Exception e)
                {
                    WTrace.ERROR("RequestManager::SendRequest", "General Exception\n" + e.Message);
                }

            }
            return null;
        }

        /// <summary>
        /// Completion handler for UploadDataAsync, attached by SendAsynRequest. It sets endtask
        /// first on every path, so WebclientMonitor leaves its loop whether or not the upload
        /// succeeded. On success the reply is decoded as in SendRequest and passed to updateTask
        /// under the task name carried in e.UserState. A failed upload or any exception sets
        /// MCMManagement.NoConnectionAvailable.
        /// </summary>
        static void UploadDataCallback(Object sender, UploadDataCompletedEventArgs e)
        {

            try
            {
                // Names the thread only if it has no name yet, since a Thread's name can be set
                // only once.
                if (Thread.CurrentThread.Name == null)
                    Thread.CurrentThread.Name = "UploadDataCallback";
                endtask = true;

                if ((e != null) && (e.Error == null))
                {
                    // base64_decode may return null here; updateTask treats that as an empty
                    // reply.
                    byte[] data = MCMManagement.Base64DecodeSupport ? base64_decode(e.Result) : e.Result;
                    string taskdescription = (string)e.UserState;
                    switch (updateTask(taskdescription, data))
                    {
                        case 0:
                            WTrace.ERROR("UploadDataCallback", taskdescription + " error trame format" );
                            break;
                        case 1:
                            WTrace.ERROR("UploadDataCallback", taskdescription + " error returned by the server");
                            break;
                        case 2:
                            WTrace.LOG("UploadDataCallback", taskdescription + " status 200");
                            break;
                    }
                }
                else
                {
                    WTrace.ERROR("UploadDataCallback", "status " + e.Error.Message);
                    // Setting this flag also ends the WebclientMonitor loop, which checks it on
                    // every poll.
                    MCMManagement.NoConnectionAvailable = true;
                }
            }
            catch (Exception ex)
            {
                WTrace.ERROR("UploadDataCallback", ex.Message );
                MCMManagement.NoConnectionAvailable = true;
            }
        }

        /// <summary>
        /// Reference to the current monitor thread; SendAsynRequest overwrites it for each request,
        /// and WebclientMonitor sets it to null when it exits.
        /// </summary>
        public static Thread threadWebClientSupervision = null;

        // stop a web client in case of time out
        public void WebclientMonitor(Object sendClient)
        {

            // Runs on its own thread with the MCMWebClient passed by SendAsynRequest. It polls
            // every 20 ms until endtask or MCMManagement.NoConnectionAvailable is set. After
            // 120000 / 20 = 6000 polls, about two minutes, it cancels the upload and returns. Only
            // the normal exit disposes the client; the timeout and interrupt paths call
            // CancelAsync without Dispose.
            int timeout = 120000; // 2 Minutes no communication => exiting
            // check each 20 ms
            int sleepcycle = 20;
            int i = timeout / sleepcycle;

            // Each monitor runs on a new thread, so its name is still unset when this line runs.
            Thread.CurrentThread.Name = "WebclientMonitor";


            try
            {
                // exit when the current task has ended
                while ((!MCMManagement.NoConnectionAvailable) && (!RequestManager.endtask))
                {
                    Thread.Sleep(sleepcycle);
                    // i counts down the remaining polls; reaching zero means no completion arrived
                    // within the timeout.
                    if (i == 0)
                    {
                        // Timeout : timeout on server or non available server
                        ((MCMWebClient)sendClient).CancelAsync();
                        WTrace.LOG("WebclientMonitor", "exit on timeout " + (timeout / 1000).ToString());
                        threadWebClientSupervision = null;
                        return;
                    }
                    i--;
                }
            }
            catch (System.Threading.ThreadInterruptedException )
            {
                ((MCMWebClient)sendClient).CancelAsync();
                // ThreadInterruptedException arises when another thread calls Interrupt on this
                // thread while it sleeps; the upload is cancelled in that case as well.
                WTrace.LOG("WebclientMonitor", "stop thread");
                threadWebClientSupervision = null;
                return;
            }
            catch (Exception ex)
            {
                // Other exceptions fall through to the normal-exit steps below, which also dispose
                // the client.
                WTrace.ERROR("UploadDataCallback", ex.Message);
            }
            WTrace.LOG("WebclientMonitor", "normal exit");
            threadWebClientSupervision = null;
            ((MCMWebClient)sendClient).Dispose();
        }

        /// <summary>
        /// Starts a non-blocking PUT of the framed request and returns at once; the reply reaches
        /// UploadDataCallback with taskdescription as its user state. The callback is attached and
        /// endtask cleared before the monitor thread starts, so a leftover true from an earlier
        /// task cannot end the new monitor immediately. Setup exceptions, such as an invalid
        /// MCMManagement.MCMUrl, are logged, and a WebException also blocks for 30 seconds.
        /// </summary>
        public void SendAsynRequest(byte[] i_request, string taskdescription)
        {
            if ((i_request == null) || (i_request.Length == 0))
            {
                WTrace.ERROR("RequestManager::SendRequest", "Null Request");
                return;
            }
            try
            {

                using (MCMWebClient clientsend = new MCMWebClient())
                {
                    clientsend.Headers.Add("User-Agent", Users.TerminalType);
                    clientsend.Headers.Add("UDIDClient", Users.MY_UUID);
                    // Convert the server url string to Uri type
                    Uri serverUri = default(Uri);
                    // new Uri throws UriFormatException for a malformed URL, which the general
                    // catch below logs.
                    serverUri = new Uri(MCMManagement.MCMUrl);
                    clientsend.UploadDataCompleted += UploadDataCallback;
                    RequestManager.endtask = false;
                    threadWebClientSupervision = new System.Threading.Thread(new ParameterizedThreadStart(WebclientMonitor));
                    threadWebClientSupervision.Start(clientsend);
                    // The monitor thread is already running when the upload starts, and it
                    // receives this same client object to cancel or dispose.
                    clientsend.UploadDataAsync(serverUri, "PUT", i_request, taskdescription);
                }

            }
            catch (System.Net.WebException exception)
            {
                try
                {
                    var response = (HttpWebResponse)exception.Response;
                    WTrace.ERROR("RequestManager::SendRequest", "HTTP Error \n"
                            + "  StatusCode  : " + ((response != null) ? (int)response.StatusCode : 0) + "\n"
                           + "  HTTP Error  : " + exception.Message + "\n"
                           + "  HTTP Status : " + exception.Status + "\n");

                    Thread.Sleep(30000);
                }
                catch (Exception e)
                {
                    WTrace.ERROR("RequestManager::SendRequest", "Exception on HTTP Error \n"
                           + "  HTTP Error : " + exception.Message + "\n"
                           + "  Exception : " + e.Message + "\n"
                           );
                }

            }
            catch (Exception e)
            {
                WTrace.ERROR("RequestManager::SendRequest", "General Exception\n" + e.Message);
            }
        }


        //Encodes a string to base 64
        public static byte[] base64_encode(byte[] data)
        {
            // Standard Base64 with '=' padding; null or empty input gives null. Each group of
            // three bytes becomes four alphabet characters, and missing bytes in the last group
            // count as zero. mod_table then overwrites the surplus characters with '='. Worked
            // example: 4 input bytes give 4 * ((4 + 2) / 3) = 8 output bytes, and since 4 % 3 = 1
            // the last 2 become '='.
            if ((data == null) || (data.Length == 0))
            {
                return null;
            }
            int output_length = 4 * ((data.Length + 2) / 3);
            byte[] encoded_data = new byte[output_length];
            if (encoded_data == null)
                return null;

            for (int i = 0, j = 0; i < data.Length; )
            {

                int octet_a = i < data.Length ? data[i++] : 0;
                int octet_b = i < data.Length ? data[i++] : 0;
                int octet_c = i < data.Length ? data[i++] : 0;

                // Packs up to three bytes into a 24-bit value; the four characters take 6 bits
                // each from the top down, using shifts of 18, 12, 6 and 0.
                int triple = ((int)octet_a << 0x10) + ((int)octet_b << 0x08) + octet_c;

                encoded_data[j++] = (byte)encoding_table[(triple >> 3 * 6) & 0x3F];
                encoded_data[j++] = (byte)encoding_table[(triple >> 2 * 6) & 0x3F];
                encoded_data[j++] = (byte)encoding_table[(triple >> 1 * 6) & 0x3F];
                encoded_data[j++] = (byte)encoding_table[(triple >> 0 * 6) & 0x3F];
            }

            for (int i = 0; i < mod_table[data.Length % 3]; i++)
                encoded_data[output_length - 1 - i] = (byte)'=';

            return encoded_data;
        }


        // Decodes a string to base 64
        public static byte[] base64_decode(byte[] data)
        {
            
            // Inverse of base64_encode; data must not be null, and input whose length is not a
            // multiple of 4 gives null. Each four characters become up to three bytes, and one or
            // two trailing '=' shorten the output: 8 characters ending in "==" give 8 / 4 * 3 - 2
            // = 4 bytes. Characters outside the alphabet are not rejected; the zero-initialised
            // table maps them to 0.
            WGC.Collect();
            int output_length;
            int input_length = data.Length; 

            // The table is built on first use and reused on later calls.
            if (decoding_table == null){
                build_decoding_table();
            }
            if (input_length % 4 != 0)
            {
                return null;
            }
            output_length = input_length / 4 * 3;

            if (data[input_length - 1] == '=')
                (output_length)--;
            if (data[input_length - 2] == '=')
                (output_length)--;

            byte[] decoded_data = new byte[output_length];

            if (decoded_data == null)
                return null;

            for (int i = 0, j = 0; i < input_length; )
            {

                // For '=', the expression 0 & i++ both advances i and yields 0, so padding
                // contributes zero bits.
                int sextet_a = data[i] == '=' ? 0 & i++ : decoding_table[data[i++]];
                int sextet_b = data[i] == '=' ? 0 & i++ : decoding_table[data[i++]];
                int sextet_c = data[i] == '=' ? 0 & i++ : decoding_table[data[i++]];
                int sextet_d = data[i] == '=' ? 0 & i++ : decoding_table[data[i++]];

                int triple = (sextet_a << 3 * 6)
                + (sextet_b << 2 * 6)
                + (sextet_c << 1 * 6)
                + (sextet_d << 0 * 6);

                // The j < output_length checks stop the zero bits from padding being written as
                // extra bytes in the last group.
                if (j < output_length)
                    decoded_data[j++] = (byte)((triple >> 2 * 8) & 0xFF);
                if (j < output_length)
                    decoded_data[j++] = (byte)((triple >> 1 * 8) & 0xFF);
                if (j < output_length)
                    decoded_data[j++] = (byte)((triple >> 0 * 8) & 0xFF);

            }
            WGC.Collect();
            return decoded_data;
        }

        // Builds a decode table
        static void build_decoding_table()
        {

            // 256 entries so that any byte value can index the table; only the 64 alphabet
            // characters are set, and 'A' maps to 0 like every unset entry.
            decoding_table = new byte[256];

            for (int i = 0; i < 64; i++)
                decoding_table[(int)encoding_table[i]] = (byte)i;
        }

        /// <summary>
        /// Prefixes len bytes of param with an ASCII length: one digit equal to the digit count
        /// minus 2, then len zero-padded to that many digits. For example, len 250 gives "1250",
        /// len 999 fails the first test and gives "20999", and len 1500 gives "21500". For len of
        /// 99999999 or more the prefix is empty and only the data is copied. param must hold at
        /// least len bytes.
        /// </summary>
        public static byte[] build_header(byte[] param, int len)
        {
            string slen;
            if (len < 999)
                slen = "1" + len.ToString("d3");
            else if (len < 9999)
                slen = "2" + len.ToString("d4");
            else if (len < 99999)
                slen = "3" + len.ToString("d5");
            else if (len < 999999)
                slen = "4" + len.ToString("d6");
            else if (len < 9999999)
                slen = "5" + len.ToString("d7");
            else if (len < 99999999)
                slen = "6" + len.ToString("d8");
            else
                slen = "";

            // send header
            byte[] header = Encoding.ASCII.GetBytes(slen);
            int l_szheader = slen.Length;

            byte[] l_request = new byte[l_szheader + len];

            Array.Copy(header, 0, l_request, 0, l_szheader);
            Array.Copy(param, 0, l_request, l_szheader, len);
            return l_request;
        }


        public void Dispose()
        {
            // Always takes the disposing branch of Dispose(bool).
            Dispose(true);
        }

        // The bulk of the clean-up code is implemented in Dispose(bool)
        protected virtual void Dispose(bool disposing)
        {
            // A SafeFileHandle wrapping IntPtr.Zero is created on each call and disposed only when
            // disposing is true; it does not refer to an open file.
            SafeHandle _safeHandle = new Microsoft.Win32.SafeHandles.SafeFileHandle(IntPtr.Zero, true);
            if (disposing)
            {
                _safeHandle.Dispose();
                WGC.Collect();
            }
        }

    }


}
