// Stand-in of the MCM catalog server (see Program.cs). It answers the PUT requests that MCMV2's
// RequestManager sends, from a folder:
//   <folder>/conf.xml       the MCM_PARAMS sent on CONFIG; its Base64Support="1" also makes the
//                           server encode every other reply in base64, as the client then expects
//   <folder>/users.txt      optional, one login user a line: any other user gets NOT_AUTHORIZED
//   <folder>/DATA, DOCUMENTS, TR_TN, EO
//                           the files listed in SUPER_CATALOG.db3 and served in chunks
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;
using Mono.Data.Sqlite;

namespace McmServer
{
    public class CatalogServer
    {
        // The error digit of an MCM_ERROR reply, as MCMV2 reads it.
        const int NOT_AUTHORIZED = 1;
        const int FILE_NOT_AVAILABLE = 5;
        const int TAG_FILENAME = 0, TAG_PATHNAME = 1, TAG_CHUNK = 3, TAG_SIZE = 10, TAG_ERROR = 12, TAG_LOGIN = 21;
        static readonly string[] ElemTypes = { "DATA", "DOCUMENTS", "TR_TN", "EO" };

        readonly string m_Folder;
        readonly HttpListener m_Listener = new HttpListener();
        public readonly string Url;
        /// <summary>
        /// One line per request handled: "CONFIG", "SUPER_CATALOG", "FILE DATA/A320/x.db3 0" (path
        /// and chunk index), "ALLDATA_OK 0" or "ERROR 9" (status and code).
        /// </summary>
        public readonly List<string> Log = new List<string>();

        public CatalogServer(int port, string folder)
        {
            m_Folder = Path.GetFullPath(folder);
            Url = "http://127.0.0.1:" + port + "/";
            m_Listener.Prefixes.Add(Url);
        }

        public void Start()
        {
            m_Listener.Start();
            Thread listen = new Thread(Listen);
            listen.IsBackground = true;
            listen.Start();
        }

        public void Stop()
        {
            m_Listener.Close();
        }

        void Listen()
        {
            while (m_Listener.IsListening)
            {
                HttpListenerContext context;
                try { context = m_Listener.GetContext(); }
                catch (Exception) { return; }
                byte[] reply;
                try
                {
                    using (MemoryStream body = new MemoryStream())
                    {
                        context.Request.InputStream.CopyTo(body);
                        reply = Answer(body.ToArray());
                    }
                    context.Response.StatusCode = 200;
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine("McmServer: " + e.Message);
                    reply = new byte[0];
                    context.Response.StatusCode = 400;
                }
                context.Response.ContentLength64 = reply.Length;
                context.Response.OutputStream.Write(reply, 0, reply.Length);
                context.Response.Close();
            }
        }

        byte[] Answer(byte[] body)
        {
            Dictionary<int, string> fields = new Dictionary<int, string>();
            string proc = ReadRequest(Convert.FromBase64String(Encoding.ASCII.GetString(body)), fields);
            string line = proc;
            if (proc == "FILE")
                line += " " + fields[TAG_PATHNAME] + "/" + fields[TAG_FILENAME] + " " + fields[TAG_CHUNK];
            else if (fields.ContainsKey(TAG_ERROR))
                line += " " + fields[TAG_ERROR];
            lock (Log) Log.Add(line);
            Console.WriteLine("McmServer: " + line);

            string conf = Path.Combine(m_Folder, "conf.xml");
            // The configuration goes out as it is: the client learns Base64Support from it.
            if (proc == "CONFIG")
                return Frame("conf.xml", File.ReadAllBytes(conf));

            byte[] reply;
            string user;
            fields.TryGetValue(TAG_LOGIN, out user);
            if ((proc == "SUPER_CATALOG" || proc == "FILE") && !IsKnownUser(user ?? ""))
                reply = Error(NOT_AUTHORIZED);
            else if (proc == "SUPER_CATALOG")
                reply = Frame("SUPER_CATALOG.db3", BuildCatalog());
            else if (proc == "FILE")
                reply = Chunk(fields[TAG_PATHNAME], fields[TAG_FILENAME], int.Parse(fields[TAG_CHUNK]), int.Parse(fields[TAG_SIZE]));
            else
                // ERROR, ALLDATA_OK and REQUEST statuses are acknowledged.
                reply = Frame(proc, new byte[0]);

            XmlDocument doc = new XmlDocument();
            doc.Load(conf);
            XmlNode base64 = doc.SelectSingleNode("//PARAM[@Name='Base64Support']/@Value");
            if (base64 != null && base64.Value.Trim() == "1")
                return Encoding.ASCII.GetBytes(Convert.ToBase64String(reply));
            return reply;
        }

