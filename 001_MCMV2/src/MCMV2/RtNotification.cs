/*
 * Builds a batch of notifications as an XML document and writes it to a file named after the
 * source in a shared folder. It also tracks which process ids have registered with that source.
 * checkSubscriber scans the folder for '.notif' files named source_pid and rebuilds the pids list
 * from them, or puts the single value "99999" in the list when multi-process mode is off. A batch
 * runs createNotificationFile, then any number of addLabelTextParameters or addPictureParameters
 * calls, then closeAndPushNotifications, all sharing the xmlDoc and rootNode fields. Calling an
 * add method before createNotificationFile fails inside its try block and returns false.
 */
namespace MCMV2
{
    class RtNotification
    {
        /// <summary>
        /// Type codes written into each Notification's Type attribute; they separate label-text
        /// entries from picture entries.
        /// </summary>
        private static int TEXTPAD_LABELTXT = 5000;
        private static int TEXTPAD_PICTURE = 4000;
        private bool error = false;    // This indicates an error condition
        System.Xml.XmlDocument xmlDoc;
        System.Xml.XmlNode rootNode;
        static string NOTIFEXT = ".notif";
        static string NOTIFDATAEXT = ".xml";
        /// <summary>
        /// When false, checkSubscriber skips the folder scan altogether.
        /// </summary>
        bool multiProcess = true;
        /// <summary>
        /// Public lock object, held only while pids is rebuilt in multi-process mode.
        /// </summary>
        public object sc = new object();
        string Source = "";
        string Pathname = "";
        /// <summary>
        /// Each checkSubscriber call replaces this with a new list rather than clearing it, so a
        /// reference taken earlier keeps the old contents.
        /// </summary>
        public System.Collections.Generic.List<string> pids = new System.Collections.Generic.List<string>();

        public RtNotification(string src, string path, bool multiproc)
        {
            Source = src;
            Pathname = path;
            multiProcess = multiproc;
            // An empty source sets error and stops; otherwise error reflects whether the folder
            // exists. The other methods here never read this flag.
            if (Source.Length == 0) { error = true; return; }
            error = !System.IO.Directory.Exists(path);
        }

        //called in the main loop
        public void checkSubscriber()
        {
            /*
             * prepare to call the xml builder
             */
            char[] delimiterChars = { '_', '.' };

            if (multiProcess)
            {
                //this is the ghost of the multi process feature for the kernel
                lock (sc)
                {
                    string[] fileEntries = null;
                    try
                    {
                        // If listing the folder fails, the error is logged and pids ends up empty.
                        fileEntries = System.IO.Directory.GetFiles(Pathname, "*" + NOTIFEXT);
                    }
                    catch (System.Exception e)
                    {
                        TALLEDOR.WRTL.WTrace.ERROR("RtNotification::ThreadLoop::GetFiles", e.Message);
                    }

                    pids = null;
                    pids = new System.Collections.Generic.List<string>();
                    if (fileEntries != null)
                    {                        
                        foreach (string fileName in fileEntries)
                        {
                            // Use the Path to get name and ext
                            System.IO.FileInfo fifile = new System.IO.FileInfo(fileName);
                            // Splitting on '_' and '.' makes the first part the source and the
                            // second part the pid. For example, 'Kernel_1234.notif' gives source
                            // 'Kernel' and pid '1234'. A file named 'Kernel.notif' gives the pid
                            // 'notif', and a Source that contains '_' or '.' never matches any
                            // file.
                            string[] words = fifile.Name.Split(delimiterChars);
                            if (words[0] == Source)
                            {
                                string pid = words[1];
                                pids.Add(pid);
                            }
                        }
                    }
                }
            }
            else
            { 
                // Outside multi-process mode the list holds the single entry "99999" and no files
                // are read.
                pids = new System.Collections.Generic.List<string>();
                pids.Add("99999");
            }
        }

