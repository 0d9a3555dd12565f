/*
 * XmlResolver that ignores any credentials it is given and resolves relative URIs through the base
 * implementation.
 */
using System;
using System.Net;
using System.Xml;

namespace Talberix.KSeF.XSL
{
    public class CustomXmlResolver : XmlResolver
    {
        public CustomXmlResolver()
        {
        }

        public override ICredentials Credentials
        {
            set { }
        }

        public override object GetEntity(Uri absoluteUri, string role, Type ofObjectToReturn)
        {
            // A null requested type is answered with an XmlReader opened on the absolute URI; any
            // other requested type gets null.
            if (ofObjectToReturn == null)
                return XmlReader.Create(absoluteUri.AbsoluteUri);
            return null;
        }

        public override Uri ResolveUri(Uri baseUri, string relativeUri)
        {
            return base.ResolveUri(baseUri, relativeUri);
        }
    }
}
