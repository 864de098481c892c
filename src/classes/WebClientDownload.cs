/*
 * A WebClient whose requests share one CookieContainer, so cookies the server sets are sent back
 * on later requests from the same instance.
 */
using System;
using System.Net;

namespace SudokuGenerator.classes
{
    public class WebClientDownload : WebClient
    {
        public WebClientDownload() : this(new CookieContainer()) { }
        public WebClientDownload(CookieContainer c)
        {
            this.CookieContainer = c;
        }

        public CookieContainer CookieContainer { get; set; }

        protected override WebRequest GetWebRequest(Uri address)
        {
            var request = base.GetWebRequest(address);
            var httpRequest = request as HttpWebRequest;
            // Only HTTP requests carry the cookies; other requests are returned unchanged.
            if (httpRequest != null)
            {
                httpRequest.CookieContainer = this.CookieContainer;
            }
            return request;
        }
    }
}