        /// <summary>
        /// Reads one request: the length header ("1250": one digit giving how many digits follow),
        /// the frame header "Q;0;size;", then the form: [int proc length][proc UTF-16][uuid UTF-16,
        /// 80 bytes][4 ints], then fields [kind][tag][length][value] each aligned on 4 bytes (kind 0
        /// is a UTF-16 string of length characters, kind 1 an int). Returns the proc.
        /// </summary>
        static string ReadRequest(byte[] request, Dictionary<int, string> fields)
        {
            int pos = 1 + (request[0] - '0');
            for (int semicolons = 0; semicolons < 3; pos++)
                if (request[pos] == ';') semicolons++;
            int start = pos;
            int procLength = BitConverter.ToInt32(request, pos);
            pos += 4;
            string proc = Encoding.Unicode.GetString(request, pos, procLength * 2);
            pos += procLength * 2 + 80 + 16;
            pos = start + (pos - start + 3) / 4 * 4;
            while (pos + 12 <= request.Length)
            {
                int kind = BitConverter.ToInt32(request, pos);
                int tag = BitConverter.ToInt32(request, pos + 4);
                int length = BitConverter.ToInt32(request, pos + 8);
                pos += 12;
                if (kind == 0)
                {
                    fields[tag] = Encoding.Unicode.GetString(request, pos, length * 2);
                    pos = start + (pos + length * 2 - start + 3) / 4 * 4;
                }
                else
                {
                    fields[tag] = BitConverter.ToInt32(request, pos).ToString();
                    pos += 4;
                }
            }
            return proc;
        }

        bool IsKnownUser(string user)
        {
            string users = Path.Combine(m_Folder, "users.txt");
            if (!File.Exists(users))
                return true;
            foreach (string known in File.ReadAllLines(users))
                if (known.Trim() == user)
                    return true;
            return false;
        }

        /// <summary>
        /// Reply frame as MCMV2's GetMcmData reads it: "C;size;W#name;" followed by size bytes.
        /// </summary>
        static byte[] Frame(string name, byte[] data)
        {
            byte[] header = Encoding.ASCII.GetBytes("C;" + data.Length + ";W#" + name + ";");
            byte[] frame = new byte[header.Length + data.Length];
            Array.Copy(header, frame, header.Length);
            Array.Copy(data, 0, frame, header.Length, data.Length);
            return frame;
        }

        static byte[] Error(int code)
        {
            return Frame("MCM_ERROR", Encoding.ASCII.GetBytes(code.ToString()));
        }

        /// <summary>
        /// Chunk number chunk of the file, chunkSize bytes from offset chunk * chunkSize (the last
        /// one holds the rest).
        /// </summary>
        byte[] Chunk(string pathname, string filename, int chunk, int chunkSize)
        {
            string path = Path.GetFullPath(Path.Combine(m_Folder, pathname, filename));
            if (!File.Exists(path))
                return Error(FILE_NOT_AVAILABLE);
            using (FileStream file = File.OpenRead(path))
            {
                long offset = (long)chunk * chunkSize;
                byte[] data = new byte[Math.Max(0, Math.Min(chunkSize, file.Length - offset))];
                file.Seek(offset, SeekOrigin.Begin);
                file.ReadExactly(data, 0, data.Length);
                return Frame(filename, data);
            }
        }

        /// <summary>
        /// SUPER_CATALOG.db3 of the folder as it is now: one Catalog row per file under DATA,
        /// DOCUMENTS, TR_TN and EO, with its folder relative to the served folder ("DATA/A320") and
        /// its size. Each folder is one publication, numbered from 1.
        /// </summary>
        byte[] BuildCatalog()
        {
            string db = Path.Combine(Path.GetTempPath(), "SUPER_CATALOG_" + Guid.NewGuid().ToString("N") + ".db3");
            SqliteConnection.CreateFile(db);
            using (SqliteConnection cnn = new SqliteConnection("Data Source=" + db))
            {
                cnn.Open();
                using (SqliteCommand cmd = new SqliteCommand("create table 'Catalog'(idPub int, name text, relativepath text, sizebyte int, elemtype text, base text ,revdate text)", cnn))
                    cmd.ExecuteNonQuery();
                List<string> publications = new List<string>();
                foreach (string elemtype in ElemTypes)
                {
                    string dir = Path.Combine(m_Folder, elemtype);
                    if (!Directory.Exists(dir))
                        continue;
                    string[] files = Directory.GetFiles(dir, "*", SearchOption.AllDirectories);
                    Array.Sort(files, StringComparer.Ordinal);
                    foreach (string file in files)
                    {
                        string relativepath = Path.GetRelativePath(m_Folder, Path.GetDirectoryName(file)).Replace('\\', '/');
                        if (!publications.Contains(relativepath))
                            publications.Add(relativepath);
                        using (SqliteCommand cmd = new SqliteCommand("insert into Catalog(idPub, name, relativepath, sizebyte, elemtype, base, revdate) values(@idPub, @name, @relativepath, @sizebyte, @elemtype, '', '')", cnn))
                        {
                            cmd.Parameters.AddWithValue("@idPub", publications.IndexOf(relativepath) + 1);
                            cmd.Parameters.AddWithValue("@name", Path.GetFileName(file));
                            cmd.Parameters.AddWithValue("@relativepath", relativepath);
                            cmd.Parameters.AddWithValue("@sizebyte", new FileInfo(file).Length);
                            cmd.Parameters.AddWithValue("@elemtype", elemtype);
                            cmd.ExecuteNonQuery();
                        }
                    }
                }
            }
            byte[] catalog = File.ReadAllBytes(db);
            File.Delete(db);
            return catalog;
        }
    }
}
