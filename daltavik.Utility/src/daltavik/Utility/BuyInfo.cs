namespace daltavik.Utility
{
    /// <summary>
    /// Where the product is bought.
    /// </summary>
    public static class BuyInfo
    {
        /// <summary>
        /// The order page of this product: the vendor's store page for the product when isRegnow,
        /// else the product's own page; both tagged with LinkID like the program's other links.
        /// </summary>
        public static string getBuyNowUrl(bool isRegnow)
        {
            if (isRegnow)
            {
                return ParamLists.CompanyURL + "order/?vendor=" + ParamLists.VendorID + "&product=" + ParamLists.ProductID + "#from=" + ParamLists.LinkID;
            }
            return ParamLists.ProductURL + "#from=" + ParamLists.LinkID;
        }
    }
}
