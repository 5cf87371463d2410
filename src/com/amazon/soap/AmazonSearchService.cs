/*
 * Wraps one SOAP RPC operation, ArtistSearchRequest, in a client proxy whose endpoint can come
 * from configuration. The constructor picks the Url. Each search then sends the request object
 * through the base class's Invoke and casts the first returned value to ProductInfo.
 */
namespace AlbumArtFinder.com.amazon.soap {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Web.Services;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="AmazonSearchBinding", Namespace="http://soap.amazon.com")]
    public class AmazonSearchService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public AmazonSearchService() {
            // The appSettings key is this class's full name. When it is absent the indexer returns
            // null and the built-in endpoint is used, so App.config can move the client to another
            // server.
            string urlSetting = System.Configuration.ConfigurationManager.AppSettings["AlbumArtFinder.com.amazon.soap.AmazonSearchService"];
            if ((urlSetting != null)) {
                this.Url = urlSetting;
            }
            else {
                this.Url = "http://soap.amazon.com/onca/soap3";
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://soap.amazon.com", RequestNamespace="http://soap.amazon.com", ResponseNamespace="http://soap.amazon.com")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public ProductInfo ArtistSearchRequest(ArtistRequest ArtistSearchRequest) {
            // The string must match the SOAP operation name. The single argument is serialized
            // under the binding's namespace.
            object[] results = this.Invoke("ArtistSearchRequest", new object[] {
                        ArtistSearchRequest});
            // Only the first returned element is read; the cast throws if the response
            // deserializes to another type.
            return ((ProductInfo)(results[0]));
        }
    }
}
