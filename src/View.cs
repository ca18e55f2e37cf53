/*
 * Renders the module's page-level effects from its stored settings on every request. Page_Load
 * first calls loadSetting, which copies settings into the string fields, then rewrites the skin's
 * doctype literal and inserts meta tags into the page head based on those fields. A field is
 * non-empty only when its setting held the expected text, so a non-empty value is the on test used
 * throughout. ModuleActions adds an edit entry to the module's menu for users with edit rights.
 */
using System;
using DotNetNuke.Common;
using DotNetNuke.Entities.Modules;
using DotNetNuke.Entities.Modules.Actions;
using DotNetNuke.Security;
using DotNetNuke.Services.Exceptions;
using DotNetNuke.Services.Localization;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Collections;
using System.Data;


namespace NorroRo
{

    /// <summary>
    ///  View module
    /// </summary>
    public class View : PortalModuleBase, IActionable
    
    {       
      

        /// <summary>
        /// Holds the text the edit form saves under UserList_MultiLinetxtbox.
        /// </summary>
        private String UrlKeywords = "";
        /// <summary>
        /// These start empty, which means off; loadSetting sets one to "true" only when its stored
        /// check box setting is exactly "true".
        /// </summary>
        private String AllowCaptureCheckBox = "";
        private String AllowKeyboardCheckBox = "";
        private String AllowSaveCheckBox = "";
        private String AllowRemoteCheckBox = "";
        private String AllowPrintCheckBox = "";
        /// <summary>
        /// All three come from the single UserList_Radiobutton setting, and one value can equal at
        /// most one of Debug, Active and Disabled, so at most one of these is non-empty.
        /// </summary>
        private String Allowdebug = "";
        private String Allowactive = "";
        private String Allowdisabled = "";
        #region Web Form Designer Generated Code

        override protected void OnInit(EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
            base.OnInit(e);
        }

        /// <summary>
        ///CODEGEN: This method call is required by the Web Form Designer
        ///Do not modify it using the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.Load += new System.EventHandler(Page_Load);
        }

