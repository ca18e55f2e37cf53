<%@ Page Language="C#" %>
<%@ Import Namespace="DotNetNuke.Entities.Modules" %>
<%@ Import Namespace="DotNetNuke.Entities.Modules.Actions" %>
<script runat="server">
    // Plays DNN's page for one module: ?mid= gives its ModuleId, ?ctl=Edit loads its Edit control,
    // else its View control, and the actions of an IActionable control are shown as DNN's action menu.
    protected void Page_Init(object sender, EventArgs e)
    {
        var module = (PortalModuleBase)LoadControl("~/DesktopModules/NorroRo/" + (Request.QueryString["ctl"] == "Edit" ? "Edit" : "View") + ".ascx");
        module.ID = "module";
        module.ModuleId = int.Parse(Request.QueryString["mid"] ?? "1");
        ContentPane.Controls.Add(module);
        var actionable = module as IActionable;
        if (actionable != null)
        {
            foreach (ModuleAction action in actionable.ModuleActions)
            {
                ActionMenu.Controls.Add(new HyperLink { Text = action.Title, NavigateUrl = action.Url });
            }
        }
    }
</script>
<asp:Literal ID="skinDocType" runat="server"><!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN"></asp:Literal>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>NorroRo</title>
</head>
<body>
    <form runat="server">
        <div><asp:PlaceHolder ID="ActionMenu" runat="server" /></div>
        <asp:PlaceHolder ID="ContentPane" runat="server" />
    </form>
</body>
</html>
