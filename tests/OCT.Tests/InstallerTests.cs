/*
 * Runs the driver installer form against a driver store kept under a fresh temporary folder for
 * each test. The constructor writes one INF file, shows the form and fills in that file's path.
 * Each test then clicks buttons and checks both the text a click appends to the output box and the
 * files left in the store. Dispose closes the form and deletes the whole folder, store included.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ValvoVan;
using Xunit;

namespace OCT.Tests
{
    // Drives the installer's form on the driver-install stand-in (stubs/), in a fresh store per test.
    public class InstallerTests : IDisposable
    {
        /// <summary>
        /// The INF the tests install. Its Models section lists one USB device, whose manufacturer
        /// and description strings the List button is expected to print once the INF is installed.
        /// </summary>
        const string Inf = "[Version]\r\nSignature=\"$Windows NT$\"\r\nClass=BeldevioOCT\r\n" +
            "ClassGuid={8A3F1E52-6C0D-4B7E-9F21-3D5A7C9B0E14}\r\nProvider=%MfgName%\r\n\r\n" +
            "[Manufacturer]\r\n%MfgName%=Models,NTamd64\r\n\r\n[Models.NTamd64]\r\n" +
            "%DeviceDesc%=DriverInstall, USB\\VID_FFFF&PID_0133\r\n\r\n" +
            "[Strings]\r\nMfgName=\"Beldevio\"\r\nDeviceDesc=\"Beldevio OCT Device\"\r\n";

        /// <summary>
        /// A new GUID per test instance gives each test its own folder, so no INF installed by one
        /// test is still in the store for the next.
        /// </summary>
        readonly string Root = Path.Combine(Path.GetTempPath(), "winstub-test-" + Guid.NewGuid().ToString("N"));
        readonly string Store;
        readonly string InfFile;
        readonly FormINFInstaller32 Form;

        public InstallerTests()
        {
            Directory.CreateDirectory(Root);
            // Set before the form is created, so the driver store the form works on lies under
            // Root, at the Store path below.
            Environment.SetEnvironmentVariable("WINSTUB_ROOT", Root);
            Store = Path.Combine(Root, @"windows\inf");
            InfFile = Path.Combine(Root, "oct.inf");
            File.WriteAllText(InfFile, Inf);
            Form = new FormINFInstaller32();
            Form.Show();
            Control("textBoxINFFile").Text = InfFile;
        }

        public void Dispose()
        {
            Form.Close();
            Directory.Delete(Root, true);
        }

        /// <summary>
        /// Searches nested controls too; Single fails the test if the name matches no control or
        /// more than one.
        /// </summary>
        Control Control(string Name)
        {
            return Form.Controls.Find(Name, true).Single();
        }

        // Clicks a button and returns the text it added to the output box.
        string Click(string Name)
        {
            // The length before the click marks where the new output starts, so only what this
            // click appended is returned and earlier output can't satisfy a later assertion.
            int before = Control("textBoxOutput").Text.Length;
            ((Button)Control(Name)).PerformClick();
            return Control("textBoxOutput").Text.Substring(before);
        }

        [Fact]
        public void InstallCopiesTheInfIntoTheDriverStore()
        {
            string output = Click("buttonInstall");
            Assert.Contains("InstallResult: 0", output);
            Assert.Contains("New Driver Install Complete", output);
            Assert.Equal(Inf, File.ReadAllText(Directory.GetFiles(Store).Single()));
        }

        [Fact]
        public void UninstallRemovesTheInstalledInf()
        {
            Click("buttonInstall");
            Assert.Contains("Uninstall Successful", Click("buttonUninstall"));
            Assert.Empty(Directory.GetFiles(Store));
        }

        [Fact]
        public void RemoveOldDriverUninstallsOnlyTheOldInf()
        {
            Click("buttonInstall");
            // An older INF with a different vendor ID, written straight into the store next to the
            // one just installed, so Remove Old has exactly one match to find and remove.
            File.WriteAllText(Path.Combine(Store, "oem7.inf"),
                "[Version]\r\nSignature=\"$Windows NT$\"\r\n[Models]\r\n%Old%=Old, USB\\VID_1363&PID_0010\r\n[Old.CopyFiles]\r\nbulkaxsun.sys\r\n");
            string output = Click("buttonRemoveOld");
            Assert.Contains("Found 1  Instances of 1363", output);
            Assert.Contains("Uninstall Successful", output);
            Assert.Equal(Inf, File.ReadAllText(Directory.GetFiles(Store).Single()));
        }

        [Fact]
        public void ListShowsTheDeviceOnlyWhileItsInfIsInstalled()
        {
            // Before any install the list must show no device, so the later match proves the
            // install added it.
            Assert.DoesNotContain("Manufacturer", Click("buttonList"));
            Click("buttonInstall");
            string output = Click("buttonList");
            Assert.Contains("Manufacturer:  Beldevio", output);
            Assert.Contains("Name:  Beldevio OCT Device", output);
            Click("buttonUninstall");
            Assert.DoesNotContain("Manufacturer", Click("buttonList"));
        }

        [Fact]
        public void UninstallOfAnInfNotInstalledReportsNotInStore()
        {
            // -536870142 is 0xE0000302, ERROR_DRIVER_PACKAGE_NOT_IN_STORE.
            Assert.Contains("Uninstall Result: -536870142", Click("buttonUninstall"));
        }
    }
}
