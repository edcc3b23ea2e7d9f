/*
 * Watches a directory supplied by the client for an authentication-error marker file. When that
 * file is written and closed, it marks the main activity as starting authentication and opens the
 * authentication activity with the client's URLs.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Util;
using Android.Graphics;

using Com.Torvodor.Whisplib;

namespace SmarterPriroro.App.ANDROID
{
    public class AuthentErrorObserver : FileObserver
    {
        private string m_WorkingDir = "";
        private TalledorClient m_client;
        private Context m_context;
        private string urlportal = "";
        /// <summary>
        /// The base call watches the client's FileObserverAuthentError path for CloseWrite events
        /// only, so OnEvent fires after a writer has closed a file there.
        /// </summary>
        public AuthentErrorObserver(TalledorClient i_Client, string i_Workingdir,Context i_context) : base(i_Client.FileObserverAuthentError, FileObserverEvents.CloseWrite)
        {
            m_client = i_Client;
            m_WorkingDir = i_Workingdir;
            m_context = i_context;
        }
        public override void OnEvent([GeneratedEnum] FileObserverEvents e, string file)
        {
            // The file name is relative to the watched directory, and events for any other file
            // are ignored.
            if (file == "FileObserverAuthentError.txt")
            {
                ((MainActivity)m_context).IsAuthenActivityStarting = true;
                var activity2 = new Intent(m_context, typeof(activityAuthent));
                activity2.PutExtra("url", m_client.Url);
                // When the client has no portal URL, the main URL is sent as the portal.
                if (m_client.UrlPortal == "")
                {
                    activity2.PutExtra("urlportal", m_client.Url);
                }
                else
                {
                    activity2.PutExtra("urlportal", m_client.UrlPortal);
                }
                m_context.StartActivity(activity2);
            }
        }
    }
}
