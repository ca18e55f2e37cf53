using Xunit;

namespace NorroRo.Tests
{
    [Collection("host")]
    public class ModuleTests
    {
        private readonly Host host;

        public ModuleTests(Host host)
        {
            this.host = host;
        }

        [Fact]
        public void EditSavesTheSettingsAndShowsThemBack()
        {
            string saved = host.Save(1, "btnRadio=Debug", "CaptureCheckBox=on", "CheckBoxRemote=on",
                                     "txtBox=news sport", "txtHeight=480", "txtWidth=640");
            Assert.Contains("The settings are saved.", saved);

            string edit = host.Get("?ctl=Edit&mid=1");
            Assert.Contains("value=\"Debug\" checked=\"checked\"", edit);
            Assert.Contains("name=\"module$CaptureCheckBox\" checked=\"checked\"", edit);
            Assert.Contains("name=\"module$CheckBoxRemote\" checked=\"checked\"", edit);
            Assert.DoesNotContain("name=\"module$CheckBoxSave\" checked=\"checked\"", edit);
            Assert.Contains("news sport</textarea>", edit);
            Assert.Contains("value=\"480\"", edit);
            Assert.Contains("value=\"640\"", edit);
            Assert.DoesNotContain("The settings are saved.", edit);
        }

        [Fact]
        public void CheckingTheModeHidesTheSizeFieldsAndUncheckingShowsThemAgain()
        {
            string checkedMode = host.PostBack("?ctl=Edit&mid=7", host.Get("?ctl=Edit&mid=7"),
                                               "__EVENTTARGET=module$CheckBoxMode", "CheckBoxMode=on");
            Assert.DoesNotContain("module$txtHeight", checkedMode);
            Assert.DoesNotContain("module$txtWidth", checkedMode);

            string uncheckedMode = host.PostBack("?ctl=Edit&mid=7", checkedMode, "__EVENTTARGET=module$CheckBoxMode");
            Assert.Contains("module$txtHeight", uncheckedMode);
            Assert.Contains("module$txtWidth", uncheckedMode);
        }

        [Fact]
        public void ViewWritesTheModesMarkerAndTheTagsOfTheFlagsSwitchedOn()
        {
            host.Save(2, "btnRadio=Debug", "CheckBoxKeyboard=on", "CheckBoxPrint=on");

            string view = host.Get("?mid=2");
            Assert.StartsWith("<!-- Debug -->\n<!DOCTYPE html>\n<html>", view.TrimStart());
            Assert.Contains("artis-allowkeys", view);
            Assert.Contains("artis-allowprint", view);
            Assert.DoesNotContain("artis-allowcapture", view);
            Assert.DoesNotContain("artis-allowsave", view);
            Assert.DoesNotContain("artis-allowremote", view);
        }

        [Fact]
        public void ViewKeepsTheTagsOnAPostback()
        {
            host.Save(8, "CaptureCheckBox=on");

            Assert.Contains("artis-allowcapture", host.PostBack("?mid=8", host.Get("?mid=8")));
        }

        [Fact]
        public void TheActionMenuLeadsToTheModulesEditControl()
        {
            string view = host.Get("?mid=3");
            Assert.Contains("<a href=\"/Default.aspx?ctl=Edit&amp;mid=3\">Edit Settings</a>", view);
            Assert.Contains("module$btnsave", host.Get("?ctl=Edit&mid=3"));
        }

        [Theory]
        [InlineData(4, "btnRadio=Active", "<!-- ArtisReader -->\n<!DOCTYPE html>\n<html>")]
        [InlineData(5, "btnRadio=Disabled", "<!DOCTYPE html>\n<html>")]
        [InlineData(6, "txtBox=no mode", "<!DOCTYPE html PUBLIC")]
        public void EachStoredModeGivesItsDoctype(int moduleId, string mode, string start)
        {
            host.Save(moduleId, mode);

            Assert.StartsWith(start, host.Get("?mid=" + moduleId).TrimStart());
        }
    }
}
