using System.Configuration;

namespace RAD
{
    public class Generals
    {
        /// <summary>the shop this site serves (appSettings "ShopID")</summary>
        public int GetShopID()
        {
            // int.Parse throws when ShopID is missing or not an integer.
            return int.Parse(ConfigurationManager.AppSettings["ShopID"]);
        }
    }
}
