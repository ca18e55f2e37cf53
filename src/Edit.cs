/*
 * Lets an editor view and change this module's stored settings through form controls. On the first
 * request, Page_Load calls loadSetting, which reads the module's settings hashtable and copies
 * each value that is present into its control. It ticks a check box only when the stored text is
 * exactly "true". On the save postback, btnsave_Click calls SaveSetting, which writes every
 * control back under the same keys, with check boxes stored as "true" or "false", and then shows
 * the confirmation label. Both methods must use identical key strings, and View reads several of
 * the same keys to render the page.
 */
using System;
using DotNetNuke.Common;
using DotNetNuke.Entities.Modules;
using DotNetNuke.Services.Exceptions;
using System.Web;
using System.Collections;
using System.Web;
using System.Web.UI;
using System.Data.SqlClient;
using System.Reflection;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Web.UI.WebControls;

namespace NorroRo
{
    using System;
    using System.Collections;
    using System.Web;
    using System.Web.UI;
    using System.Data.SqlClient;
    using System.Reflection;
    using System.Web.UI;
    using System.Xml.XPath;
    using System.Xml.Xsl;
    using DotNetNuke;
    using DotNetNuke.Common.Utilities;
    using DotNetNuke.Entities.Modules;
    using DotNetNuke.Security;
    using DotNetNuke.Services.Exceptions;
    using System.Web.UI.WebControls; 


    /// <summary>
    /// The protected control fields are bound by ASP.NET to the server controls in the markup that
    /// have the same IDs, so each name must match its control's ID.
    /// </summary>
    public class Edit : PortalModuleBase
    {
        /// <summary>
        /// Its value is stored under UserList_Radiobutton, the key View compares against Active,
        /// Disabled and Debug to choose the doctype text.
        /// </summary>
        protected RadioButtonList btnRadio;
        protected RadioButtonList RadioButtonCheck;
        /// <summary>
        /// Stored under UserList_MultiLinetxtbox, which View reads into UrlKeywords.
        /// </summary>
        protected TextBox txtBox;
        protected RadioButtonList RadioButtonList1;
        /// <summary>
        /// The five check boxes from here to CheckBoxPrint map to the keys View turns into meta
        /// tags in the page head.
        /// </summary>
        protected CheckBox CaptureCheckBox;
        protected CheckBox CheckBoxKeyboard;
        protected CheckBox CheckBoxSave;
        protected CheckBox CheckBoxRemote;
        protected CheckBox CheckBoxPrint;
        /// <summary>
        /// height and width are the elements CheckBoxMode_CheckedChanged shows or hides; the sizes
        /// themselves come from txtHeight and txtWidth.
        /// </summary>
        protected HtmlGenericControl height;
        protected TextBox txtHeight;
        protected HtmlGenericControl width;
        protected TextBox txtWidth;
        protected CheckBox CheckBoxMode;
        protected Button btnsave;
        protected Label lbllmsg;

        #region "Event Handlers"

        /// <summary>
        /// Page_Load is attached before base.OnInit runs, so the handler is in place before the
        /// Load event fires.
        /// </summary>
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


        #region "Base Method Implementations" 

        /// Metoda se zavola pri kazde navsteve teto stranky
        
        private void Page_Load(System.Object sender, System.EventArgs e)
        {
            try
            {
                // Settings are loaded only on the first request. On the save postback, Load runs
                // before the click handler, so reloading here would overwrite what the user typed
                // before SaveSetting reads the controls.
                if (!this.IsPostBack)
                {

                    loadSetting();
                }
            }
            catch (Exception exc) //Module failed to load
            {
                // Any exception while loading goes to DotNetNuke's module load handler instead of
                // escaping this control.
                Exceptions.ProcessModuleLoadException(this, exc);
            }
        }
       
        #endregion

        #region "Optional Interfaces"

