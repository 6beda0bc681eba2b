using System.Drawing.Text;
using System.IO;
using ValdaLor.Sources;
using Xunit;

namespace EasyFactor.Tests
{
    public class MainResourceTests
    {
        [Fact]
        public void ServesTheThreeFontsAsLoadableFontFiles()
        {
            foreach (byte[] font in new[] { MainResource.B_Yekan, MainResource.B_Yekan_En, MainResource.B_Koodak })
            {
                string path = Path.GetTempFileName();
                File.WriteAllBytes(path, font);
                using (var fonts = new PrivateFontCollection())
                {
                    fonts.AddFontFile(path);
                    Assert.Single(fonts.Families);
                }
                File.Delete(path);
            }
        }
    }
}