        /**
         * create a file to push a group of notifications
         * */
        public bool createNotificationFile()
        {
            // Each call drops any unsaved batch by starting a new document. Its root Notifications
            // element carries the source as its Creator attribute.
            try
            {
                /*
                 * Create new XML document
                 * */

                xmlDoc = new System.Xml.XmlDocument();
                // Create root node
                rootNode = xmlDoc.CreateElement("Notifications");
                /*
                 * add an attribute to the root with the Source name
                 * */
                System.Xml.XmlAttribute attribSource = xmlDoc.CreateAttribute("Creator");
                attribSource.Value = Source;
                rootNode.Attributes.Append(attribSource);
                xmlDoc.AppendChild(rootNode);
            }
            catch (System.Exception e)
            {
                TALLEDOR.WRTL.WTrace.ERROR("RtNotification::createNotificationFile", e.Message);
                return false;
            }
            return true;
        }
        /**
         * add a parameter in the current file
         * */
        public bool addLabelTextParameters(int textpadindex, string text, bool visible, int widthpurcentage, int heightpurcentage, string forecolor, string backcolor, bool action, int senderid, string function)
        {
            try
            {
                System.Xml.XmlNode eventNode = xmlDoc.CreateElement("Notification");
                // Colons, commas and asterisks are rewritten as \P, \C and \S. For example,
                // 'a:b,c' becomes 'a\Pb\Cc'.
                eventNode.InnerText = text.Replace(":", "\\P").Replace(",", "\\C").Replace("*", "\\S");
                System.Xml.XmlAttribute attribIndex = xmlDoc.CreateAttribute("Id");
                attribIndex.Value = textpadindex.ToString();
                eventNode.Attributes.Append(attribIndex);
                System.Xml.XmlAttribute attribType = xmlDoc.CreateAttribute("Type");
                attribType.Value = TEXTPAD_LABELTXT.ToString();
                eventNode.Attributes.Append(attribType);
                System.Xml.XmlAttribute attribVisible = xmlDoc.CreateAttribute("Visible");
                if (visible) { attribVisible.Value = "1"; }
                else { attribVisible.Value = "0"; }
                eventNode.Attributes.Append(attribVisible);
                // attribHeight holds the Width attribute and attribWidth holds the Height
                // attribute. The values follow the attribute names: the width percentage goes into
                // Width and the height percentage into Height.
                System.Xml.XmlAttribute attribHeight = xmlDoc.CreateAttribute("Width");
                attribHeight.Value = widthpurcentage.ToString();
                eventNode.Attributes.Append(attribHeight);
                System.Xml.XmlAttribute attribWidth = xmlDoc.CreateAttribute("Height");
                attribWidth.Value = heightpurcentage.ToString();
                eventNode.Attributes.Append(attribWidth);
                System.Xml.XmlAttribute attribForecolor = xmlDoc.CreateAttribute("ForeColor");
                attribForecolor.Value = forecolor;
                eventNode.Attributes.Append(attribForecolor);
                System.Xml.XmlAttribute attribBackcolor = xmlDoc.CreateAttribute("BackColor");
                attribBackcolor.Value = backcolor;
                eventNode.Attributes.Append(attribBackcolor);
                System.Xml.XmlAttribute attribAction = xmlDoc.CreateAttribute("Action");
                if (action) { attribAction.Value = "1"; }
                else { attribAction.Value = "0"; }
                eventNode.Attributes.Append(attribAction);
                System.Xml.XmlAttribute attribSenderId = xmlDoc.CreateAttribute("SenderId");
                attribSenderId.Value = senderid.ToString();
                eventNode.Attributes.Append(attribSenderId);
                System.Xml.XmlAttribute attribFunction = xmlDoc.CreateAttribute("Parameter");
                attribFunction.Value = function;
                eventNode.Attributes.Append(attribFunction);

                rootNode.AppendChild(eventNode);
            }
            catch (System.Exception e)
            {
                TALLEDOR.WRTL.WTrace.ERROR("RtNotification::addLabelTextParameters", e.Message);
                return false;
            }
            return true;
        }
        public bool addPictureParameters(int textpadindex, string iconname, bool visible, bool action, int senderid, string function)
        {
            try
            {
                // Picture entries carry the icon name as text without the escaping applied to
                // label text, and they have no size or colour attributes.
                System.Xml.XmlNode eventNode = xmlDoc.CreateElement("Notification");
                eventNode.InnerText = iconname;
                System.Xml.XmlAttribute attribIndex = xmlDoc.CreateAttribute("Id");
                attribIndex.Value = textpadindex.ToString();
                eventNode.Attributes.Append(attribIndex);
                System.Xml.XmlAttribute attribType = xmlDoc.CreateAttribute("Type");
                attribType.Value = TEXTPAD_PICTURE.ToString();
                eventNode.Attributes.Append(attribType);
                System.Xml.XmlAttribute attribVisible = xmlDoc.CreateAttribute("Visible");
                if (visible) { attribVisible.Value = "1"; }
                else { attribVisible.Value = "0"; }
                eventNode.Attributes.Append(attribVisible);
                System.Xml.XmlAttribute attribAction = xmlDoc.CreateAttribute("Action");
                if (action) { attribAction.Value = "1"; }
                else { attribAction.Value = "0"; }
                eventNode.Attributes.Append(attribAction);
                System.Xml.XmlAttribute attribSenderId = xmlDoc.CreateAttribute("SenderId");
                attribSenderId.Value = senderid.ToString();
                eventNode.Attributes.Append(attribSenderId);
                System.Xml.XmlAttribute attribFunction = xmlDoc.CreateAttribute("Parameter");
                attribFunction.Value = function;
                eventNode.Attributes.Append(attribFunction);

                rootNode.AppendChild(eventNode);
            }
            catch (System.Exception e)
            {
                TALLEDOR.WRTL.WTrace.ERROR("RtNotification::addPictureParameters", e.Message);
                return false;
            }
            return true;
        }
        /**
         * called when all parameters are set
         * */
        public bool closeAndPushNotifications()
        {
            try
            {
                // Every batch overwrites the same file for its source: Source plus '.xml' in the
                // shared folder.
                string srcfile = System.IO.Path.Combine(Pathname, Source + NOTIFDATAEXT);
                bool deleted = false;
                // Retries the delete every 100 ms, with no limit, for as long as it throws
                // IOException, for instance while another process holds the file open. A missing
                // folder is rethrown and ends in the outer catch, which returns false. File.Delete
                // does not throw for a file that is absent, so the first pass usually succeeds.
                while (!deleted)
                {
                    try
                    {
                        System.IO.File.Delete(srcfile);
                        deleted = true;
                    }
                    catch (System.IO.DirectoryNotFoundException)
                    {
                        throw;
                    }
                    catch (System.IO.IOException)
                    {
                        System.Threading.Thread.Sleep(100);
                    }
                }
                // Saves the document built since createNotificationFile. The document stays in
                // memory, so pushing again without a new createNotificationFile writes the same
                // entries plus any added since.
                xmlDoc.Save(srcfile);
            }
            catch (System.Exception e)
            {
                TALLEDOR.WRTL.WTrace.ERROR("RtNotification::closeAndPushNotifications", e.Message);
                return false;
            }
            return true;
        }
    }
}