        /// metoda LoadSettings se zavola pri nacitani teto stranky
        public void loadSetting()
        {
            // GetModuleSettings returns this module's settings as a Hashtable. The indexer returns
            // null for a key that has never been saved, which is why every value below is checked
            // for null before use.
            var moduleController = new ModuleController();
            Hashtable settings = moduleController.GetModuleSettings(ModuleId);
            object Radiovalue = settings["UserList_Radiobutton"];
            object RadioCheckValue = settings["UserList_RadioButtonCheck"];
            object UserList_MultiLinetxtbox = settings["UserList_MultiLinetxtbox"];
            object UserList_RadioButton1 = settings["UserList_RadioButton1"];
            object UserList_AllowCaptureCheckBox = settings["UserList_AllowCaptureCheckBox"];
            object UserList_AllowKeyboardCheckBox = settings["UserList_AllowKeyboardCheckBox"];
            object UserList_AllowSaveCheckBox = settings["UserList_AllowSaveCheckBox"];
            object UserList_AllowRemoteCheckBox = settings["UserList_AllowRemoteCheckBox"];
            object UserList_AllowPrintCheckBox = settings["UserList_AllowPrintCheckBox"];

            object UserList_txtBoxHegiht = settings["UserList_txtBoxHegiht"];
            object UserList_txtBoxWidth = settings["UserList_txtBoxWidth"];
            object UserList_CheckBoxModeKisko = settings["UserList_CheckBoxModeKisko"];

            // Setting a RadioButtonList's Text selects the list item whose value equals the stored
            // string.
            if (Radiovalue != null)
            {
                btnRadio.Text = Radiovalue.ToString();
            }
            if (RadioCheckValue != null)
            {
                RadioButtonCheck.Text = RadioCheckValue.ToString();
            }
            if (UserList_MultiLinetxtbox != null)
            {
                txtBox.Text = UserList_MultiLinetxtbox.ToString();
            }
            if (UserList_RadioButton1 != null)
            {
                RadioButtonList1.Text = UserList_RadioButton1.ToString();
            }
            // Only the exact lowercase "true" ticks a box. For example, "false" or "True" leaves
            // the box as the markup set it; it is not explicitly unchecked.
            if (UserList_AllowCaptureCheckBox != null && UserList_AllowCaptureCheckBox.ToString() == "true")
            {
                CaptureCheckBox.Checked = true;
            }
            if (UserList_AllowKeyboardCheckBox != null && UserList_AllowKeyboardCheckBox.ToString() == "true")
            {
                CheckBoxKeyboard.Checked = true;
            }
            if (UserList_AllowSaveCheckBox != null && UserList_AllowSaveCheckBox.ToString() == "true")
            {
                CheckBoxSave.Checked = true;
            }
            if (UserList_AllowRemoteCheckBox != null && UserList_AllowRemoteCheckBox.ToString() == "true")
            {
                CheckBoxRemote.Checked = true;
            }
            if (UserList_AllowPrintCheckBox != null && UserList_AllowPrintCheckBox.ToString() == "true")
            {
                CheckBoxPrint.Checked = true;
            }
            // Height and width are kept as raw text; nothing here parses them as numbers.
            if (UserList_txtBoxHegiht != null)
            {
                txtHeight.Text = UserList_txtBoxHegiht.ToString();
            }
            if (UserList_txtBoxWidth != null)
            {
                txtWidth.Text = UserList_txtBoxWidth.ToString();
            }
            // The stored key spells "Kisko"; it has to match the key that SaveSetting writes.
            if (UserList_CheckBoxModeKisko != null && UserList_CheckBoxModeKisko.ToString() == "true")
            {
                CheckBoxMode.Checked = true;
            }

        }
        /// metoda SaveSetting se zavola pri zmene nastaveni a ulozi zmeny 
        public void SaveSetting()
        {
            // Every key is written on each save, so after one save loadSetting and View find a
            // value under each of them.
            var moduleController = new ModuleController();

            // A RadioButtonList's Text is the selected item's value, or an empty string when
            // nothing is selected, and that string is stored as it is.
            moduleController.UpdateModuleSetting(ModuleId, "UserList_Radiobutton", btnRadio.Text);
            moduleController.UpdateModuleSetting(ModuleId, "UserList_RadioButtonCheck", RadioButtonCheck.Text);
            moduleController.UpdateModuleSetting(ModuleId, "UserList_MultiLinetxtbox", txtBox.Text);
            moduleController.UpdateModuleSetting(ModuleId, "UserList_RadioButton1", RadioButtonList1.Text);
            // Check boxes are stored as the lowercase strings "true" and "false", the exact form
            // that loadSetting here and in View compares against.
            if (CaptureCheckBox.Checked)
            {
                moduleController.UpdateModuleSetting(ModuleId, "UserList_AllowCaptureCheckBox", "true");
            }
            else
            {
                moduleController.UpdateModuleSetting(ModuleId, "UserList_AllowCaptureCheckBox", "false");
            }
            if (CheckBoxKeyboard.Checked)
            {
                moduleController.UpdateModuleSetting(ModuleId, "UserList_AllowKeyboardCheckBox", "true");
            }
            else
            {
                moduleController.UpdateModuleSetting(ModuleId, "UserList_AllowKeyboardCheckBox", "false");
            }
            if (CheckBoxSave.Checked)
            {
                moduleController.UpdateModuleSetting(ModuleId, "UserList_AllowSaveCheckBox", "true");
            }
            else
            {
                moduleController.UpdateModuleSetting(ModuleId, "UserList_AllowSaveCheckBox", "false");
            }
            if (CheckBoxRemote.Checked)
            {
                moduleController.UpdateModuleSetting(ModuleId, "UserList_AllowRemoteCheckBox", "true");
            }
            else
            {
                moduleController.UpdateModuleSetting(ModuleId, "UserList_AllowRemoteCheckBox", "false");
            }
            if (CheckBoxPrint.Checked)
            {
                moduleController.UpdateModuleSetting(ModuleId, "UserList_AllowPrintCheckBox", "true");
            }
            else
            {
                moduleController.UpdateModuleSetting(ModuleId, "UserList_AllowPrintCheckBox", "false");
            }
                // Height and width are written on every save, whatever the state of CheckBoxMode.
                moduleController.UpdateModuleSetting(ModuleId, "UserList_txtBoxHegiht", txtHeight.Text);
                moduleController.UpdateModuleSetting(ModuleId, "UserList_txtBoxWidth", txtWidth.Text);
            if (CheckBoxMode.Checked)
                {
                    moduleController.UpdateModuleSetting(ModuleId, "UserList_CheckBoxModeKisko", "true");
                }
                else
                {
                    moduleController.UpdateModuleSetting(ModuleId, "UserList_CheckBoxModeKisko", "false");
                }
          
        }
        #endregion

        /// <summary>
        /// This runs after Page_Load on the postback, so the controls still hold the posted values
        /// that SaveSetting writes. The label is made visible only after the save returns.
        /// </summary>
        protected void btnsave_Click(object sender, EventArgs e)
        {
            SaveSetting();
            lbllmsg.Visible = true;
        }

        /// <summary>
        /// Hides the size fields when the box becomes checked, and shows them again when it is
        /// unchecked.
        /// </summary>
        protected void CheckBoxMode_CheckedChanged(object sender, EventArgs e)
        {
            // Setting Checked from loadSetting does not raise CheckedChanged, so this runs only
            // when the user changes the box on a postback. For example, when the box is ticked,
            // Checked is true and both elements get Visible false.
            width.Visible = !CheckBoxMode.Checked;
            height.Visible = !CheckBoxMode.Checked;
        }
    }
}