        #endregion

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
        }

        #region Event Handlers

        /// <summary>
        /// Page_Load runs when the control is loaded.
        /// </summary>
        private void Page_Load(Object sender, EventArgs e)
        {
            try
            {
                // The fields must be filled before the tests below read them. A new control is
                // created for each request, so they start empty every time.
                loadSetting();
                // When the page has no control with this ID, the doctype is left unchanged. If the
                // control is not a Literal, the casts below throw, and the catch reports it as a
                // load failure.
                Control mydocType = Page.FindControl("skinDocType");
                if (mydocType != null)
                {
                    // Each branch overwrites the whole literal, and since at most one field is
                    // set, at most one text is written. For example, the setting "Active" leaves
                    // the ArtisReader comment line followed by the HTML5 doctype.
                    if (Allowdebug !="")
                    {
                        ((Literal)mydocType).Text = "<!-- Debug -->" + Environment.NewLine + "<!DOCTYPE html>";
                    }
                    if (Allowactive != "")
                    {
                        ((Literal)mydocType).Text = "<!-- ArtisReader -->" + Environment.NewLine + "<!DOCTYPE html>";
                    }
                    // Disabled still writes the HTML5 doctype, but with only a newline before it
                    // instead of a comment.
                    if (Allowdisabled != "")
                    {
                        ((Literal)mydocType).Text = Environment.NewLine + "<!DOCTYPE html>";
                    }
                }
                // The meta tags are added on every request, as the doctype is: controls added to
                // the header in code are not kept across a postback.
                {
                    // Each AddAt(2, ...) inserts at index 2 and pushes any tag inserted earlier
                    // down one place, so the tags come out in reverse order. With capture and
                    // print both on, the print tag ends up before the capture tag. Index 2
                    // requires the header to already hold at least two controls, or AddAt throws.
                    if (AllowCaptureCheckBox != "")
                    {
                        LiteralControl ltlStyle1 = new LiteralControl();
                        ltlStyle1.Text = @"<meta name=""artis-allowcapture"" value=""true"" /> ";
                        this.Page.Header.Controls.AddAt(2, ltlStyle1);
                    }
                    if (AllowKeyboardCheckBox != "")
                    {
                        LiteralControl ltlStyle2 = new LiteralControl();
                        ltlStyle2.Text = "<meta name = \"artis-allowkeys\" value = \"true\" /> ";
                        this.Page.Header.Controls.AddAt(2, ltlStyle2);
                    }
                    if (AllowSaveCheckBox != "")
                    {
                        LiteralControl ltlStyle3 = new LiteralControl();
                        ltlStyle3.Text = "<meta name = \"artis-allowsave\" value = \"true\" /> ";
                        this.Page.Header.Controls.AddAt(2, ltlStyle3);
                    }
                    if (AllowRemoteCheckBox != "")
                    {
                        LiteralControl ltlStyle4 = new LiteralControl();
                        ltlStyle4.Text = "<meta name =\"artis-allowremote\" value = \"true\" /> ";
                        this.Page.Header.Controls.AddAt(2, ltlStyle4);
                    }
                    if (AllowPrintCheckBox != "")
                    {
                        LiteralControl ltlStyle5 = new LiteralControl();
                        ltlStyle5.Text = "<meta name = \"artis-allowprint\" value = \"true\" /> ";
                        this.Page.Header.Controls.AddAt(2, ltlStyle5);
                    }
                }
            }
            catch (Exception exc)  // Module failed to load
            {
                // Tags inserted before a failure stay in the header; the exception is passed to
                // DotNetNuke's load handler instead of escaping.
                Exceptions.ProcessModuleLoadException(this, exc);
            }
        }

        #endregion

        #region Optional Interfaces

        /// <summary>
        /// DotNetNuke reads this to build the module's action menu. The single entry links to
        /// EditUrl() and requires SecurityAccessLevel.Edit.
        /// </summary>
        public ModuleActionCollection ModuleActions
        {
            get
            {
                // The entry's title is the Edit.Action string from this control's local resource
                // file.
                var actions = new ModuleActionCollection
                                    {
                                        {
                                            GetNextActionID(), Localization.GetString("Edit.Action", LocalResourceFile),
                                            "", "", "", EditUrl(),
                                            false, SecurityAccessLevel.Edit, true, false
                                        }
                                    };
                return actions;
            }
        }
       
        #endregion

      

        /// <summary>
        /// Reads the keys that the edit form saves. A missing key yields null, and each step then
        /// leaves its field at the empty string it started with.
        /// </summary>
        private void loadSetting()
        {
            var moduleController = new DotNetNuke.Entities.Modules.ModuleController();
            Hashtable settings = moduleController.GetModuleSettings(ModuleId);
            object Radiovalue = settings["UserList_Radiobutton"];
            object RadioButtonCheck = settings["UserList_RadioButtonCheck"];
            object UserList_MultiLinetxtbox = settings["UserList_MultiLinetxtbox"];
            object UserList_AllowCaptureCheckBox = settings["UserList_AllowCaptureCheckBox"];
            object UserList_AllowKeyboardCheckBox = settings["UserList_AllowKeyboardCheckBox"];
            object UserList_AllowSaveCheckBox = settings["UserList_AllowSaveCheckBox"];
            object UserList_AllowRemoteCheckBox = settings["UserList_AllowRemoteCheckBox"];
            object UserList_AllowPrintCheckBox = settings["UserList_AllowPrintCheckBox"];
          
                if (UserList_MultiLinetxtbox != null)
                {
                    try
                    {
                        UrlKeywords = UserList_MultiLinetxtbox.ToString();
                    }
                    catch
                    {
                     
                    }
                }

                // A check box setting turns on only for the exact string "true". For example,
                // "false", which the edit form writes when the box is unchecked, leaves the field
                // empty.
                if (UserList_AllowCaptureCheckBox != null && UserList_AllowCaptureCheckBox.ToString() == "true")
                {
                    AllowCaptureCheckBox = UserList_AllowCaptureCheckBox.ToString();
                }
                if (UserList_AllowKeyboardCheckBox != null && UserList_AllowKeyboardCheckBox.ToString() == "true")
                {
                    AllowKeyboardCheckBox = UserList_AllowKeyboardCheckBox.ToString();
                }
                if (UserList_AllowSaveCheckBox != null && UserList_AllowSaveCheckBox.ToString() == "true")
                {
                    AllowSaveCheckBox = UserList_AllowSaveCheckBox.ToString();
                }
                if (UserList_AllowRemoteCheckBox != null && UserList_AllowRemoteCheckBox.ToString() == "true")
                {
                    AllowRemoteCheckBox = UserList_AllowRemoteCheckBox.ToString();
                }
                if (UserList_AllowPrintCheckBox != null && UserList_AllowPrintCheckBox.ToString() == "true")
                {
                    AllowPrintCheckBox = UserList_AllowPrintCheckBox.ToString();
                }

                // This block and the two below compare the same radio value, case-sensitively,
                // against Active, Disabled and Debug, setting their own field on a match and
                // clearing it otherwise. For example, "Debug" sets Allowdebug and clears the other
                // two. The empty string saved when nothing was selected clears all three, so the
                // doctype is left alone.
                if (Radiovalue != null)
                {
                    if (Radiovalue.ToString() == "Active")
                    {
                        Allowactive = Radiovalue.ToString();
                    }
                    else
                    {
                        Allowactive = "";
                    }
                }

                if (Radiovalue != null)
                {
                    if (Radiovalue.ToString() == "Disabled")
                    {
                        Allowdisabled = Radiovalue.ToString();
                    }
                    else
                    {
                        Allowdisabled = "";
                    }
                }

                if (Radiovalue != null)
                {
                    if (Radiovalue.ToString() == "Debug")
                    {
                        Allowdebug = Radiovalue.ToString();
                    }
                    else
                    {
                        Allowdebug = "";
                    }
                }                
            

        }
    }
}
