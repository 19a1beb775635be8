/*
 * Reads the same analyses and test series from a LIMS web service that exchanges XML over HTTP.
 * Login posts the serialized credentials to "/login" and keeps the first cookie the server sets.
 * GetXmlWSResponse logs in lazily when no cookie is held or the cookie is about to expire. It then
 * sends a GET with that cookie and deserializes the body into the requested list type with
 * DataContractSerializer. Each public method only builds its endpoint URL and converts the
 * returned list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using System.Net;
using System.Net.Security;
using System.Runtime.Serialization;

using SolmeRenCalculator;
using System.IO;

using System.Security.Cryptography.X509Certificates;

namespace SybeRen
{
    public class WSLimsReader : LimsReader
    {
        /// <summary>
        /// By this second count, the cookie is renewed early.
        /// </summary>
        private static int secondsToTimeoutOfCookieBuffer = 10;
        private Uri _uriWS;
        private Auth _auth;

        /// <summary>
        /// Cookie to get access to webservice
        /// </summary>
        private Cookie _authCookie;        

        /// <summary>
        /// Certificate check of this reader's own requests only
        /// </summary>
        private RemoteCertificateValidationCallback _certificateValidation;

        public WSLimsReader(Uri uri, string username, string password, int maxCount, int startYear, bool allowInvalidCertificate)
        {
            // These values are not range-checked and are sent in the query string as they are.
            _iStartYear = startYear;
            _iMaxCount = maxCount; 

            _uriWS = uri;
            _auth = new Auth()
                {
                    Username = username,
                    Password = password,
                };
            this._authCookie = null;

            // When allowInvalidCertificate is true, every certificate is accepted. Otherwise only
            // a chain with no SSL policy errors passes.
            _certificateValidation = (sender, certificate, chain, policyErrors) => allowInvalidCertificate ? true : (policyErrors == SslPolicyErrors.None);
        }

        public static string EncodeToBase64(string strToEncode)
        {
            // Encoding.ASCII turns non-ASCII characters into "?" before the Base64 step.
            return Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes(strToEncode));
        }

        private void Login()
        {
            CookieContainer cookieContainer = new CookieContainer();
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new Uri(_uriWS.ToString() + "/login"));
            request.AllowAutoRedirect = true;
            request.Method = "POST";
            request.ContentType = "application/xml";
            // A fresh container collects the cookies that the login response sets; they are read
            // back below for the request URI.
            request.CookieContainer = cookieContainer;
            request.ServerCertificateValidationCallback = _certificateValidation;
            using (Stream outputStream = request.GetRequestStream())
            {
                var serializer = new DataContractSerializer(typeof(Auth));
                serializer.WriteObject(outputStream, _auth);
            }
            // A non-success status makes GetResponse throw a WebException, so the cookie check
            // below runs only after a successful response.
            HttpWebResponse response = (HttpWebResponse)request.GetResponse();
            CookieCollection cookieCollection = cookieContainer.GetCookies(request.RequestUri);
            response.Close();

            if (cookieCollection == null || (cookieCollection.Count < 1))
            {
                this._authCookie = null;
                throw new ApplicationException("Authenitcation Cookie not received!");
            }

            // Only the first cookie is kept; any other cookies are discarded.
            this._authCookie = cookieCollection[0];
        }

        /// <exception cref="System.ApplicationException">
        /// Throws a System.ApplicationException if the connection to the LIMS failed.
        /// </exception>
        private T GetXmlWSResponse<T>(string uri)
        {
            // A session cookie without expiry has an Expires value of DateTime.MinValue. Such a
            // cookie counts as expired, so Login runs before every request.
            if( (_authCookie == null) || (_authCookie.Expires < DateTime.Now.AddSeconds( secondsToTimeoutOfCookieBuffer )) )
                Login();

            CookieContainer cookieContainer = new CookieContainer();
            // Each request gets its own container that holds only the auth cookie.
            cookieContainer.Add(_authCookie);

            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(uri);
            request.Timeout = 5*60*1000; // 5 minutes
            request.AllowAutoRedirect = true;
            request.Method = "GET";
            request.CookieContainer = cookieContainer;
            request.ContentType = "application/xml";
            request.ContentLength = 0;
            request.ServerCertificateValidationCallback = _certificateValidation;
            
            // The whole body is read as T. A body that does not match T's data contract makes
            // ReadObject throw a SerializationException.
            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            {
                var serializer = new DataContractSerializer(typeof(T));
                T result = (T)serializer.ReadObject(response.GetResponseStream());
                
                response.Close();
                return result;
            }

        }

        /// <exception cref="System.ApplicationException">
        /// Throws a System.ApplicationException if the connection to the LIMS failed.
        /// </exception>
        public override TestSeries[] GetTestSeries(Analysis analysis)
        {
            // The analysis name is escaped, while max count and start year are written as plain
            // decimal integers. The replicate path converts its list with ToTestSeriesArray, and
            // the control path uses ToArray.
            return GetXmlWSResponse<TestSeriesList>(_uriWS.ToString() + "/replicates/testseries?analysis_name=" + UrlEncode(analysis.Name) + "&max_count=" + _iMaxCount.ToString() + "&start_year=" + _iStartYear.ToString()).ToTestSeriesArray();
        }
        /// <exception cref="System.ApplicationException">
        /// Throws a System.ApplicationException if the connection to the LIMS failed.
        /// </exception>
        public override Analysis[] GetAnalysis()
        {
            return GetXmlWSResponse<AnalysisList>(_uriWS.ToString() + "/replicates/analysis").ToArray();
        }

        /// <exception cref="System.ApplicationException">
        /// Throws a System.ApplicationException if the connection to the LIMS failed.
        /// </exception>
        public override ITestSeries[] GetControlTestSeries(Analysis analysis)
        {
            return GetXmlWSResponse<TestSeriesList>(_uriWS.ToString() + "/controls/testseries?analysis_name=" + UrlEncode(analysis.Name) + "&max_count=" + _iMaxCount.ToString() + "&start_year=" + _iStartYear.ToString()).ToArray();
        }
        /// <exception cref="System.ApplicationException">
        /// Throws a System.ApplicationException if the connection to the LIMS failed.
        /// </exception>
        public override Analysis[] GetControlAnalysis()
        {
            return GetXmlWSResponse<AnalysisList>(_uriWS.ToString() + "/controls/analysis").ToArray();
        }

        private string UrlEncode(string encodable)
        {
            // EscapeDataString percent-encodes reserved characters, so "Pb & Cd" becomes
            // "Pb%20%26%20Cd".
            return Uri.EscapeDataString(encodable);
        }
    }
}
