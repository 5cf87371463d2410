namespace AlbumArtFinder.com.amazon.soap {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("KeywordRequest", "http://soap.amazon.com")]
    public class KeywordRequest {
        
        /// <remarks/>
        public string keyword;
        
        /// <remarks/>
        public string page;
        
        /// <remarks/>
        public string mode;
        
        /// <remarks/>
        public string tag;
        
        /// <remarks/>
        public string type;
        
        /// <remarks/>
        public string devtag;
        
        /// <remarks/>
        public string sort;
        
        /// <remarks/>
        public string locale;
        
        /// <remarks/>
        public string price;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("OrderItem", "http://soap.amazon.com")]
    public class OrderItem {
        
        /// <remarks/>
        public string ItemNumber;
        
        /// <remarks/>
        public string ASIN;
        
        /// <remarks/>
        public string ExchangeId;
        
        /// <remarks/>
        public string Quantity;
        
        /// <remarks/>
        public Price UnitPrice;
        
        /// <remarks/>
        public Price TotalPrice;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("Price", "http://soap.amazon.com")]
    public class Price {
        
        /// <remarks/>
        public string Amount;
        
        /// <remarks/>
        public string CurrencyCode;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("Package", "http://soap.amazon.com")]
    public class Package {
        
        /// <remarks/>
        public string TrackingNumber;
        
        /// <remarks/>
        public string CarrierName;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("ShortSummary", "http://soap.amazon.com")]
    public class ShortSummary {
        
        /// <remarks/>
        public string OrderId;
        
        /// <remarks/>
        public string SellerId;
        
        /// <remarks/>
        public string Condition;
        
        /// <remarks/>
        public string TransactionDate;
        
        /// <remarks/>
        public string TransactionDateEpoch;
        
        /// <remarks/>
        public Price Total;
        
        /// <remarks/>
        public Price Subtotal;
        
        /// <remarks/>
        public Price Shipping;
        
        /// <remarks/>
        public Price Tax;
        
        /// <remarks/>
        public Price Promotion;
        
        /// <remarks/>
        public string StoreName;
        
        /// <remarks/>
        public Package[] Packages;
        
        /// <remarks/>
        public OrderItem[] OrderItems;
        
        /// <remarks/>
        public string ErrorCode;
        
        /// <remarks/>
        public string ErrorString;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("GetTransactionDetailsResponse", "http://soap.amazon.com")]
    public class GetTransactionDetailsResponse {
        
        /// <remarks/>
        public ShortSummary[] ShortSummaries;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("GetTransactionDetailsRequest", "http://soap.amazon.com")]
    public class GetTransactionDetailsRequest {
        
        /// <remarks/>
        public string tag;
        
        /// <remarks/>
        public string devtag;
        
        /// <remarks/>
        public string key;
        
        /// <remarks/>
        public string[] OrderIds;
        
        /// <remarks/>
        public string locale;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("ItemQuantity", "http://soap.amazon.com")]
    public class ItemQuantity {
        
        /// <remarks/>
        public string ItemId;
        
        /// <remarks/>
        public string Quantity;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("ModifyShoppingCartItemsRequest", "http://soap.amazon.com")]
    public class ModifyShoppingCartItemsRequest {
        
        /// <remarks/>
        public string tag;
        
        /// <remarks/>
        public string devtag;
        
        /// <remarks/>
        public string CartId;
        
        /// <remarks/>
        public string HMAC;
        
        /// <remarks/>
        public ItemQuantity[] Items;
        
        /// <remarks/>
        public string locale;
        
        /// <remarks/>
        public string sims;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("RemoveShoppingCartItemsRequest", "http://soap.amazon.com")]
    public class RemoveShoppingCartItemsRequest {
        
        /// <remarks/>
        public string tag;
        
        /// <remarks/>
        public string devtag;
        
        /// <remarks/>
        public string CartId;
        
        /// <remarks/>
        public string HMAC;
        
        /// <remarks/>
        public string[] Items;
        
        /// <remarks/>
        public string locale;
        
        /// <remarks/>
        public string sims;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("AddItem", "http://soap.amazon.com")]
    public class AddItem {
        
        /// <remarks/>
        public string ParentAsin;
        
        /// <remarks/>
        public string Asin;
        
        /// <remarks/>
        public string MerchantId;
        
        /// <remarks/>
        public string ExchangeId;
        
        /// <remarks/>
        public string Quantity;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("AddShoppingCartItemsRequest", "http://soap.amazon.com")]
    public class AddShoppingCartItemsRequest {
        
        /// <remarks/>
        public string tag;
        
        /// <remarks/>
        public string devtag;
        
        /// <remarks/>
        public string CartId;
        
        /// <remarks/>
        public string HMAC;
        
        /// <remarks/>
        public AddItem[] Items;
        
        /// <remarks/>
        public string locale;
        
        /// <remarks/>
        public string sims;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("ClearShoppingCartRequest", "http://soap.amazon.com")]
    public class ClearShoppingCartRequest {
        
        /// <remarks/>
        public string tag;
        
        /// <remarks/>
        public string devtag;
        
        /// <remarks/>
        public string CartId;
        
        /// <remarks/>
        public string HMAC;
        
        /// <remarks/>
        public string locale;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("Item", "http://soap.amazon.com")]
    public class Item {
        
        /// <remarks/>
        public string ItemId;
        
        /// <remarks/>
        public string ProductName;
        
        /// <remarks/>
        public string Catalog;
        
        /// <remarks/>
        public string Asin;
        
        /// <remarks/>
        public string ExchangeId;
        
        /// <remarks/>
        public string Quantity;
        
        /// <remarks/>
        public string ListPrice;
        
        /// <remarks/>
        public string OurPrice;
        
        /// <remarks/>
        public string MerchantSku;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("ShoppingCart", "http://soap.amazon.com")]
    public class ShoppingCart {
        
        /// <remarks/>
        public string CartId;
        
        /// <remarks/>
        public string HMAC;
        
        /// <remarks/>
        public string PurchaseUrl;
        
        /// <remarks/>
        public Item[] Items;
        
        /// <remarks/>
        public string[] SimilarProducts;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("GetShoppingCartRequest", "http://soap.amazon.com")]
    public class GetShoppingCartRequest {
        
        /// <remarks/>
        public string tag;
        
        /// <remarks/>
        public string devtag;
        
        /// <remarks/>
        public string CartId;
        
        /// <remarks/>
        public string HMAC;
        
        /// <remarks/>
        public string locale;
        
        /// <remarks/>
        public string sims;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("SimilarityRequest", "http://soap.amazon.com")]
    public class SimilarityRequest {
        
        /// <remarks/>
        public string asin;
        
        /// <remarks/>
        public string tag;
        
        /// <remarks/>
        public string type;
        
        /// <remarks/>
        public string devtag;
        
        /// <remarks/>
        public string locale;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("SellerSearchDetails", "http://soap.amazon.com")]
    public class SellerSearchDetails {
        
        /// <remarks/>
        public string SellerNickname;
        
        /// <remarks/>
        public string StoreId;
        
        /// <remarks/>
        public string StoreName;
        
        /// <remarks/>
        public string NumberOfOpenListings;
        
        /// <remarks/>
        public ListingProductInfo ListingProductInfo;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("ListingProductInfo", "http://soap.amazon.com")]
    public class ListingProductInfo {
        
        /// <remarks/>
        public ListingProductDetails[] ListingProductDetails;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("ListingProductDetails", "http://soap.amazon.com")]
    public class ListingProductDetails {
        
        /// <remarks/>
        public string ExchangeId;
        
        /// <remarks/>
        public string ListingId;
        
        /// <remarks/>
        public string ExchangeTitle;
        
        /// <remarks/>
        public string ExchangeDescription;
        
        /// <remarks/>
        public string ExchangePrice;
        
        /// <remarks/>
        public string ExchangeAsin;
        
        /// <remarks/>
        public string ExchangeEndDate;
        
        /// <remarks/>
        public string ExchangeTinyImage;
        
        /// <remarks/>
        public string ExchangeSellerId;
        
        /// <remarks/>
        public string ExchangeSellerNickname;
        
        /// <remarks/>
        public string ExchangeStartDate;
        
        /// <remarks/>
        public string ExchangeStatus;
        
        /// <remarks/>
        public string ExchangeQuantity;
        
        /// <remarks/>
        public string ExchangeQuantityAllocated;
        
        /// <remarks/>
        public string ExchangeFeaturedCategory;
        
        /// <remarks/>
        public string ExchangeCondition;
        
        /// <remarks/>
        public string ExchangeConditionType;
        
        /// <remarks/>
        public string ExchangeAvailability;
        
        /// <remarks/>
        public string ExchangeOfferingType;
        
        /// <remarks/>
        public string ExchangeSellerState;
        
        /// <remarks/>
        public string ExchangeSellerCountry;
        
        /// <remarks/>
        public string ExchangeSellerRating;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("SellerSearch", "http://soap.amazon.com")]
    public class SellerSearch {
        
        /// <remarks/>
        public SellerSearchDetails[] SellerSearchDetails;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("SellerRequest", "http://soap.amazon.com")]
    public class SellerRequest {
        
        /// <remarks/>
        public string seller_id;
        
        /// <remarks/>
        public string tag;
        
        /// <remarks/>
        public string type;
        
        /// <remarks/>
        public string devtag;
        
        /// <remarks/>
        public string offerstatus;
        
        /// <remarks/>
        public string page;
        
        /// <remarks/>
        public string seller_browse_id;
        
        /// <remarks/>
        public string keyword;
        
        /// <remarks/>
        public string desc;
        
        /// <remarks/>
        public string locale;
        
        /// <remarks/>
        public string index;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("Feedback", "http://soap.amazon.com")]
    public class Feedback {
        
        /// <remarks/>
        public string FeedbackRating;
        
        /// <remarks/>
        public string FeedbackComments;
        
        /// <remarks/>
        public string FeedbackDate;
        
        /// <remarks/>
        public string FeedbackRater;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("SellerFeedback", "http://soap.amazon.com")]
    public class SellerFeedback {
        
        /// <remarks/>
        public Feedback[] Feedback;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("SellerProfileDetails", "http://soap.amazon.com")]
    public class SellerProfileDetails {
        
        /// <remarks/>
        public string SellerNickname;
        
        /// <remarks/>
        public string OverallFeedbackRating;
        
        /// <remarks/>
        public string NumberOfFeedback;
        
        /// <remarks/>
        public string NumberOfCanceledBids;
        
        /// <remarks/>
        public string NumberOfCanceledAuctions;
        
        /// <remarks/>
        public string StoreId;
        
        /// <remarks/>
        public string StoreName;
        
        /// <remarks/>
        public SellerFeedback SellerFeedback;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("SellerProfile", "http://soap.amazon.com")]
    public class SellerProfile {
        
        /// <remarks/>
        public SellerProfileDetails[] SellerProfileDetails;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("SellerProfileRequest", "http://soap.amazon.com")]
    public class SellerProfileRequest {
        
        /// <remarks/>
        public string seller_id;
        
        /// <remarks/>
        public string tag;
        
        /// <remarks/>
        public string type;
        
        /// <remarks/>
        public string devtag;
        
        /// <remarks/>
        public string page;
        
        /// <remarks/>
        public string desc;
        
        /// <remarks/>
        public string locale;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("MarketplaceSearchDetails", "http://soap.amazon.com")]
    public class MarketplaceSearchDetails {
        
        /// <remarks/>
        public string NumberOfOpenListings;
        
        /// <remarks/>
        public ListingProductInfo ListingProductInfo;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("MarketplaceSearch", "http://soap.amazon.com")]
    public class MarketplaceSearch {
        
        /// <remarks/>
        public MarketplaceSearchDetails[] MarketplaceSearchDetails;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("MarketplaceRequest", "http://soap.amazon.com")]
    public class MarketplaceRequest {
        
        /// <remarks/>
        public string marketplace_search;
        
        /// <remarks/>
        public string tag;
        
        /// <remarks/>
        public string type;
        
        /// <remarks/>
        public string devtag;
        
        /// <remarks/>
        public string page;
        
        /// <remarks/>
        public string keyword;
        
        /// <remarks/>
        public string keyword_search;
        
        /// <remarks/>
        public string browse_id;
        
        /// <remarks/>
        public string zipcode;
        
        /// <remarks/>
        public string area_id;
        
        /// <remarks/>
        public string geo;
        
        /// <remarks/>
        public string sort;
        
        /// <remarks/>
        public string listing_id;
        
        /// <remarks/>
        public string desc;
        
        /// <remarks/>
        public string locale;
        
        /// <remarks/>
        public string index;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("ExchangeRequest", "http://soap.amazon.com")]
    public class ExchangeRequest {
        
        /// <remarks/>
        public string exchange_id;
        
        /// <remarks/>
        public string tag;
        
        /// <remarks/>
        public string type;
        
        /// <remarks/>
        public string devtag;
        
        /// <remarks/>
        public string locale;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("WishlistRequest", "http://soap.amazon.com")]
    public class WishlistRequest {
        
        /// <remarks/>
        public string wishlist_id;
        
        /// <remarks/>
        public string page;
        
        /// <remarks/>
        public string tag;
        
        /// <remarks/>
        public string type;
        
        /// <remarks/>
        public string devtag;
        
        /// <remarks/>
        public string locale;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("ListManiaRequest", "http://soap.amazon.com")]
    public class ListManiaRequest {
        
        /// <remarks/>
        public string lm_id;
        
        /// <remarks/>
        public string page;
        
        /// <remarks/>
        public string tag;
        
        /// <remarks/>
        public string type;
        
        /// <remarks/>
        public string devtag;
        
        /// <remarks/>
        public string locale;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("DirectorRequest", "http://soap.amazon.com")]
    public class DirectorRequest {
        
        /// <remarks/>
        public string director;
        
        /// <remarks/>
        public string page;
        
        /// <remarks/>
        public string mode;
        
        /// <remarks/>
        public string tag;
        
        /// <remarks/>
        public string type;
        
        /// <remarks/>
        public string devtag;
        
        /// <remarks/>
        public string sort;
        
        /// <remarks/>
        public string locale;
        
        /// <remarks/>
        public string keywords;
        
        /// <remarks/>
        public string price;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("ManufacturerRequest", "http://soap.amazon.com")]
    public class ManufacturerRequest {
        
        /// <remarks/>
        public string manufacturer;
        
        /// <remarks/>
        public string page;
        
        /// <remarks/>
        public string mode;
        
        /// <remarks/>
        public string tag;
        
        /// <remarks/>
        public string type;
        
        /// <remarks/>
        public string devtag;
        
        /// <remarks/>
        public string sort;
        
        /// <remarks/>
        public string locale;
        
        /// <remarks/>
        public string keywords;
        
        /// <remarks/>
        public string price;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("ActorRequest", "http://soap.amazon.com")]
    public class ActorRequest {
        
        /// <remarks/>
        public string actor;
        
        /// <remarks/>
        public string page;
        
        /// <remarks/>
        public string mode;
        
        /// <remarks/>
        public string tag;
        
        /// <remarks/>
        public string type;
        
        /// <remarks/>
        public string devtag;
        
        /// <remarks/>
        public string sort;
        
        /// <remarks/>
        public string locale;
        
        /// <remarks/>
        public string keywords;
        
        /// <remarks/>
        public string price;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("ArtistRequest", "http://soap.amazon.com")]
    public class ArtistRequest {
        
        /// <remarks/>
        public string artist;
        
        /// <remarks/>
        public string page;
        
        /// <remarks/>
        public string mode;
        
        /// <remarks/>
        public string tag;
        
        /// <remarks/>
        public string type;
        
        /// <remarks/>
        public string devtag;
        
        /// <remarks/>
        public string sort;
        
        /// <remarks/>
        public string locale;
        
        /// <remarks/>
        public string keywords;
        
        /// <remarks/>
        public string price;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("AuthorRequest", "http://soap.amazon.com")]
    public class AuthorRequest {
        
        /// <remarks/>
        public string author;
        
        /// <remarks/>
        public string page;
        
        /// <remarks/>
        public string mode;
        
        /// <remarks/>
        public string tag;
        
        /// <remarks/>
        public string type;
        
        /// <remarks/>
        public string devtag;
        
        /// <remarks/>
        public string sort;
        
        /// <remarks/>
        public string locale;
        
        /// <remarks/>
        public string keywords;
        
        /// <remarks/>
        public string price;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("SkuRequest", "http://soap.amazon.com")]
    public class SkuRequest {
        
        /// <remarks/>
        public string sku;
        
        /// <remarks/>
        public string mode;
        
        /// <remarks/>
        public string tag;
        
        /// <remarks/>
        public string type;
        
        /// <remarks/>
        public string devtag;
        
        /// <remarks/>
        public string merchant_id;
        
        /// <remarks/>
        public string keywords;
        
        /// <remarks/>
        public string sort;
        
        /// <remarks/>
        public string locale;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("UpcRequest", "http://soap.amazon.com")]
    public class UpcRequest {
        
        /// <remarks/>
        public string upc;
        
        /// <remarks/>
        public string mode;
        
        /// <remarks/>
        public string tag;
        
        /// <remarks/>
        public string type;
        
        /// <remarks/>
        public string devtag;
        
        /// <remarks/>
        public string sort;
        
        /// <remarks/>
        public string locale;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("ProductLine", "http://soap.amazon.com")]
    public class ProductLine {
        
        /// <remarks/>
        public string Mode;
        
        /// <remarks/>
        public string RelevanceRank;
        
        /// <remarks/>
        public ProductInfo ProductInfo;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("ProductInfo", "http://soap.amazon.com")]
    public class ProductInfo {
        
        /// <remarks/>
        public string TotalResults;
        
        /// <remarks/>
        public string TotalPages;
        
        /// <remarks/>
        public string ListName;
        
        /// <remarks/>
        public Details[] Details;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("Details", "http://soap.amazon.com")]
    public class Details {
        
        /// <remarks/>
        public string Url;
        
        /// <remarks/>
        public string Asin;
        
        /// <remarks/>
        public string ProductName;
        
        /// <remarks/>
        public string Catalog;
        
        /// <remarks/>
        public KeyPhrase[] KeyPhrases;
        
        /// <remarks/>
        public string[] Artists;
        
        /// <remarks/>
        public string[] Authors;
        
        /// <remarks/>
        public string Mpn;
        
        /// <remarks/>
        public string[] Starring;
        
        /// <remarks/>
        public string[] Directors;
        
        /// <remarks/>
        public string TheatricalReleaseDate;
        
        /// <remarks/>
        public string ReleaseDate;
        
        /// <remarks/>
        public string Manufacturer;
        
        /// <remarks/>
        public string Distributor;
        
        /// <remarks/>
        public string ImageUrlSmall;
        
        /// <remarks/>
        public string ImageUrlMedium;
        
        /// <remarks/>
        public string ImageUrlLarge;
        
        /// <remarks/>
        public string MerchantId;
        
        /// <remarks/>
        public string MinPrice;
        
        /// <remarks/>
        public string MaxPrice;
        
        /// <remarks/>
        public string MinSalePrice;
        
        /// <remarks/>
        public string MaxSalePrice;
        
        /// <remarks/>
        public string MultiMerchant;
        
        /// <remarks/>
        public string MerchantSku;
        
        /// <remarks/>
        public string ListPrice;
        
        /// <remarks/>
        public string OurPrice;
        
        /// <remarks/>
        public string UsedPrice;
        
        /// <remarks/>
        public string RefurbishedPrice;
        
        /// <remarks/>
        public string CollectiblePrice;
        
        /// <remarks/>
        public string ThirdPartyNewPrice;
        
        /// <remarks/>
        public string NumberOfOfferings;
        
        /// <remarks/>
        public string ThirdPartyNewCount;
        
        /// <remarks/>
        public string UsedCount;
        
        /// <remarks/>
        public string CollectibleCount;
        
        /// <remarks/>
        public string RefurbishedCount;
        
        /// <remarks/>
        public ThirdPartyProductInfo ThirdPartyProductInfo;
        
        /// <remarks/>
        public string SalesRank;
        
        /// <remarks/>
        public BrowseNode[] BrowseList;
        
        /// <remarks/>
        public string Media;
        
        /// <remarks/>
        public string ReadingLevel;
        
        /// <remarks/>
        public string NumberOfPages;
        
        /// <remarks/>
        public string NumberOfIssues;
        
        /// <remarks/>
        public string IssuesPerYear;
        
        /// <remarks/>
        public string SubscriptionLength;
        
        /// <remarks/>
        public string DeweyNumber;
        
        /// <remarks/>
        public string RunningTime;
        
        /// <remarks/>
        public string Publisher;
        
        /// <remarks/>
        public string NumMedia;
        
        /// <remarks/>
        public string Isbn;
        
        /// <remarks/>
        public string[] Features;
        
        /// <remarks/>
        public string MpaaRating;
        
        /// <remarks/>
        public string EsrbRating;
        
        /// <remarks/>
        public string AgeGroup;
        
        /// <remarks/>
        public string Availability;
        
        /// <remarks/>
        public string Upc;
        
        /// <remarks/>
        public Track[] Tracks;
        
        /// <remarks/>
        public string[] Accessories;
        
        /// <remarks/>
        public string[] Platforms;
        
        /// <remarks/>
        public string Encoding;
        
        /// <remarks/>
        public string ProductDescription;
        
        /// <remarks/>
        public Reviews Reviews;
        
        /// <remarks/>
        public string[] SimilarProducts;
        
        /// <remarks/>
        public FeaturedProduct[] FeaturedProducts;
        
        /// <remarks/>
        public string[] Lists;
        
        /// <remarks/>
        public string Status;
        
        /// <remarks/>
        public Variation[] Variations;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("KeyPhrase", "http://soap.amazon.com")]
    public class KeyPhrase {
        
        /// <remarks/>
        [System.Xml.Serialization.SoapElementAttribute("KeyPhrase")]
        public string KeyPhrase1;
        
        /// <remarks/>
        public string Type;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("ThirdPartyProductInfo", "http://soap.amazon.com")]
    public class ThirdPartyProductInfo {
        
        /// <remarks/>
        public ThirdPartyProductDetails[] ThirdPartyProductDetails;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("ThirdPartyProductDetails", "http://soap.amazon.com")]
    public class ThirdPartyProductDetails {
        
        /// <remarks/>
        public string OfferingType;
        
        /// <remarks/>
        public string SellerId;
        
        /// <remarks/>
        public string SellerNickname;
        
        /// <remarks/>
        public string ExchangeId;
        
        /// <remarks/>
        public string OfferingPrice;
        
        /// <remarks/>
        public string Condition;
        
        /// <remarks/>
        public string ConditionType;
        
        /// <remarks/>
        public string ExchangeAvailability;
        
        /// <remarks/>
        public string SellerCountry;
        
        /// <remarks/>
        public string SellerState;
        
        /// <remarks/>
        public string ShipComments;
        
        /// <remarks/>
        public string SellerRating;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("BrowseNode", "http://soap.amazon.com")]
    public class BrowseNode {
        
        /// <remarks/>
        public string BrowseId;
        
        /// <remarks/>
        public string BrowseName;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("Track", "http://soap.amazon.com")]
    public class Track {
        
        /// <remarks/>
        public string TrackName;
        
        /// <remarks/>
        public string ByArtist;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("Reviews", "http://soap.amazon.com")]
    public class Reviews {
        
        /// <remarks/>
        public string AvgCustomerRating;
        
        /// <remarks/>
        public string TotalCustomerReviews;
        
        /// <remarks/>
        public CustomerReview[] CustomerReviews;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("CustomerReview", "http://soap.amazon.com")]
    public class CustomerReview {
        
        /// <remarks/>
        public string Rating;
        
        /// <remarks/>
        public string Date;
        
        /// <remarks/>
        public string Summary;
        
        /// <remarks/>
        public string Comment;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("FeaturedProduct", "http://soap.amazon.com")]
    public class FeaturedProduct {
        
        /// <remarks/>
        public string Asin;
        
        /// <remarks/>
        public string Comment;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("Variation", "http://soap.amazon.com")]
    public class Variation {
        
        /// <remarks/>
        public string Asin;
        
        /// <remarks/>
        public string ClothingSize;
        
        /// <remarks/>
        public string ClothingColor;
        
        /// <remarks/>
        public string Price;
        
        /// <remarks/>
        public string SalePrice;
        
        /// <remarks/>
        public string Availability;
        
        /// <remarks/>
        public string MultiMerchant;
        
        /// <remarks/>
        public string MerchantSku;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("BlendedRequest", "http://soap.amazon.com")]
    public class BlendedRequest {
        
        /// <remarks/>
        public string blended;
        
        /// <remarks/>
        public string tag;
        
        /// <remarks/>
        public string type;
        
        /// <remarks/>
        public string devtag;
        
        /// <remarks/>
        public string locale;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("AsinRequest", "http://soap.amazon.com")]
    public class AsinRequest {
        
        /// <remarks/>
        public string asin;
        
        /// <remarks/>
        public string tag;
        
        /// <remarks/>
        public string type;
        
        /// <remarks/>
        public string devtag;
        
        /// <remarks/>
        public string offer;
        
        /// <remarks/>
        public string offerpage;
        
        /// <remarks/>
        public string locale;
        
        /// <remarks/>
        public string mode;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("BrowseNodeRequest", "http://soap.amazon.com")]
    public class BrowseNodeRequest {
        
        /// <remarks/>
        public string browse_node;
        
        /// <remarks/>
        public string page;
        
        /// <remarks/>
        public string mode;
        
        /// <remarks/>
        public string tag;
        
        /// <remarks/>
        public string type;
        
        /// <remarks/>
        public string devtag;
        
        /// <remarks/>
        public string sort;
        
        /// <remarks/>
        public string locale;
        
        /// <remarks/>
        public string keywords;
        
        /// <remarks/>
        public string price;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("PowerRequest", "http://soap.amazon.com")]
    public class PowerRequest {
        
        /// <remarks/>
        public string power;
        
        /// <remarks/>
        public string page;
        
        /// <remarks/>
        public string mode;
        
        /// <remarks/>
        public string tag;
        
        /// <remarks/>
        public string type;
        
        /// <remarks/>
        public string devtag;
        
        /// <remarks/>
        public string sort;
        
        /// <remarks/>
        public string locale;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("TextStreamRequest", "http://soap.amazon.com")]
    public class TextStreamRequest {
        
        /// <remarks/>
        public string textStream;
        
        /// <remarks/>
        public string page;
        
        /// <remarks/>
        public string mode;
        
        /// <remarks/>
        public string tag;
        
        /// <remarks/>
        public string type;
        
        /// <remarks/>
        public string devtag;
        
        /// <remarks/>
        public string sort;
        
        /// <remarks/>
        public string locale;
        
        /// <remarks/>
        public string price;
    }
}
