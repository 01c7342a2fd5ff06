<%@ Page Language="C#" %>
<%-- the picture named by "file", scaled to the height "size" (the thumbnails of the en gallery) --%>
<script runat="server">
    protected override void Render(HtmlTextWriter writer)
    {
        using (System.Drawing.Image img = System.Drawing.Image.FromFile(Server.MapPath(Request.QueryString["file"])))
        using (System.Drawing.Image thumb = new RAD.ImgResize().ConstrainProportions(img, Convert.ToInt32(Request.QueryString["size"]), RAD.BaseClass.Dimensions.Height))
        {
            Response.ContentType = "image/png";
            thumb.Save(Response.OutputStream, System.Drawing.Imaging.ImageFormat.Png);
        }
    }
</script>
