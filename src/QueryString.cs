/*
 * Looks up named values packed into the single query-string parameter q. The indexer passes q
 * through Base64.Decode, splits the result into name=value pairs on & and =, and returns the value
 * of the first pair whose name matches. EncodePairs builds such a token from a pair string with
 * Base64.Encode. Dispose does nothing but lets instances sit in using blocks.
 */
using System;
using System.Web;
using System.Data.SqlClient;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.Data.Sql;
using Microsoft.Win32;
using System.Net.Mail;

using Common;
using Iran.ExpressPayment;
using Persiangig.Media;
using Img = System.Drawing.Image;
using System.Drawing.Imaging;

public class QueryString : IDisposable
{
    string[] _queryStringItems = new string[] { };

    /// <summary>
    /// this : QueryString(string : OrdinalName)
    /// this method use for decoding a queryString and use easily in your Pages by passign  OrdinalName
    /// </summary>

    public string this[string ordinal]
    {
        get
        {
            // An empty name returns null before the request is touched.
            if (ordinal == "")
            {
                return null;
            }
            else
            {
                // +++ if request is null 
                if (HttpContext.Current.Request.QueryString["q"] == null)
                {
                    return null;
                }
                else
                {
                    // +++ queryString => decode . connect by &
                    string connect;
                    try
                    {
                        // Any exception from decoding yields null rather than reaching the page.
                        connect = Base64.Decode(HttpContext.Current.Request.QueryString["q"]);
                    }
                    catch (Exception)
                    {
                        return null;
                    }

                    // +++ split
                    string[] pairs = connect.Split('&');

                    // +++ search in array
                    foreach (string pair in pairs)
                    {
                        // 1 => itemName , 2 => value
                        string[] fullQueryString = pair.Split('=');

                        // +++
                        if (fullQueryString[0].ToLower() == ordinal.ToLower())
                        {
                            // Names are compared after ToLower on both sides: if q decodes to
                            // "id=5&type=news", this["ID"] returns "5".
                            return fullQueryString[1];
                        }

                    }

                    // +++ return  
                    return null;
                }
            }

        }
    }


    /// <summary>
    /// EncodePairs(string : data)
    /// </summary>

    public string EncodePairs(string data)
    {
        // Empty input gives an empty token without calling the encoder.
        if (data == "")
        {
            return "";
        }
        else
        {
            return Base64.Encode(data);
        }

    }

    public void Dispose()
    {
    }


}
