/*
 * Extends WebClient so that every request it creates gets a configurable timeout in milliseconds,
 * two minutes by default, and so that the status of the last request can be read afterwards.
 * GetWebRequest stores each created request in m_Request, which StatusCode later reuses.
 */
using System;
using System.Net;

namespace MCMV2
{
    public class MCMWebClient : WebClient
    {
        #region Attributes
        private int m_timeout;
        private WebRequest m_Request;

        public int Timeout
        {
            get { return m_timeout; }
            set { m_timeout = value; }
        }
        #endregion //Attributes

        #region Methods

        public MCMWebClient()
        {
            Timeout = 120000; // 2mins 
        }

        public MCMWebClient(int timeout)
        {
            Timeout = timeout;
        }

        /// <summary>
        /// Asks the stored request for its response again and returns its HTTP status and
        /// description. It throws InvalidOperationException if no request was made or if the
        /// response is not HTTP.
        /// </summary>
        public HttpStatusCode StatusCode(out string statusDescription)
        {
            HttpStatusCode status;
            if (m_Request == null)
            {
                throw new InvalidOperationException(@"Unable to retrieve the status 
                       code, maybe you haven't made a request yet.");
            }
            using (var webResponse = GetWebResponse(m_Request))
            {
            var response = webResponse as HttpWebResponse;
            if (response == null)
            {
                throw new InvalidOperationException(@"Unable to retrieve the status 
                       code, maybe you haven't made a request yet.");
            }

            status = response.StatusCode;
            statusDescription = response.StatusDescription;
            }

            return status;
        }

        #endregion //Public methods

        protected override WebRequest GetWebRequest(Uri address)
        {
            m_Request = base.GetWebRequest(address);
            if (m_Request != null)
            {
                // Set on each request as it is created, so a changed Timeout affects only later
                // requests.
                m_Request.Timeout = Timeout;
            }
            return m_Request;
        }
    }
}
