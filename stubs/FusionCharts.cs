// Stand-in for InfoSoftGlobal.FusionCharts, the FusionCharts (Flash era) ASP.NET wrapper that no registry serves.
// It returns the chart's embed markup carrying the data it is given; there is no chart renderer behind it.
using System.Web;

namespace InfoSoftGlobal
{
    public static class FusionCharts
    {
        public static string RenderChart(string swfUrl, string dataUrl, string dataXml, string chartId, string width, string height, bool debugMode, bool registerWithJS)
        {
            return RenderChartHTML(swfUrl, dataUrl, dataXml, chartId, width, height, debugMode);
        }

        public static string RenderChartHTML(string swfUrl, string dataUrl, string dataXml, string chartId, string width, string height, bool debugMode)
        {
            string vars = dataXml != null && dataXml.Length > 0 ? "dataXML=" + HttpUtility.HtmlAttributeEncode(dataXml) : "dataURL=" + HttpUtility.HtmlAttributeEncode(dataUrl);
            vars += "&chartWidth=" + width + "&chartHeight=" + height + "&debugMode=" + (debugMode ? "1" : "0");
            return "<object id=\"" + chartId + "\" type=\"application/x-shockwave-flash\" data=\"" + swfUrl + "\" width=\"" + width + "\" height=\"" + height + "\">"
                + "<param name=\"movie\" value=\"" + swfUrl + "\" /><param name=\"FlashVars\" value=\"" + vars + "\" /></object>";
        }
    }
}
